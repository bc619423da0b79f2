/*
 * Keeps one row of the Tbzsglzd table in memory and keeps the Tbzs table's columns in step with
 * it, because each row's 名称 is also the name of a column in Tbzs. Either the id constructor or
 * GetModel loads the row into the properties. Add and Update then write those properties back and
 * send a batch of column DDL (drop/add, rename, alter) through DbHelperSQL.ExecuteSqlTran. Set the
 * properties before calling Add, Update, Update2 or updategs, because each of them reads the
 * current instance state rather than taking arguments. The other methods run single-column
 * updates, sort resets, lookups and deletes.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
using System.Collections.Generic;
namespace Bririnor.BLL
{
	/// <summary>
	/// 学生管理自定义字段bll
	/// </summary>
    public class Tbzszd
    {
       #region 字段


        private int _id;
        /// <summary>
        /// Both the row's stored name and the name of the matching column in Tbzs, so changing it
        /// affects the schema when saved through Update.
        /// </summary>
        private string _名称;
        private string _属性;
        /// <summary>
        /// Chooses the Tbzs column type: 文本型 or 选择型 gives varchar(长度), 日期型 gives datetime, and 数值型
        /// gives int; any other value adds or alters no column.
        /// </summary>
        private string _类型;
        /// <summary>
        /// Nullable length; it becomes the varchar size in the generated DDL, e.g. 30 gives
        /// varchar(30).
        /// </summary>
        private int? _长度;
        private int? _顺序;
        private string _使用;
        private string _表格窗口显示;
        private string _卡片窗口显示;
        private string _修改;
        private string _必填;
        private string _指定年级使用;
        private string _树形显示年级;
        /// <summary>
        /// Nullable sort position; the updatepx overloads set or clear it directly in the table.
        /// </summary>
        private int? _排序;
        private string _排序方式;
        private string _公式;

        /// <summary>
        /// Leaves every field at its default (id 0, strings and nullables null); fill it before
        /// Add, or load it with GetModel.
        /// </summary>
        public Tbzszd()
		{}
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
        public string 属性
        {
            set { _属性 = value; }
            get { return _属性; }
        }
        public string 类型
        {
            set { _类型 = value; }
            get { return _类型; }
        }
        public int? 长度
        {
            set { _长度 = value; }
            get { return _长度; }
        }
        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }
        public string 使用
        {
            set { _使用 = value; }
            get { return _使用; }
        }
        public string 表格窗口显示
        {
            set { _表格窗口显示 = value; }
            get { return _表格窗口显示; }
        }
        public string 卡片窗口显示
        {
            set { _卡片窗口显示 = value; }
            get { return _卡片窗口显示; }
        }
        public string 修改
        {
            set { _修改 = value; }
            get { return _修改; }
        }
        public string 必填
        {
            set { _必填 = value; }
            get { return _必填; }
        }
        public string 指定年级使用
        {
            set { _指定年级使用 = value; }
            get { return _指定年级使用; }
        }
        public string 树形显示年级
        {
            set { _树形显示年级 = value; }
            get { return _树形显示年级; }
        }
        public int? 排序
        {
            set { _排序 = value; }
            get { return _排序; }
        }
        public string 排序方式
        {
            set { _排序方式 = value; }
            get { return _排序方式; }
        }
        public string 公式
        {
            set { _公式 = value; }
            get { return _公式; }
        }
        #endregion Model
        
        /// <summary>
        /// 根据id得到一个对象实体
        /// </summary>
        public Tbzszd(int id)
        {
            // Loads row id into this instance; when no row matches, all fields keep their
            // defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,指定年级使用,树形显示年级,排序,排序方式,公式 ");
            strSql.Append(" FROM [Tbzsglzd] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is read; with zero rows the object stays unchanged.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DataRow gives DBNull.Value for SQL NULL, never null, and DBNull.ToString() is
                // "", so the "" test is what skips int.Parse for NULL; e.g. a NULL 长度 leaves the
                // property null.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                // This null test always passes for a selected column, so a NULL text column
                // becomes "" rather than null.
                if (ds.Tables[0].Rows[0]["名称"] != null)
                {
                    this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["属性"] != null)
                {
                    this.属性 = ds.Tables[0].Rows[0]["属性"].ToString();
                }
                if (ds.Tables[0].Rows[0]["类型"] != null)
                {
                    this.类型 = ds.Tables[0].Rows[0]["类型"].ToString();
                }
                if (ds.Tables[0].Rows[0]["长度"] != null && ds.Tables[0].Rows[0]["长度"].ToString() != "")
                {
                    this.长度 = int.Parse(ds.Tables[0].Rows[0]["长度"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"] != null && ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["使用"] != null)
                {
                    this.使用 = ds.Tables[0].Rows[0]["使用"].ToString();
                }
                if (ds.Tables[0].Rows[0]["表格窗口显示"] != null)
                {
                    this.表格窗口显示 = ds.Tables[0].Rows[0]["表格窗口显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["卡片窗口显示"] != null)
                {
                    this.卡片窗口显示 = ds.Tables[0].Rows[0]["卡片窗口显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["修改"] != null)
                {
                    this.修改 = ds.Tables[0].Rows[0]["修改"].ToString();
                }
                if (ds.Tables[0].Rows[0]["必填"] != null)
                {
                    this.必填 = ds.Tables[0].Rows[0]["必填"].ToString();
                }
                if (ds.Tables[0].Rows[0]["指定年级使用"] != null)
                {
                    this.指定年级使用 = ds.Tables[0].Rows[0]["指定年级使用"].ToString();
                }
                if (ds.Tables[0].Rows[0]["树形显示年级"] != null)
                {
                    this.树形显示年级 = ds.Tables[0].Rows[0]["树形显示年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["排序"] != null && ds.Tables[0].Rows[0]["排序"].ToString() != "")
                {
                    this.排序 = int.Parse(ds.Tables[0].Rows[0]["排序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["排序方式"] != null)
                {
                    this.排序方式 = ds.Tables[0].Rows[0]["排序方式"].ToString();
                }
                if (ds.Tables[0].Rows[0]["公式"] != null)
                {
                    this.公式 = ds.Tables[0].Rows[0]["公式"].ToString();
                }
            }
        }
        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts rows with this id; the bool comes from how DbHelperSQL.Exists reads that
			// count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbzsglzd]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;


			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

        
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add()
		{
			// Inserts the current properties as a new row, then changes Tbzs so it has a column
			// named 名称 of the chosen type.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbzsglzd] (");
			strSql.Append("名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,指定年级使用,树形显示年级,排序,排序方式,公式)");
			strSql.Append(" values (");
			strSql.Append("@名称,@属性,@类型,@长度,@顺序,@使用,@表格窗口显示,@卡片窗口显示,@修改,@必填,@指定年级使用,@树形显示年级,@排序,@排序方式,@公式)");
			// Appends select @@IDENTITY, so GetSingle returns the new key; the value is discarded
			// and this.id is not set from it.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@卡片窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@必填", SqlDbType.VarChar,50),
					new SqlParameter("@指定年级使用", SqlDbType.VarChar,50),
					new SqlParameter("@树形显示年级", SqlDbType.VarChar,200),
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@公式", SqlDbType.VarChar,200)};
			parameters[0].Value = 名称;
			parameters[1].Value = 属性;
			parameters[2].Value = 类型;
			parameters[3].Value = 长度;
			parameters[4].Value = 顺序;
			parameters[5].Value = 使用;
			parameters[6].Value = 表格窗口显示;
			parameters[7].Value = 卡片窗口显示;
			parameters[8].Value = 修改;
			parameters[9].Value = 必填;
            parameters[10].Value = 指定年级使用;
            parameters[11].Value = 树形显示年级;
            parameters[12].Value = 排序;
            parameters[13].Value = 排序方式;
            parameters[14].Value = 公式;

               string sql = strSql.ToString();
               // This insert runs on its own before the DDL batch below, so a false return from
               // Add does not undo the inserted row.
               DbHelperSQL.GetSingle(sql, parameters);
               string ttableName = "Tbzs";
               List<string> versions1 = new List<string>();

               // If Tbzs already has a column with this name, the drop is queued ahead of the add
               // in the same list, so the column is rebuilt with the new type.
               if (DbHelperSQL.ColumnExists(ttableName, 名称))
               {
                   versions1.Add(string.Concat(@"ALTER TABLE [", ttableName, @"] DROP COLUMN ", QuoteName(名称)));
               }
               // Example: 名称 "备注", 类型 "文本型", 长度 20 gives alter table [Tbzs] add [备注] varchar(20)
               // null.
               if (类型 == "文本型" || 类型 == "选择型")
               {
                   versions1.Add(string.Concat(@"alter table [", ttableName, @"] add ", QuoteName(名称), @" varchar(", 长度, ") null"));
               }
               if (类型 == "日期型")
               {
                   versions1.Add(string.Concat(@"alter table [", ttableName, @"] add ", QuoteName(名称), @" datetime null"));
               }
               if (类型 == "数值型")
               {
                   versions1.Add(string.Concat(@"alter table [", ttableName, @"] add ", QuoteName(名称), @" int null"));
               }
               // The queued statements run as one transaction; a result of 0 is reported as false,
               // and any other result as true.
               int da=DbHelperSQL.ExecuteSqlTran(versions1);
               if (da == 0)
               {
                   return false;
               }
               else
               {
                   return true;
               }
     
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update( string zdname, string zdlx,string zdcd)
		{
			// zdname, zdlx and zdcd must be the column name, type and length as they were before
			// the edit; they are compared with the current properties to decide which DDL to run.
			string ttableName = "Tbzs";
            StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbzsglzd] set ");
			strSql.Append("名称=@名称,");
			strSql.Append("属性=@属性,");
			strSql.Append("类型=@类型,");
			strSql.Append("长度=@长度,");
			strSql.Append("顺序=@顺序,");
			strSql.Append("使用=@使用,");
			strSql.Append("表格窗口显示=@表格窗口显示,");
			strSql.Append("卡片窗口显示=@卡片窗口显示,");
			strSql.Append("修改=@修改,");
			strSql.Append("必填=@必填,");
            strSql.Append("指定年级使用=@指定年级使用,");
            strSql.Append("树形显示年级=@树形显示年级,");
            strSql.Append("排序=@排序,");
            strSql.Append("排序方式=@排序方式,");
            strSql.Append("公式=@公式");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@卡片窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@必填", SqlDbType.VarChar,50),
					new SqlParameter("@指定年级使用", SqlDbType.VarChar,50),
                     new SqlParameter("@树形显示年级", SqlDbType.VarChar,200),
                     new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
                	new SqlParameter("@公式", SqlDbType.VarChar,200),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 名称;
			parameters[1].Value = 属性;
			parameters[2].Value = 类型;
			parameters[3].Value = 长度;
			parameters[4].Value = 顺序;
			parameters[5].Value = 使用;
			parameters[6].Value = 表格窗口显示;
			parameters[7].Value = 卡片窗口显示;
			parameters[8].Value = 修改;
			parameters[9].Value = 必填;
            parameters[10].Value = 指定年级使用;
            parameters[11].Value = 树形显示年级;
            parameters[12].Value = 排序;
            parameters[13].Value = 排序方式;
			parameters[14].Value = 公式;
            parameters[15].Value = id;
			// The Tbzsglzd row is rewritten first, separately from the DDL transaction below.
			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			List<string> versions2 = new List<string>();
			// A changed name queues sp_rename from the old name to 名称, with single quotes doubled;
			// e.g. zdname "备注" and 名称 "说明" gives sp_rename 'Tbzs.备注', '说明', 'COLUMN'.
			if(名称 !=zdname)
			{
				versions2.Add(@"sp_rename '"+ttableName+"."+(zdname ?? "").Replace("'", "''")+"', '"+(名称 ?? "").Replace("'", "''")+"', 'COLUMN'");
			}
			// A type change alters the column by its new name 名称; this works because the rename is
			// earlier in the same list and runs first.
			if(类型 !=zdlx)
			{
				if (类型 == "文本型" || 类型 == "选择型")
				{
					versions2.Add(string.Concat(@"alter table [", ttableName, @"] ALTER COLUMN  ", QuoteName(名称), @" varchar(", 长度, ") null"));
				}
				if (类型 == "日期型")
				{
					versions2.Add(string.Concat(@"alter table [", ttableName, @"] ALTER COLUMN ", QuoteName(名称), @" datetime null"));
				}
				if (类型 == "数值型")
				{
					versions2.Add(string.Concat(@"alter table [", ttableName, @"] ALTER COLUMN ", QuoteName(名称), @" int null"));
				}
			}
            else
            {
                // With the type unchanged, only a length change matters, and only varchar types
                // are altered. Convert.ToInt32 turns a null zdcd into 0 and throws FormatException
                // for "". A null 长度 always compares as different.
                if (长度 != Convert.ToInt32(zdcd))
                {
                    if (类型 == "文本型" || 类型 == "选择型")
                    {
                        versions2.Add(string.Concat(@"alter table [", ttableName, @"] ALTER COLUMN  ", QuoteName(名称), @" varchar(", 长度, ") null"));
                    }
                }
            }
        

            // The transaction result is not checked, so this method returns true whatever the DDL
            // outcome.
            DbHelperSQL.ExecuteSqlTran(versions2);

            return true;
		}
        /// <summary>
        /// Runs caller-built SQL statements as one transaction and returns
        /// DbHelperSQL.ExecuteSqlTran's result unchanged.
        /// </summary>
        public int updatepx(List<string> list)
        {
            return DbHelperSQL.ExecuteSqlTran(list);
        }
        /// <summary>
        /// Writes only 公式 for row id and returns the affected row count; all other columns stay as
        /// stored.
        /// </summary>
        public int updategs()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbzsglzd set ");
            // A null formula is written as a literal NULL; the @公式 parameter is still added,
            // holding DBNull.
            if (公式 != null)
            {
                strSql.Append("公式=@公式");
            }
            else
            {
                strSql.Append("公式=NULL");
            }
            strSql.Append(" where id=@id");
            SqlParameter[] parameters = {
					new SqlParameter("@公式", SqlDbType.VarChar,200),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = (object)公式 ?? DBNull.Value;
            parameters[1].Value = id;
            return DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        public void update(string id,string zd,string zdz) 
        {
            string fsql = "update Tbzsglzd set " + QuoteName(zd) + "=@zdz where id=@id";
            SqlParameter[] parameters = {
					new SqlParameter("@zdz", (object)zdz ?? DBNull.Value),
					new SqlParameter("@id", id)};
            DbHelperSQL.ExecuteSql(fsql, parameters);
        }

        /// <summary>
        /// Wraps a name in brackets and doubles every ], so "a]b" becomes "[a]]b]"; null becomes
        /// "[]".
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Clears sorting on every row at once: 排序 becomes NULL and 排序方式 becomes an empty string.
        /// </summary>
        public void updatepx()
        {

            DbHelperSQL.ExecuteSql("update Tbzsglzd set 排序=null,排序方式=''");

            
        }
        /// <summary>
        /// Sets the sort position and direction on every row whose 名称 equals zd.
        /// </summary>
        public void updatepx(string zd, string px, string pxfs)
        {
            // An empty px means "no sort position" and is stored as NULL. Any other px string goes
            // into an Int parameter and is converted when the command runs.
            if (px == "")
            {
                px = null;
            }
            SqlParameter[] parameters = {
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            parameters[0].Value = (object)px ?? DBNull.Value;
            parameters[1].Value = (object)pxfs ?? DBNull.Value;
            parameters[2].Value = (object)zd ?? DBNull.Value;
            DbHelperSQL.ExecuteSql("update Tbzsglzd set 排序=@排序,排序方式=@排序方式 where  名称=@名称", parameters);


        }
        /// <summary>
        /// Writes the same full row as Update but sends no DDL and returns nothing; use it when
        /// Tbzs columns must not change.
        /// </summary>
        public void Update2()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbzsglzd] set ");
            strSql.Append("名称=@名称,");
            strSql.Append("属性=@属性,");
            strSql.Append("类型=@类型,");
            strSql.Append("长度=@长度,");
            strSql.Append("顺序=@顺序,");
            strSql.Append("使用=@使用,");
            strSql.Append("表格窗口显示=@表格窗口显示,");
            strSql.Append("卡片窗口显示=@卡片窗口显示,");
            strSql.Append("修改=@修改,");
            strSql.Append("必填=@必填,");
            strSql.Append("指定年级使用=@指定年级使用,");
            strSql.Append("树形显示年级=@树形显示年级,");
            strSql.Append("排序=@排序,");
            strSql.Append("排序方式=@排序方式,");
            strSql.Append("公式=@公式");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@卡片窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@必填", SqlDbType.VarChar,50),
					new SqlParameter("@指定年级使用", SqlDbType.VarChar,50),
                     new SqlParameter("@树形显示年级", SqlDbType.VarChar,200),
                     new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
                	new SqlParameter("@公式", SqlDbType.VarChar,200),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 名称;
            parameters[1].Value = 属性;
            parameters[2].Value = 类型;
            parameters[3].Value = 长度;
            parameters[4].Value = 顺序;
            parameters[5].Value = 使用;
            parameters[6].Value = 表格窗口显示;
            parameters[7].Value = 卡片窗口显示;
            parameters[8].Value = 修改;
            parameters[9].Value = 必填;
            parameters[10].Value = 指定年级使用;
            parameters[11].Value = 树形显示年级;
            parameters[12].Value = 排序;
            parameters[13].Value = 排序方式;
            parameters[14].Value = 公式;
            parameters[15].Value = id;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {
            // Does the same load as the id constructor on an existing instance; when no row
            // matches, the values it already held stay in place.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,指定年级使用,树形显示年级,排序,排序方式,公式 ");
            strSql.Append(" FROM [Tbzsglzd] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = id;

            // Same DBNull handling as the constructor: NULL numbers stay unset and NULL strings
            // become "".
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
                if (ds.Tables[0].Rows[0]["属性"] != null)
                {
                    this.属性 = ds.Tables[0].Rows[0]["属性"].ToString();
                }
                if (ds.Tables[0].Rows[0]["类型"] != null)
                {
                    this.类型 = ds.Tables[0].Rows[0]["类型"].ToString();
                }
                if (ds.Tables[0].Rows[0]["长度"] != null && ds.Tables[0].Rows[0]["长度"].ToString() != "")
                {
                    this.长度 = int.Parse(ds.Tables[0].Rows[0]["长度"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"] != null && ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["使用"] != null)
                {
                    this.使用 = ds.Tables[0].Rows[0]["使用"].ToString();
                }
                if (ds.Tables[0].Rows[0]["表格窗口显示"] != null)
                {
                    this.表格窗口显示 = ds.Tables[0].Rows[0]["表格窗口显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["卡片窗口显示"] != null)
                {
                    this.卡片窗口显示 = ds.Tables[0].Rows[0]["卡片窗口显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["修改"] != null)
                {
                    this.修改 = ds.Tables[0].Rows[0]["修改"].ToString();
                }
                if (ds.Tables[0].Rows[0]["必填"] != null)
                {
                    this.必填 = ds.Tables[0].Rows[0]["必填"].ToString();
                }
                if (ds.Tables[0].Rows[0]["指定年级使用"] != null)
                {
                    this.指定年级使用 = ds.Tables[0].Rows[0]["指定年级使用"].ToString();
                }
                if (ds.Tables[0].Rows[0]["树形显示年级"] != null)
                {
                    this.树形显示年级 = ds.Tables[0].Rows[0]["树形显示年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["排序"] != null && ds.Tables[0].Rows[0]["排序"].ToString() != "")
                {
                    this.排序 = int.Parse(ds.Tables[0].Rows[0]["排序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["排序方式"] != null)
                {
                    this.排序方式 = ds.Tables[0].Rows[0]["排序方式"].ToString();
                }
                if (ds.Tables[0].Rows[0]["公式"] != null)
                {
                    this.公式 = ds.Tables[0].Rows[0]["公式"].ToString();
                }
            }
        }

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns all Tbzsglzd rows ordered by 顺序. strWhere is added as raw SQL after "where",
			// e.g. "id>3"; a blank string means no filter, and a null one throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM Tbzsglzd ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            strSql.Append(" order by 顺序 asc");
			return DbHelperSQL.Query(strSql.ToString());
		}
		   

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int getmaxid()
        {
            // Asks DbHelperSQL.GetMaxID about the display-order column 顺序, not the id column.
            return DbHelperSQL.GetMaxID("顺序", "Tbzsglzd");
        }
        public bool ColumnExists(string zdname)
        {
            // Checks for the column in table tbzs, which is the name the Delete overloads also
            // use.
            return DbHelperSQL.ColumnExists("tbzs", zdname);

        }
        /// <summary>
        /// Sets only the 修改 value of row id; the method returns true when at least one row changed,
        /// so a missing id gives false.
        /// </summary>
        public bool updatexggx(int id, string z)
        {
            string strsql = "update Tbzsglzd set 修改=@修改 where id=@id";
            SqlParameter[] parameters = {
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = (object)z ?? DBNull.Value;
            parameters[1].Value = id;
            int rows = DbHelperSQL.ExecuteSql(strsql, parameters);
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
        /// Removes the definition row by id and, when the Tbzs column zd exists, drops it in the
        /// same transaction; the row delete is queued first.
        /// </summary>
        public void Delete(int id,string zd)
        {
            string ttableName = "tbzs";
            List<string> versions1 = new List<string>();

            versions1.Add(string.Concat(@"delete from Tbzsglzd where id=", id));
            // The existence check runs before the transaction, so the drop is queued only if the
            // column was present at that moment.
            if (DbHelperSQL.ColumnExists(ttableName, zd))
            {
                versions1.Add(string.Concat(@"ALTER TABLE [", ttableName, @"] DROP COLUMN ", QuoteName(zd)));
            }
            DbHelperSQL.ExecuteSqlTran(versions1);
                
        }
        /// <summary>
        /// Does the same as the id overload but finds rows by 名称, so every row with that name is
        /// deleted.
        /// </summary>
        public void Delete(string filedname)
        {
            string ttableName = "tbzs";
            List<string> versions1 = new List<string>();

            // Single quotes in the name are doubled inside the literal, so O'x is matched as
            // 'O''x'.
            versions1.Add(string.Concat(@"delete from Tbzsglzd where 名称='", filedname == null ? null : filedname.Replace("'", "''"), "'"));
            if (DbHelperSQL.ColumnExists(ttableName, filedname))
            {
                versions1.Add(string.Concat(@"ALTER TABLE [", ttableName, @"] DROP COLUMN ", QuoteName(filedname)));
            }
            DbHelperSQL.ExecuteSqlTran(versions1);
        }
	}
}
