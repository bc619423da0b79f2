/*
 * Reads and writes named settings in Tbparameter, one 参数1 per 名称. Getcs fetches a value by name;
 * the typed getters turn it into a size with a default or into a yes/no flag. Updatecs writes a
 * value and inserts the row when the name is absent.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 系统参数(表 Tbparameter：名称、参数1)，如 年龄段、教师年龄段、照片大小
    /// </summary>
    public class ParameterTable
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM Tbparameter ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by id asc");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 参数值，没有时为 null
        /// </summary>
        private string Getcs(string mc)
        {
            object obj = DbHelperSQL.GetSingle("select 参数1 from Tbparameter where 名称=@名称",
                new SqlParameter("@名称", SqlDbType.VarChar, 50) { Value = mc });
            // A missing row and a NULL value both return null, because GetSingle maps DBNull to
            // null.
            return obj == null ? null : obj.ToString();
        }

        /// <summary>
        /// 设置参数值，没有该参数时添加
        /// </summary>
        public void Updatecs(string mc, string cs)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@名称", SqlDbType.VarChar, 50) { Value = mc },
                    new SqlParameter("@参数1", SqlDbType.VarChar, 500) { Value = (object)cs ?? "" }};
            // Both statements share this parameter array, which works because Run clears a
            // command's parameters after each call. If no row is updated, the insert adds one; if
            // several rows share the name, all of them are updated.
            if (DbHelperSQL.ExecuteSql("update Tbparameter set 参数1=@参数1 where 名称=@名称", parameters) == 0)
            {
                DbHelperSQL.ExecuteSql("insert into Tbparameter(名称,参数1) values (@名称,@参数1)", parameters);
            }
        }

        /// <summary>
        /// 学籍照片文件的最大KB数，未设置时为 200
        /// </summary>
        public int Getzpsize()
        {
            int size;
            // An absent, empty or non-numeric value falls back to 200. A stored "500" gives 500.
            return int.TryParse(Getcs("照片大小"), out size) ? size : 200;
        }

        /// <summary>
        /// 教师、招生照片文件的最大KB数，未设置时为 200
        /// </summary>
        public int Getjszpsize()
        {
            int size;
            return int.TryParse(Getcs("教师照片大小"), out size) ? size : 200;
        }

        /// <summary>
        /// 是否校验身份证号
        /// </summary>
        public bool boolsfzjy()
        {
            // Only the exact stored text 是 gives true; a missing value gives false.
            return Getcs("身份证校验") == "是";
        }

        /// <summary>
        /// 学校和届别信息是否只能由学校人员修改
        /// </summary>
        public bool boolxgxs()
        {
            return Getcs("限制修改学校") == "是";
        }
    }
}
