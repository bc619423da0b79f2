/*
 * Reads and writes Tblb rows, each a 类别 and 名称 pair. Set both properties and call Add to insert a
 * row and get its id, Delete removes a row by id, and GetList returns filtered rows sorted by id.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 类别字典(表 Tblb：类别，名称)，如 考试级别、班级类别
    /// </summary>
    public class CategoryBll
    {
        public string 类别 { get; set; }
        public string 名称 { get; set; }

        public int Add()
        {
            // The insert and select @@IDENTITY run in one batch, so the scalar is the new row's
            // id. A null property is stored as an empty string.
            object obj = DbHelperSQL.GetSingle("insert into Tblb (类别,名称) values (@类别,@名称);select @@IDENTITY",
                new SqlParameter("@类别", SqlDbType.VarChar, 50) { Value = 类别 ?? "" },
                new SqlParameter("@名称", SqlDbType.VarChar, 50) { Value = 名称 ?? "" });
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        public void Delete(int id)
        {
            DbHelperSQL.ExecuteSql("delete from Tblb where id=@id", new SqlParameter("@id", SqlDbType.Int) { Value = id });
        }

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM Tblb ");
            // A blank filter returns the whole table. strWhere must not be null, because Trim is
            // called on it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by id asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
    }
}
