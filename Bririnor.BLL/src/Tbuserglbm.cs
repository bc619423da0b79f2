/*
 * Returns tbuserglbm rows matching an optional caller-written where clause, sorted by id. An empty
 * or all-space strWhere returns all rows; a null one throws on Trim.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// 用户管理部门：名称(用户)、管理部门(表 tbuserglbm)
    /// </summary>
    public class Tbuserglbm
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM tbuserglbm ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
