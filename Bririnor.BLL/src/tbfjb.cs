/*
 * Describes rows of tbfjb, each of which registers a separate table named by its 名称 column,
 * holding a 学籍号 column linked to Tbxj. Add inserts the registry row and creates that table in one
 * DbHelperSQL.ExecuteSqlTran call. Update can rename the table and the 表名 entries in tbxjglzd.
 * Delete removes the registry row, those entries and the table. The 增加, 修改 and 删除 columns hold
 * per-table flags, written by the update*qx methods and read by the Get*Lock methods. Most
 * statements are built by string concatenation, with SqlText and SqlName escaping text, while
 * GetBmid and the lock readers use parameters.
 */
namespace Bririnor.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using Bririnor.DBUtility;

    public class tbfjb
    {
        private int _id;
        private string _类别;
        private string _名称;
        private string _属性;
        private string _显示;
        /// <summary>
        /// Kept as a string here and written as a quoted literal, although the lists sort on this
        /// column.
        /// </summary>
        private string _顺序;
        /// <summary>
        /// Together with 修改 and 删除, holds a flag loaded from the row; Add and Update never write
        /// these three, and only the update*qx methods change them.
        /// </summary>
        private int _增加;
        private int _修改;
        private int _删除;
 

        /// <summary>
        /// 构造函数
        /// </summary>
        public tbfjb()
        {
        }


        #region 赋值
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        public string 类别
        {
            get
            {
                return this._类别;
            }
            set
            {
                this._类别 = value;
            }
        }
        public string 名称
        {
            get
            {
                return this._名称;
            }
            set
            {
                this._名称 = value;
            }
        }
        public string 属性
        {
            get
            {
                return this._属性;
            }
            set
            {
                this._属性 = value;
            }
        }
        public string 显示
        {
            get
            {
                return this._显示;
            }
            set
            {
                this._显示 = value;
            }
        }
        public string 顺序
        {
            get
            {
                return this._顺序;
            }
            set
            {
                this._顺序 = value;
            }
        }
        public int 增加
        {
            get
            {
                return this._增加;
            }
            set
            {
                this._增加 = value;
            }
        }

        public int 修改
        {
            get
            {
                return this._修改;
            }
            set
            {
                this._修改 = value;
            }
        }

        public int 删除
        {
            get
            {
                return this._删除;
            }
            set
            {
                this._删除 = value;
            }
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string s)
        {
            // Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
            // becomes O''Neil; null stays null.
            return s == null ? null : s.Replace("'", "''");
        }

        /// <summary>
        /// 转义SQL对象名中的右方括号
        /// </summary>
        private static string SqlName(string s)
        {
            // Doubles each right bracket so the value can sit inside [...] as an object name, e.g.
            // a]b becomes a]]b; null stays null.
            return s == null ? null : s.Replace("]", "]]");
        }

        #region 初始化实体
        /// <summary>
        /// 初始化实体类(主键)
        /// </summary>
        public tbfjb(int id)
        {
            // Loads the row with this id; if none matches, every property keeps its default.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append("id,类别,名称,属性,显示,顺序,增加,修改,删除 ");
            strSql.Append(" from tbfjb ");
            // id is an int, so concatenating it puts only digits into the SQL text.
            strSql.Append(" where id=" + id);
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                // The five string properties are assigned unconditionally, so NULL columns become
                // "" (DBNull.ToString()), which makes a later Add or Update write '' for them
                // instead of skipping them.
                this.类别 = ds.Tables[0].Rows[0]["类别"].ToString();
                this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                this.属性 = ds.Tables[0].Rows[0]["属性"].ToString();
                this.显示 = ds.Tables[0].Rows[0]["显示"].ToString();
                this.顺序 = ds.Tables[0].Rows[0]["顺序"].ToString();
                // The flag columns are parsed only when not NULL; otherwise the property keeps its
                // current value, 0 on a new object.
                if (ds.Tables[0].Rows[0]["增加"].ToString() != "")
                {
                    this.增加 = int.Parse(ds.Tables[0].Rows[0]["增加"].ToString());
                }
                if (ds.Tables[0].Rows[0]["修改"].ToString() != "")
                {
                    this.修改 = int.Parse(ds.Tables[0].Rows[0]["修改"].ToString());
                }
                if (ds.Tables[0].Rows[0]["删除"].ToString() != "")
                {
                    this.删除 = int.Parse(ds.Tables[0].Rows[0]["删除"].ToString());
                }
            }
        }

        #endregion  初始化实体

        #region 判断是否存在
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from tbfjb");
            // Returns true when at least one tbfjb row has this id.
            strSql.Append(" where id=" + id);
            return DbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool TableExists(string Tbname)
        {
            // Delegates to DbHelperSQL.TabExists; it does not look at tbfjb rows.
            return DbHelperSQL.TabExists(Tbname);
        }
        #endregion

        #region 增加记录
        /// <summary>
        /// 增加一条数据,修改基本表
        /// </summary>
        public bool Add()
        {
            // Inserts the registry row and creates the table it names, returning true unless
            // ExecuteSqlTran reports 0.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Only non-null properties get a column and a quoted value; strSql1 and strSql2 stay
            // in step, each entry ending in a comma.
            if (this.类别 != null)
            {
                strSql1.Append("类别,");
                strSql2.Append("'" + SqlText(类别) + "',");
            }
            if (this.名称 != null)
            {
                strSql1.Append("名称,");
                strSql2.Append("'" + SqlText(名称) + "',");

            }
            if (this.属性 != null)
            {
                strSql1.Append("属性,");
                strSql2.Append("'" + SqlText(属性) + "',");

            }
            if (this.显示 != null)
            {
                strSql1.Append("显示,");
                strSql2.Append("'" + SqlText(显示) + "',");
            }
            if (this.顺序 != null)
            {
                strSql1.Append("顺序,");
                strSql2.Append("'" + SqlText(顺序) + "',");
            }
             
            strSql.Append("insert into tbfjb(");
            // Drops the trailing comma; at least one of the five string properties must be
            // non-null, otherwise Remove(-1) throws ArgumentOutOfRangeException.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // The identity selected here is not read; Add reports only success as a bool.
            strSql.Append(";select @@IDENTITY");


            List<String> SqlList = new List<string>();
            SqlList.Add(strSql.ToString());
            //生成数据表
            SqlList.Add("CREATE TABLE [" + SqlName(名称) + "](id int IDENTITY (1,1) not null ,学籍号 varchar(50))");
            SqlList.Add("CREATE CLUSTERED INDEX [PK_" + SqlName(名称) + "] ON [" + SqlName(名称) + "] (学籍号)");
            // ON UPDATE and ON DELETE CASCADE mean changing or deleting a 学籍号 in Tbxj changes or
            // deletes the matching rows of this table.
            SqlList.Add("ALTER TABLE [" + SqlName(名称) + "] ADD CONSTRAINT [FK_" + SqlName(名称) + "] FOREIGN KEY (学籍号) REFERENCES Tbxj (学籍号) ON UPDATE CASCADE ON DELETE CASCADE ");
            // All four statements go to ExecuteSqlTran as one list, in this order, because the
            // CREATE TABLE must come before the index and the constraint that refer to it.
            int rows = DbHelperSQL.ExecuteSqlTran(SqlList);
            if (rows == 0)
                return false;
            else
                return true;
        }
        #endregion

        #region 更新记录
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="tbname">学校基础资料表名</param>
        /// <returns>操作结果</returns>
        public bool Update(string tbname)
        {

            // Writes the non-null string properties to the row whose id equals the id property;
            // tbname is the table's current name and 名称 the name it should have afterwards.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tbfjb set ");
            if (this.类别 != null)
            {
                strSql.Append("类别='" + SqlText(类别) + "',");
            }
            if (this.名称 != null)
            {
                strSql.Append("名称='" + SqlText(名称) + "',");
            }

            if (this.属性 != null)
            {
                strSql.Append("属性='" + SqlText(属性) + "',");

            }
            if (this.显示 != null)
            {
                strSql.Append("显示='" + SqlText(显示) + "',");

            }
            if (this.顺序 != null)
            {
                strSql.Append("顺序='" + SqlText(顺序) + "',");
            }
            // Every SET entry ends with a comma, so the last comma is the trailing one; if no
            // string property is set, LastIndexOf returns -1 and Remove throws
            // ArgumentOutOfRangeException.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Uses the id property, so the object must carry the target row's id, for example from
            // GetModel.
            strSql.Append(" where id=" + this.id + " ");
            List<String> Sqllist = new List<string>();
            Sqllist.Add(strSql.ToString());
            
            // Only when the name changes are the physical table and its tbxjglzd references
            // renamed, in the same transaction as the row update, e.g. tbname "Old" with 名称 "New"
            // runs sp_rename 'Old','New'.
            if (tbname != 名称)
            {
                Sqllist.Add("EXEC sp_rename '" + SqlText(tbname) + "','" + SqlText(名称) + "'");
                Sqllist.Add("update tbxjglzd set 表名='" + SqlText(名称) + "' where 表名='" + SqlText(tbname) + "'");
            }
            int rows = DbHelperSQL.ExecuteSqlTran(Sqllist);
            if (rows == 0)
                return false;
            else
                return true;

        }
        #endregion

        #region 获得ID
        /// <summary>
        /// 获得类别，名称下的ID 为导入时使用
        /// </summary>
        public string GetBmid(string bm,string lb)
        {
            // Finds the id of the row with name bm in category lb, with null arguments sent as "".
            string sql = "select id from tbfjb where 名称=@名称 and 类别=@类别";
            SqlParameter[] parameters = {
                    new SqlParameter("@名称", SqlDbType.VarChar),
                    new SqlParameter("@类别", SqlDbType.VarChar)};
            parameters[0].Value = bm ?? "";
            parameters[1].Value = lb ?? "";
            DataSet ds=DbHelperSQL.Query(sql.ToString(), parameters);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Returns the first match as a string, or "" when nothing matches, so callers test
                // for "" rather than null.
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        #endregion

        #region 删除记录
        /// <summary>
        /// 删除记录
        /// 参数是要删除的ID
        /// </summary>
        public void Delete(int id ,string Tbname)
        {
            // Removes the registry row by id, then the tbxjglzd rows with 表名 Tbname, then drops
            // the table [Tbname]; id and Tbname are not checked against each other.
            List<String> Sqllist = new List<string>();
            Sqllist.Add("delete from tbfjb where id=" + id);
            Sqllist.Add("delete from tbxjglzd where 表名='" + SqlText(Tbname) + "'");
            Sqllist.Add("drop table [" + SqlName(Tbname) + "]");
            // The result of ExecuteSqlTran is discarded, so Delete gives the caller no success
            // indication.
            DbHelperSQL.ExecuteSqlTran(Sqllist);
        }
         #endregion 

        #region 获得记录
        /// <summary>
        /// 方法参数为记录ID
        /// </summary>
        public void GetModel(int id)
        {
            // Reloads this object from the row with this id using the same mapping as the id
            // constructor; with no match the properties are left unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1  ");
            strSql.Append(" * ");
            strSql.Append(" from tbfjb ");
            strSql.Append(" where id=" + id + " ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                this.类别 = ds.Tables[0].Rows[0]["类别"].ToString();
                this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                this.属性 = ds.Tables[0].Rows[0]["属性"].ToString();
                this.显示 = ds.Tables[0].Rows[0]["显示"].ToString();
                this.顺序 = ds.Tables[0].Rows[0]["顺序"].ToString();
                if (ds.Tables[0].Rows[0]["增加"].ToString() != "")
                {
                    this.增加 = int.Parse(ds.Tables[0].Rows[0]["增加"].ToString());
                }
                if (ds.Tables[0].Rows[0]["修改"].ToString() != "")
                {
                    this.修改 = int.Parse(ds.Tables[0].Rows[0]["修改"].ToString());
                }
                if (ds.Tables[0].Rows[0]["删除"].ToString() != "")
                {
                    this.删除 = int.Parse(ds.Tables[0].Rows[0]["删除"].ToString());
                }
            }
        }

        #endregion 

        #region  获得数据列表
        /// <summary>
        /// 获得数据列表(按排序号排序)   
        /// </summary>
        public DataSet GetList(string strWhere,string px)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM tbfjb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // px is appended verbatim after the where clause, so it carries its own keywords, e.g.
            // "order by 顺序 desc"; "" leaves the order to the database.
            if (px != "")
            {
                strSql.Append(" " + px);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        ///获得数据列表(按顺序)
        /// </summary>
      
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM tbfjb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Always sorts ascending by 顺序; strWhere is appended verbatim and must not be null.
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表(按顺序)
        /// params 0:查询条件
        /// params 1:要查询的字段
        /// </summary>
        public DataSet GetzdList(string strWhere, string zd)
        {
            // An empty column list falls back to *, e.g. GetzdList("", "") runs select * FROM
            // tbfjb order by 顺序 asc.
            if (zd == "")
            {
                zd = "*";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  "+zd);
            strSql.Append(" FROM tbfjb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得当前分类下最大的顺序号+1
        /// </summary>
        public int getmaxid(string lb)
        {
            // The second argument carries the table name plus a where clause limiting the rows to
            // category lb, with lb quote-escaped.
            return DbHelperSQL.GetMaxID("顺序", "Tbfjb where 类别='" + SqlText(lb) + "'"); 
           
        }

        #endregion 

        #region 权限管理处
        public bool updatezjqx(int id,int z)
        {
            // Sets 增加 to z for the row; the ExecuteSql result is ignored, so the method returns
            // true whenever no exception is thrown, even if no row matched. updatexgqx and
            // updatescqx do the same for 修改 and 删除.
            string sql = "update tbfjb set 增加=" + z + " where id=" + id + "";
            DbHelperSQL.ExecuteSql(sql);
            return true;
        }
        public bool updatexgqx(int id,int z)
        {
            string sql = "update tbfjb set 修改=" + z + " where id=" + id + "";
            DbHelperSQL.ExecuteSql(sql);
            return true;
        }
        public bool updatescqx(int id,int z)
        {
            string sql = "update tbfjb set 删除=" + z + " where id=" + id + "";
            DbHelperSQL.ExecuteSql(sql);
            return true;
        }
        /// <summary>        
        ///获得增加锁定状态        
        /// </summary>           
        public bool GetZjLock(string tbname)
        {
            // Starts at 1, so a missing row or a NULL 增加 value reads as 1 and the method returns
            // true.
            int zjzt = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 增加 ");
            strSql.Append(" FROM tbfjb where 名称=@名称 ");
            SqlParameter[] parameters = {
                    new SqlParameter("@名称", SqlDbType.VarChar)};
            parameters[0].Value = tbname ?? "";
           
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                // A non-numeric stored value makes Convert.ToInt32 throw FormatException.
                zjzt = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            // Only 1 yields true: 增加=1 gives true, while 0 or 2 give false.
            if (zjzt == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        ///获得修改锁定状态        
        /// </summary>   
        public bool GetXgLock(string tbname)
        {
            // Works like GetZjLock but reads the 修改 column, with the same default of 1 when the
            // row or value is missing.
            int zjzt = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 修改 ");
            strSql.Append(" FROM tbfjb where 名称=@名称 ");
            SqlParameter[] parameters = {
                    new SqlParameter("@名称", SqlDbType.VarChar)};
            parameters[0].Value = tbname ?? "";
             
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                zjzt = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if (zjzt == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        ///获得删除锁定状态       
        /// </summary>   
        public bool GetScLock(string tbname)
        {
            // Works like GetZjLock but reads the 删除 column; a missing row or NULL value also
            // returns true.
            int zjzt = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 删除 ");
            strSql.Append(" FROM tbfjb where 名称=@名称 ");
            SqlParameter[] parameters = {
                    new SqlParameter("@名称", SqlDbType.VarChar)};
            parameters[0].Value = tbname ?? "";
             
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                zjzt = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if (zjzt == 1)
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
