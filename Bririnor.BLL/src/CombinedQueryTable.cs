/*
 * Stores saved combined-query conditions in Tbzhcx, one row per condition, grouped by 类别. Callers
 * fill the seven properties and call Add once per condition, use Delete(lb) to clear a whole
 * group, and read the conditions back with GetList, which sorts by id so they come back in
 * insertion order.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 保存的组合查询条件(表 Tbzhcx)，类别为 学籍、教师、成绩
    /// </summary>
    public class CombinedQueryTable
    {
        public string 类别 { get; set; }
        public string 字段 { get; set; }
        public string 字段类型 { get; set; }
        public string 查询方式 { get; set; }
        public string 查询值一 { get; set; }
        public string 查询值二 { get; set; }
        public string 满足方式 { get; set; }

        public int Add()
        {
            string strSql = "insert into [Tbzhcx](类别,字段,字段类型,查询方式,查询值一,查询值二,满足方式) values (@类别,@字段,@字段类型,@查询方式,@查询值一,@查询值二,@满足方式);select @@IDENTITY";
            // Parameters are filled by position, so this array's order must match the placeholders
            // in strSql and the assignments below.
            SqlParameter[] parameters = {
                    new SqlParameter("@类别", SqlDbType.VarChar, 50),
                    new SqlParameter("@字段", SqlDbType.VarChar, 50),
                    new SqlParameter("@字段类型", SqlDbType.VarChar, 50),
                    new SqlParameter("@查询方式", SqlDbType.VarChar, 50),
                    new SqlParameter("@查询值一", SqlDbType.VarChar, 200),
                    new SqlParameter("@查询值二", SqlDbType.VarChar, 200),
                    new SqlParameter("@满足方式", SqlDbType.VarChar, 50)};
            // Null properties are not replaced here. Run turns a null Value into DBNull, so such
            // columns get NULL instead of an empty string.
            parameters[0].Value = 类别;
            parameters[1].Value = 字段;
            parameters[2].Value = 字段类型;
            parameters[3].Value = 查询方式;
            parameters[4].Value = 查询值一;
            parameters[5].Value = 查询值二;
            parameters[6].Value = 满足方式;
            object obj = DbHelperSQL.GetSingle(strSql, parameters);
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 删除一个类别的全部条件
        /// </summary>
        public void Delete(string lb)
        {
            // lb is matched exactly. A null lb becomes an empty string, so that call deletes the
            // rows whose 类别 is empty.
            DbHelperSQL.ExecuteSql("delete from Tbzhcx where 类别=@类别",
                new SqlParameter("@类别", SqlDbType.VarChar, 50) { Value = (object)lb ?? "" });
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM Tbzhcx ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by id asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
    }
}
