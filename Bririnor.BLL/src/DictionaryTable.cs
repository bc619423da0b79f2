/*
 * Returns Tbzd rows matching a caller-written where clause, ordered by id. A blank strWhere
 * returns every row, and a null one throws on Trim.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// 字段的下拉字典：类别、名称(字段)、字典(选项)(表 Tbzd)
    /// </summary>
    public class DictionaryTable
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM Tbzd ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
