/*
 * Lists Tbjsbm rows, ordered by id, for an optional caller-written where clause. A blank strWhere
 * returns everything, and a null one throws on Trim.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// 教师部门：名称(表 Tbjsbm)
    /// </summary>
    public class Tbjsbm
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM Tbjsbm ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
