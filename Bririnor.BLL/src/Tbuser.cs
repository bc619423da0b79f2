/*
 * Maps one row of the Tbuser table onto this object and reads and writes it through DbHelperSQL.
 * The instance fields hold the current row. The id constructor and GetModel fill them by id, and
 * Add and both Update overloads write them back. updatescdl and GetUser read id or 名称 from the
 * fields, so those must be loaded or set first. Deletes and the Update(string) rename also change
 * tbuserglfw rows keyed by 名称. The other methods work only from their arguments.
 */
using Bririnor.DBUtility;
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace Bririnor.BLL
{
    /// <summary>
    /// Tbuser:实体类
    /// </summary>
    public class Tbuser
    {
        #region 实体模型
        private int _id;
        private string _名称;
        private string _密码;
        private string _用户组;
        private string _状态;
        private string _只能读取数据;
        /// <summary>
        /// 首次登陆 is nullable, so a NULL column stays null here; Add always stores 1 in that column
        /// and updatescdl stores 0.
        /// </summary>
        private int? _首次登陆;
        private string _备注;
        public Tbuser()
        { }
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
        public string 密码
        {
            set { _密码 = value; }
            get { return _密码; }
        }
        public string 用户组
        {
            set { _用户组 = value; }
            get { return _用户组; }
        }
        public string 状态
        {
            set { _状态 = value; }
            get { return _状态; }
        }
        public string 只能读取数据
        {
            set { _只能读取数据 = value; }
            get { return _只能读取数据; }
        }
        public int? 首次登陆
        {
            set { _首次登陆 = value; }
            get { return _首次登陆; }
        }
        public string 备注
        {
            set { _备注 = value; }
            get { return _备注; }
        }
        #endregion

        //有参数构造函数
        public Tbuser(int id)
        {
            // Loads the row with this id into the fields; if no row matches, the object keeps its
            // defaults (id 0, strings null, 首次登陆 null).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append("id,名称,密码,用户组,状态,只能读取数据,首次登陆,备注 ");
            strSql.Append(" from Tbuser ");
            strSql.Append(" where " + "id" + "=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {

                // A NULL column becomes an empty string through ToString, so id and 首次登陆 are
                // parsed only when that string is non-empty, while the text columns end up as ""
                // rather than null.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                密码 = ds.Tables[0].Rows[0]["密码"].ToString();
                用户组 = ds.Tables[0].Rows[0]["用户组"].ToString();
                状态 = ds.Tables[0].Rows[0]["状态"].ToString();
                只能读取数据 = ds.Tables[0].Rows[0]["只能读取数据"].ToString();
                if (ds.Tables[0].Rows[0]["首次登陆"].ToString() != "")
                {
                    首次登陆 = int.Parse(ds.Tables[0].Rows[0]["首次登陆"].ToString());
                }
                备注 = ds.Tables[0].Rows[0]["备注"].ToString();
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the rows with this id and leaves the test on that count to
            // DbHelperSQL.Exists.
            strSql.Append("select count(1) from Tbuser where id=" + id);
            return DbHelperSQL.Exists(strSql.ToString());
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbuser](");
            strSql.Append("名称,密码,用户组,状态,只能读取数据,首次登陆,备注");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@名称,");
            strSql.Append("@密码,");
            strSql.Append("@用户组,");
            strSql.Append("@状态,");
            strSql.Append("@只能读取数据,");
            // 首次登陆 is written as the literal 1, so the property's value is not stored on insert.
            strSql.Append("1,");
            strSql.Append("@备注");
            strSql.Append(")");
            // Running select @@IDENTITY in the same batch makes GetSingle return the identity
            // generated for the inserted row.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@密码", SqlDbType.VarChar,50),
					new SqlParameter("@用户组", SqlDbType.VarChar,50),
					new SqlParameter("@状态", SqlDbType.VarChar,50),
					new SqlParameter("@只能读取数据", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,200)			};
            // Null strings are sent as empty strings, so the inserted columns get '' instead of
            // NULL; indexes 0 to 5 must follow the order of the parameter array above.
            parameters[0].Value = 名称 ?? "";
            parameters[1].Value = 密码 ?? "";
            parameters[2].Value = 用户组 ?? "";
            parameters[3].Value = 状态 ?? "";
            parameters[4].Value = 只能读取数据 ?? "";
            parameters[5].Value = 备注 ?? "";
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // When no value comes back the method returns 1, so callers cannot tell that case from
            // a real new id of 1.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // @@IDENTITY comes back as a decimal, and Convert.ToInt32 turns it into the int
                // id.
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 修改一条数据
        /// </summary>
        public void Update()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbuser set ");
            strSql.Append("名称=@名称,");
            strSql.Append("密码=@密码,");
            strSql.Append("用户组=@用户组,");
            strSql.Append("状态=@状态,");
            strSql.Append("只能读取数据=@只能读取数据,");
            // 首次登陆 goes into the SQL text itself: a value of 0 gives 首次登陆=0, and no value gives
            // 首次登陆=null, which clears the column.
            strSql.Append("首次登陆=" + (首次登陆.HasValue ? 首次登陆.Value.ToString() : "null") + ",");
            strSql.Append("备注=@备注");
            // Every column of the row whose id matches the id field is overwritten, so the object
            // should be fully loaded first, or unset strings become '' and an unset 首次登陆 becomes
            // NULL.
            strSql.Append(" where id=" + id + " ");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@密码", SqlDbType.VarChar,50),
					new SqlParameter("@用户组", SqlDbType.VarChar,50),
					new SqlParameter("@状态", SqlDbType.VarChar,50),
					new SqlParameter("@只能读取数据", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,200)			};
            parameters[0].Value = 名称 ?? "";
            parameters[1].Value = 密码 ?? "";
            parameters[2].Value = 用户组 ?? "";
            parameters[3].Value = 状态 ?? "";
            parameters[4].Value = 只能读取数据 ?? "";
            parameters[5].Value = 备注 ?? "";
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {

            // Reads the row the same way as the id constructor, but into an existing object: with
            // no matching row, or with a NULL 首次登陆, the earlier field values stay as they were.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1  ");
            strSql.Append(" id,名称,密码,用户组,状态,只能读取数据,首次登陆,备注 ");
            strSql.Append(" from Tbuser ");
            strSql.Append(" where " + "id" + "=" + id + " ");

            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {

                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                密码 = ds.Tables[0].Rows[0]["密码"].ToString();
                用户组 = ds.Tables[0].Rows[0]["用户组"].ToString();
                状态 = ds.Tables[0].Rows[0]["状态"].ToString();
                只能读取数据 = ds.Tables[0].Rows[0]["只能读取数据"].ToString();
                if (ds.Tables[0].Rows[0]["首次登陆"].ToString() != "")
                {
                    首次登陆 = int.Parse(ds.Tables[0].Rows[0]["首次登陆"].ToString());
                }
                备注 = ds.Tables[0].Rows[0]["备注"].ToString();
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbuser] ");
            // strWhere is appended as given after the where keyword; an empty or whitespace filter
            // returns every row, and a null filter throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 修改首次登陆
        /// </summary>
        public void updatescdl()
        {
            // Uses the id field, so the object must be loaded first; sets 首次登陆 to 0 for that row
            // only.
            string sql = "update tbuser set 首次登陆=0 where id=" + id.ToString();
            DbHelperSQL.ExecuteSql(sql);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string zd)
        {
            // zd is the column list and an empty string selects all columns, so GetList("id>5",
            // "") runs select * FROM [Tbuser] where id>5.
            if (zd == "")
            {
                zd = " * ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + zd + " ");
            strSql.Append(" FROM [Tbuser] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetUser()
        {
            // Looks up rows by the 名称 field and returns the first table, which has no rows when no
            // user has that name.
            string sql = "select * from tbuser where 名称=@名称";
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50)			};
            parameters[0].Value = 名称 ?? "";
            DataSet ds = DbHelperSQL.Query(sql, parameters);

            DataTable dt = ds.Tables[0];

            return dt;
        }

        /// <summary>
        /// 删除单行记录
        /// </summary>
        public bool delete(string username)
        {
            //先删除相关功能权限
            string strSql = "delete from tbuserglfw where  名称=@名称";
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50)			};
            parameters[0].Value = username ?? "";
            // The tbuserglfw rows go first; their affected count is ignored, and only the tbuser
            // delete decides the result.
            DbHelperSQL.ExecuteSql(strSql, parameters);
            strSql = "delete from tbuser where 名称=@名称";
            SqlParameter[] parameters2 = {
					new SqlParameter("@名称", SqlDbType.VarChar,50)			};
            parameters2[0].Value = username ?? "";
            int rows = DbHelperSQL.ExecuteSql(strSql, parameters2);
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
            //先删除相关功能权限
            string strSql = "delete from tbuserglfw where 名称 in(select 名称 from tbuser where  id=" + id.ToString() + ")";
            // This must run before the tbuser delete, because the subquery finds the name through
            // the user row that is removed next.
            DbHelperSQL.ExecuteSql(strSql);

            //再删除用户
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("delete from [Tbuser] ");
            strSql2.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            // Returns true only when a tbuser row with this id existed and was deleted.
            int rows = DbHelperSQL.ExecuteSql(strSql2.ToString(), parameters);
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
        /// 修改tbuser一条数据
        /// </summary>
        public bool Update(string zh)
        {

            //先修改关联用户组的相关功能权限
            StringBuilder strSql = new StringBuilder();
            // Unlike Update(), this overload leaves 首次登陆 untouched, passes id as a parameter, and
            // passes the string fields without turning null into ''.
            strSql.Append("update [Tbuser] set ");
            strSql.Append("名称=@名称,");
            strSql.Append("密码=@密码,");
            strSql.Append("用户组=@用户组,");
            strSql.Append("状态=@状态,");
            strSql.Append("只能读取数据=@只能读取数据,");
            strSql.Append("备注=@备注");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@密码", SqlDbType.VarChar,50),
					new SqlParameter("@用户组", SqlDbType.VarChar,50),
					new SqlParameter("@状态", SqlDbType.VarChar,50),
					new SqlParameter("@只能读取数据", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,200),
                    new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = 名称;
            parameters[1].Value = 密码;
            parameters[2].Value = 用户组;
            parameters[3].Value = 状态;
            parameters[4].Value = 只能读取数据;
            parameters[5].Value = 备注;
            parameters[6].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // zh is the name before the edit. When 名称 differs, the tbuserglfw rows under the old
            // name are renamed, so zh "a" with 名称 "b" moves the rows for a to b. This runs even if
            // the tbuser update matched no row.
            if (zh != 名称)
            {
                string sql = "update tbuserglfw set 名称=@名称 where 名称=@zh";
                SqlParameter[] parameters2 = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@zh", SqlDbType.VarChar,50)			};
                parameters2[0].Value = 名称 ?? "";
                parameters2[1].Value = zh ?? "";

                DbHelperSQL.ExecuteSql(sql, parameters2);


            }
            // The result reflects only the tbuser update, not the tbuserglfw rename.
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
        /// 数据是否存在
        /// </summary>

        public bool Existszh(string zh, string id)
        {

            StringBuilder strSql = new StringBuilder();
            // Checks whether a name is taken. A non-empty id excludes that row, so Existszh("a",
            // "5") ignores user 5 while it is being edited, and an empty id checks all rows.
            strSql.Append("select count(1) from tbuser where 名称=@名称");
            if (id != "")
            {
                strSql.Append(" and id<>@id");
            }
            // @id is always added, even when the query text does not use it.
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.VarChar,50)			};
            parameters[0].Value = zh ?? "";
            parameters[1].Value = id ?? "";


            return DbHelperSQL.Exists(strSql.ToString(), parameters);


        }

        /// <summary>
        /// 修改密码
        /// </summary>
        public void Updatemm(int id, string mm)
        {

            StringBuilder strSql = new StringBuilder();
            // A null password skips the update entirely, while an empty string is still written.
            if (mm != null)
            {
                strSql.Append("update Tbuser set 密码=@密码 where id=" + id.ToString());
                SqlParameter[] parameters = {
					new SqlParameter("@密码", SqlDbType.VarChar,50)			};
                parameters[0].Value = mm;
                DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);

            }

        }
        /// <summary>
        /// 修改用户组
        /// </summary>
        public void Updateyhz(int id, string yhz)
        {

            StringBuilder strSql = new StringBuilder();
            // A null group leaves the row unchanged, and id is placed into the SQL text directly
            // as in Updatemm.
            if (yhz != null)
            {
                strSql.Append("update Tbuser set 用户组=@用户组 where id=" + id.ToString());
                SqlParameter[] parameters = {
					new SqlParameter("@用户组", SqlDbType.VarChar,50)			};
                parameters[0].Value = yhz;
                DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);

            }

        }
    }
}
