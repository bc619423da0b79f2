/*
 * Maintains fee-standard rows in Tbsfbz. Add inserts a row from the five properties and returns
 * its id, leaving 收费标准 unset; updatesfbz later sets that amount. Delete removes a row, and GetList
 * returns the seven listed columns for a caller-written filter, ordered by id.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 收费标准：类别、学生类型、学期、年级、收费名称、收费标准(表 Tbsfbz)
    /// </summary>
    public class Tbsfbz
    {
        public string 类别 { get; set; }
        public string 学生类型 { get; set; }
        public string 学期 { get; set; }
        public string 年级 { get; set; }
        public string 收费名称 { get; set; }

        /// <summary>
        /// 增加一条数据(收费标准留空，由用户填写)，返回新 id
        /// </summary>
        public int Add()
        {
            string sql = "insert into Tbsfbz (类别,学生类型,学期,年级,收费名称) values (@类别,@学生类型,@学期,@年级,@收费名称);select @@IDENTITY";
            SqlParameter[] parameters = {
                    new SqlParameter("@类别", SqlDbType.VarChar, 50),
                    new SqlParameter("@学生类型", SqlDbType.VarChar, 50),
                    new SqlParameter("@学期", SqlDbType.VarChar, 50),
                    new SqlParameter("@年级", SqlDbType.VarChar, 50),
                    new SqlParameter("@收费名称", SqlDbType.VarChar, 50)};
            // Null properties are stored as empty strings, so Add never writes NULL into these
            // five columns.
            parameters[0].Value = 类别 ?? "";
            parameters[1].Value = 学生类型 ?? "";
            parameters[2].Value = 学期 ?? "";
            parameters[3].Value = 年级 ?? "";
            parameters[4].Value = 收费名称 ?? "";
            object obj = DbHelperSQL.GetSingle(sql, parameters);
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        public bool Delete(int id)
        {
            // True only when a row was deleted; a missing id gives false, not an error.
            return DbHelperSQL.ExecuteSql("delete from Tbsfbz where id=@id", new SqlParameter("@id", id)) > 0;
        }

        /// <summary>
        /// 修改一条收费标准的金额
        /// </summary>
        public bool updatesfbz(string id, string sfbz)
        {
            // Both strings are converted before the statement runs, so non-numeric text throws,
            // while a null amount or id converts to 0. Convert.ToDecimal reads the amount with the
            // current culture's number format.
            return DbHelperSQL.ExecuteSql("update Tbsfbz set 收费标准=@收费标准 where id=@id",
                new SqlParameter("@收费标准", Convert.ToDecimal(sfbz)), new SqlParameter("@id", Convert.ToInt32(id))) > 0;
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select id,类别,学生类型,学期,年级,收费名称,收费标准 ");
            builder.Append(" FROM Tbsfbz ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }
    }
}
