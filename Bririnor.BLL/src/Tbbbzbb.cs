/*
 * Maps one row of the Tbbbzbb table to an object and runs its SQL Server reads and writes through
 * DbHelperSQL. The model properties are the shared state. The id constructor or GetModel fills
 * them from the row, and Add and Update send them as typed parameters. Add returns the new
 * identity, which the caller must copy into id before Update can target that row. Exists and
 * Delete act on a passed id rather than on the properties, GetList returns rows ordered by 子报表序号,
 * and Deletezbb removes every row under one 父id.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;

namespace Bririnor.BLL
{
    /// <summary>
    /// 子报表设置
    /// </summary>
    [Serializable]
    public class Tbbbzbb
    {
        #region Model
        /// <summary>
        /// id is the key that Update uses in its where clause; Add leaves it out of the insert and
        /// does not set it from the returned identity.
        /// </summary>
        private int _id;
        /// <summary>
        /// The nullable fields stay null when no row matched or the loaded column is NULL, because
        /// the loaders assign them only from non-empty text.
        /// </summary>
        private int? _父id;
        private int? _子报表序号;
        private string _子报表名称;
        private int? _数据量;
        /// <summary>
        /// ID
        /// </summary>
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 父ID
        /// </summary>
        public int? 父id
        {
            set { _父id = value; }
            get { return _父id; }
        }
        /// <summary>
        /// 子报表序号
        /// </summary>
        public int? 子报表序号
        {
            set { _子报表序号 = value; }
            get { return _子报表序号; }
        }
        /// <summary>
        /// 子报表名称
        /// </summary>
        public string 子报表名称
        {
            set { _子报表名称 = value; }
            get { return _子报表名称; }
        }
        /// <summary>
        /// 数据量
        /// </summary>
        public int? 数据量
        {
            set { _数据量 = value; }
            get { return _数据量; }
        }
        #endregion Model
        /// <summary>
        /// Leaves every property at its default (id 0, the rest null), ready to be filled before
        /// Add.
        /// </summary>
        public Tbbbzbb()
        { }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Tbbbzbb(int id)
        {
            // Loads the row with this id into the properties; if no row matches, the object stays
            // as the parameterless constructor leaves it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,父id,子报表序号,子报表名称,数据量 ");
            strSql.Append(" FROM [Tbbbzbb] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only row 0 is read; an empty result skips every assignment.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column comes back as DBNull, whose text is empty, so the empty-string
                // test is what leaves the property unset; text such as "12" parses to 12.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["子报表序号"] != null && ds.Tables[0].Rows[0]["子报表序号"].ToString() != "")
                {
                    this.子报表序号 = int.Parse(ds.Tables[0].Rows[0]["子报表序号"].ToString());
                }
                // Text columns have only the null test, so a NULL name is stored as an empty
                // string rather than staying null.
                if (ds.Tables[0].Rows[0]["子报表名称"] != null)
                {
                    this.子报表名称 = ds.Tables[0].Rows[0]["子报表名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["数据量"] != null && ds.Tables[0].Rows[0]["数据量"].ToString() != "")
                {
                    this.数据量 = int.Parse(ds.Tables[0].Rows[0]["数据量"].ToString());
                }
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            // Counts rows with this id, and DbHelperSQL.Exists turns that count into the bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [Tbbbzbb]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            // Inserts the four model columns and, in the same batch, selects @@IDENTITY so the new
            // key comes back from one call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbbbzbb] (");
            strSql.Append("父id,子报表序号,子报表名称,数据量)");
            strSql.Append(" values (");
            strSql.Append("@父id,@子报表序号,@子报表名称,@数据量)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@子报表序号", SqlDbType.Int,4),
					new SqlParameter("@子报表名称", SqlDbType.VarChar,100),
					new SqlParameter("@数据量", SqlDbType.Int,4)};
            // Values are assigned by index, so their order must match the parameter array and the
            // column list above.
            parameters[0].Value = 父id;
            parameters[1].Value = 子报表序号;
            parameters[2].Value = 子报表名称;
            parameters[3].Value = 数据量;

            // A null result gives 0; otherwise the identity, for example 57, is converted to int
            // and returned.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update()
        {
            // Writes all four model columns back to the row whose key equals this.id, so id must
            // be set first; true when at least one row changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbbbzbb] set ");
            strSql.Append("父id=@父id,");
            strSql.Append("子报表序号=@子报表序号,");
            strSql.Append("子报表名称=@子报表名称,");
            strSql.Append("数据量=@数据量");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@子报表序号", SqlDbType.Int,4),
					new SqlParameter("@子报表名称", SqlDbType.VarChar,100),
					new SqlParameter("@数据量", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 父id;
            parameters[1].Value = 子报表序号;
            parameters[2].Value = 子报表名称;
            parameters[3].Value = 数据量;
            parameters[4].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {

            // Deletes by the passed id, not this.id; false means no row had that id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbbbzbb] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {

            // Runs the same query and mapping as the id constructor but on an existing instance.
            // Int properties whose columns are NULL keep their earlier values, and a missing row
            // leaves everything unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,父id,子报表序号,子报表名称,数据量 ");
            strSql.Append(" FROM [Tbbbzbb] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["子报表序号"] != null && ds.Tables[0].Rows[0]["子报表序号"].ToString() != "")
                {
                    this.子报表序号 = int.Parse(ds.Tables[0].Rows[0]["子报表序号"].ToString());
                }
                if (ds.Tables[0].Rows[0]["子报表名称"] != null)
                {
                    this.子报表名称 = ds.Tables[0].Rows[0]["子报表名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["数据量"] != null && ds.Tables[0].Rows[0]["数据量"].ToString() != "")
                {
                    this.数据量 = int.Parse(ds.Tables[0].Rows[0]["数据量"].ToString());
                }
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is added verbatim after " where ", so it must be a complete SQL condition.
            // Blank or all-space text returns every row, and a null strWhere throws because Trim
            // is called on it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbbbzbb] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows come back in ascending 子报表序号.
            strSql.Append(" order by 子报表序号 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }


        #region 

        /// <summary>
        /// 删除父ID下的子报表
        /// </summary>
        public bool Deletezbb(string fid)
        {
            // Removes every row whose 父id equals fid, with a null fid sent as an empty string;
            // true when at least one row was removed.
            string sql = "delete from tbbbzbb where 父id=@fid";
            SqlParameter[] parameters = {
					new SqlParameter("@fid", (object)fid ?? "")};
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
