/*
 * Holds one row of the Tbyhz table and reads and writes it through DbHelperSQL. It also changes
 * tbuser rows, which refer to a group by its 名称 text, when a group is deleted or renamed. The CRUD
 * methods pass values as SqlParameter objects. The group helpers build SQL text by concatenation,
 * passing text values through SqlText and column names through SqlColumn. Deleteyhz and updateyhz
 * hand their statements to ExecuteSqlTran as one list, and updateyhz, updateqx and Update act on
 * the id property, so id must be loaded or set first.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.BLL
{
	/// <summary>
	/// 数据访问类:Tbyhz
	/// </summary>
	[Serializable]
	public class Tbyhz
	{
        /// <summary>
        /// Leaves id at 0 and the text properties null until they are set or loaded.
        /// </summary>
        public Tbyhz()
        {
        }

        #region 获取用户组相关信息****************
        /// <summary>
        /// SQL 字符串文本转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Prepares a value for use inside a single-quoted SQL literal. null becomes "", and
            // each ' is doubled, so it's becomes it''s.
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// SQL 列名转义
        /// </summary>
        private static string SqlColumn(string value)
        {
            // Wraps a name in square brackets and doubles any ]. For example, a]b becomes [a]]b],
            // and null gives [].
            return "[" + (value ?? "").Replace("]", "]]") + "]";
        }
        /// <summary>
        /// 删除用户组
        /// </summary>
        public bool Deleteyhz(int id, string yhz)
        {
            // Removes the Tbyhz row by id and every tbuser row whose 用户组 equals yhz. The two
            // arguments are used independently, so the caller must pass the name that belongs to
            // that id.
            List<string> sql = new List<string>();
            string sql1 = "delete from tbyhz where id=" + id.ToString();
            sql.Add(sql1);
            sql1 = "delete from tbuser where 用户组='" + SqlText(yhz) + "'";
            sql.Add(sql1);

            int result = DbHelperSQL.ExecuteSqlTran(sql);
            // A result of zero from ExecuteSqlTran is reported as false, and any other value as
            // true.
            if (result == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 变更用户组
        /// </summary>
        public bool updateyhz(string yhzname)
        {
            // yhzname is the group name before the edit. The Tbyhz row with the id property
            // receives the current 名称 and the three management properties.
            List<string> sql = new List<string>();
            string sql1 = "update tbyhz set 名称='" + SqlText(名称) + "',管理范围='" + SqlText(管理范围) + "',管理科目='" + SqlText(管理科目)
                + "',管理部门='" + SqlText(管理部门) + "' where id=" + id.ToString();
            sql.Add(sql1);
            // tbuser rows are renamed only when the name changed, and this statement follows the
            // Tbyhz update in the same list. Example: with yhzname A and 名称 B, users whose 用户组 is
            // A become B.
            if (yhzname != 名称)
            {
                sql1 = "update tbuser set 用户组='" + SqlText(名称) + "' where 用户组='" + SqlText(yhzname) + "'";
                sql.Add(sql1);
            }
            int result1 = DbHelperSQL.ExecuteSqlTran(sql);
            if (result1 == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string zd)
        {
            // zd is the select list and is inserted verbatim, like strWhere, so both must be valid
            // SQL fragments. An empty zd selects every column.
            if (zd == "")
            {
                zd = " * ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + zd);
            strSql.Append(" FROM [Tbyhz] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得用户组管理范围
        /// </summary>
        public string Getyhzglfw(string yhz)
        {
            // Returns 管理范围 from the first group whose 名称 equals yhz, or "" when there is none. A
            // NULL value also gives "" through DBNull.ToString().
            string sql = "select 管理范围 from tbyhz where 名称='" + SqlText(yhz) + "'";
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获得用户组管理部门
        /// </summary>
        public string Getyhzglbm(string yhz)
        {
            // Same lookup as Getyhzglfw, for the 管理部门 column.
            string sql = "select 管理部门 from tbyhz where 名称='" + SqlText(yhz) + "'";
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获得用户组管理科目
        /// </summary>
        public string Getyhzglkm(string yhz)
        {
            // Same lookup as Getyhzglfw, for the 管理科目 column.
            string sql = "select 管理科目 from tbyhz where 名称='" + SqlText(yhz) + "'";
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获得用户组权限
        /// </summary>
        public bool Getqx(string qxname,string yhz)
        {
            // qxname picks the Tbyhz column that holds the permission. The column must exist for
            // the query to run.
            string sql = "select " + SqlColumn(qxname) + " from tbyhz where 名称='" + SqlText(yhz) + "'";
            DataSet ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the exact text 是 grants the permission. Any other value, including NULL
                // (read as ""), gives false.
                if (dt.Rows[0][0].ToString() == "是")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // When no group has the name yhz, the method returns true.
                return true;
            }
        }
        /// <summary>
        /// 变更用户组权限
        /// </summary>
        public bool updateqx(string zd, string zdz)
        {
            // Sets column zd to the text zdz on the row with this instance's id. Example: zd X and
            // zdz 是 make Getqx("X", name) return true for the group with that 名称.
            string sql = "update tbyhz set " + SqlColumn(zd) + "='" + SqlText(zdz) + "' where id=" + id.ToString();
            int result = DbHelperSQL.ExecuteSql(sql);
            if (result == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion 获取用户组相关信息***************
        #region 属性值及构造函数
        /// <summary>
        /// Key used in the where clauses of updateyhz, updateqx and Update.
        /// </summary>
        private int _id;
        private string _名称;
        private string _管理范围;
        private string _管理科目;
        private string _管理部门;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }
        public string 管理范围
        {
            set { _管理范围 = value; }
            get { return _管理范围; }
        }
        public string 管理科目
        {
            set { _管理科目 = value; }
            get { return _管理科目; }
        }
        public string 管理部门
        {
            set { _管理部门 = value; }
            get { return _管理部门; }
        }
        #endregion 属性值及构造函数

        #region 基础Dbutility.DbHelperSQL的数据访问************************
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Tbyhz(int id)
        {
            // Loads the row with the given id into the new instance. If there is no match, all
            // properties stay at their defaults, and NULL text columns become "" through
            // DBNull.ToString().
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,管理范围,管理科目,管理部门 ");
            strSql.Append(" FROM [Tbyhz] ");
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
                if (ds.Tables[0].Rows[0]["名称"] != null)
                {
                    this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["管理范围"] != null)
                {
                    this.管理范围 = ds.Tables[0].Rows[0]["管理范围"].ToString();
                }
                if (ds.Tables[0].Rows[0]["管理科目"] != null)
                {
                    this.管理科目 = ds.Tables[0].Rows[0]["管理科目"].ToString();
                }
                if (ds.Tables[0].Rows[0]["管理部门"] != null)
                {
                    this.管理部门 = ds.Tables[0].Rows[0]["管理部门"].ToString();
                }
            }
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            // Builds a count(1) query for the id and leaves the boolean decision to
            // DbHelperSQL.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [Tbyhz]");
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
            // Inserts the four text properties and returns the key from select @@IDENTITY, or 0
            // when GetSingle gives null. 名称 is sized at 100, and the other three at 50. The id
            // property is not assigned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbyhz] (");
            strSql.Append("名称,管理范围,管理科目,管理部门)");
            strSql.Append(" values (");
            strSql.Append("@名称,@管理范围,@管理科目,@管理部门)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,100),
					new SqlParameter("@管理范围", SqlDbType.VarChar,50),
					new SqlParameter("@管理科目", SqlDbType.VarChar,50),
					new SqlParameter("@管理部门", SqlDbType.VarChar,50)};
            parameters[0].Value = 名称;
            parameters[1].Value = 管理范围;
            parameters[2].Value = 管理科目;
            parameters[3].Value = 管理部门;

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
            // Overwrites all four text columns of the row whose id equals the id property. tbuser
            // rows are not renamed here, unlike updateyhz.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbyhz] set ");
            strSql.Append("名称=@名称,");
            strSql.Append("管理范围=@管理范围,");
            strSql.Append("管理科目=@管理科目,");
            strSql.Append("管理部门=@管理部门");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,100),
					new SqlParameter("@管理范围", SqlDbType.VarChar,50),
					new SqlParameter("@管理科目", SqlDbType.VarChar,50),
					new SqlParameter("@管理部门", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 名称;
            parameters[1].Value = 管理范围;
            parameters[2].Value = 管理科目;
            parameters[3].Value = 管理部门;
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

            // Deletes by the id argument only. tbuser rows naming this group are left in place,
            // unlike Deleteyhz.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbyhz] ");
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

            // Reloads this instance from the row with the given id. If no row matches, the
            // previous property values remain.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,管理范围,管理科目,管理部门 ");
            strSql.Append(" FROM [Tbyhz] ");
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
                if (ds.Tables[0].Rows[0]["名称"] != null)
                {
                    this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["管理范围"] != null)
                {
                    this.管理范围 = ds.Tables[0].Rows[0]["管理范围"].ToString();
                }
                if (ds.Tables[0].Rows[0]["管理科目"] != null)
                {
                    this.管理科目 = ds.Tables[0].Rows[0]["管理科目"].ToString();
                }
                if (ds.Tables[0].Rows[0]["管理部门"] != null)
                {
                    this.管理部门 = ds.Tables[0].Rows[0]["管理部门"].ToString();
                }
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim after where. An empty or whitespace-only value returns
            // all rows, and null throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbyhz] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
	
		#endregion  Method
	}
}
