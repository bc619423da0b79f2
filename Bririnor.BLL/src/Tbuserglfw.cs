/*
 * Returns tbuserglfw rows matching an optional caller-written where clause, sorted by id. A blank
 * strWhere gives every row, and strWhere must not be null.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// 用户管理范围：名称(用户)、管理届别、管理班级(表 tbuserglfw)
    /// </summary>
    public class Tbuserglfw
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM tbuserglfw ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
