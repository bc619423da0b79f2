/*
 * Reports whether Tbjs has a row with the given 编号. A null 编号 is looked up as an empty string, and
 * the result is true when count(1) is non-zero.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// 教师表(Tbjs)，以 编号 区分教师
    /// </summary>
    public class Tbjs
    {
        /// <summary>
        /// 是否已有该编号的教师
        /// </summary>
        public bool Exists(string 编号)
        {
            SqlParameter[] parameters = { new SqlParameter("@编号", SqlDbType.VarChar, 50) };
            parameters[0].Value = 编号 ?? "";
            return DbHelperSQL.Exists("select count(1) from Tbjs where 编号=@编号", parameters);
        }
    }
}
