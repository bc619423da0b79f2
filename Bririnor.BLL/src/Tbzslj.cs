/*
 * Lists Tbzslj rows in id order, optionally filtered by a caller-written where clause. A blank
 * strWhere returns all rows, and a null one throws.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// 招生年级：名称(表 Tbzslj)
    /// </summary>
    public class Tbzslj
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM Tbzslj ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
