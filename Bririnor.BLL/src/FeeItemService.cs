/*
 * Lists Tbsfxm rows, ordered by id, for an optional caller-written where clause. An empty or
 * all-space strWhere returns all rows, and strWhere must not be null.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// 收费项目：类别(新生招生收费/学期报名收费)、收费名称(表 Tbsfxm)
    /// </summary>
    public class FeeItemService
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM Tbsfxm ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
