/*
 * Keeps a dictionary of field definitions in the Tbxjglzd table and applies matching schema
 * changes to the data tables those definitions describe. An instance holds one dictionary row in
 * its backing fields. The int constructor or GetModel fills those fields from the database,
 * callers set properties, and Add, Update or Update2 write them back. Add, Update and both Delete
 * overloads also build ALTER TABLE or sp_rename statements and run them as a list through
 * DbHelperSQL.ExecuteSqlTran, first mapping the table name 学籍 to Tbxj. The other methods run
 * single-purpose updates on the sort, formula and 修改 columns, and QuoteName and LiteralValue
 * prepare identifiers and values for that SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
    /// <summary>
    /// 学籍管理字典
    /// </summary>
    public class Tbxjglzd
    {
        /// <summary>
        /// Leaves every field at its default (id 0, strings and nullable ints null), so the caller
        /// must set properties before calling Add.
        /// </summary>
        public Tbxjglzd()
        { }

        #region Model
        /// <summary>
        /// Each backing field mirrors the column of the same name in Tbxjglzd. Add, Update and
        /// Update2 read these fields directly rather than going through the properties.
        /// </summary>
        private int _id;
        private string _表名;
        private string _名称;
        private string _属性;
        /// <summary>
        /// The schema-changing methods recognise 文本型 and 选择型 (varchar), 日期型 (datetime) and 数值型
        /// (int). Any other value gets no ADD or ALTER COLUMN statement.
        /// </summary>
        private string _类型;
        /// <summary>
        /// Used as the varchar length when 类型 is 文本型 or 选择型; for example 20 produces varchar(20).
        /// </summary>
        private int? _长度;
        private int? _顺序;
        private string _使用;
        private string _表格窗口显示;
        private string _卡片窗口显示;
        private string _修改;
        private string _必填;
        private string _树形;
        private int? _排序;
        private string _排序方式;
        private string _公式;
        /// <summary>
        /// 主键
        /// </summary>
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 表名
        /// </summary>
        public string 表名
        {
            set { _表名 = value; }
            get { return _表名; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public string 属性
        {
            set { _属性 = value; }
            get { return _属性; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string 类型
        {
            set { _类型 = value; }
            get { return _类型; }
        }
        /// <summary>
        /// 长度
        /// </summary>
        public int? 长度
        {
            set { _长度 = value; }
            get { return _长度; }
        }
        /// <summary>
        /// 顺序
        /// </summary>
        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }
        /// <summary>
        /// 使用
        /// </summary>
        public string 使用
        {
            set { _使用 = value; }
            get { return _使用; }
        }
        /// <summary>
        /// 表格窗口显示
        /// </summary>
        public string 表格窗口显示
        {
            set { _表格窗口显示 = value; }
            get { return _表格窗口显示; }
        }
        /// <summary>
        /// 卡片窗口显示
        /// </summary>
        public string 卡片窗口显示
        {
            set { _卡片窗口显示 = value; }
            get { return _卡片窗口显示; }
        }
        /// <summary>
        /// 修改
        /// </summary>
        public string 修改
        {
            set { _修改 = value; }
            get { return _修改; }
        }
        /// <summary>
        /// 必填
        /// </summary>
        public string 必填
        {
            set { _必填 = value; }
            get { return _必填; }
        }
        /// <summary>
        /// 树形
        /// </summary>
        public string 树形
        {
            set { _树形 = value; }
            get { return _树形; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int? 排序
        {
            set { _排序 = value; }
            get { return _排序; }
        }
        /// <summary>
        /// 排序方式
        /// </summary>
        public string 排序方式
        {
            set { _排序方式 = value; }
            get { return _排序方式; }
        }
        /// <summary>
        /// 公式
        /// </summary>
        public string 公式
        {
            set { _公式 = value; }
            get { return _公式; }
        }
        #endregion Model

        #region 重写方法
        /// <summary>
        /// 重载方法
        /// </summary>
        /// <param name="id">学籍字典表</param>
        public Tbxjglzd(int id)
        {
            // Loads the dictionary row with this id through the properties. If no row matches, the
            // object keeps its defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,表名,名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,树形,排序,排序方式,公式 ");
            strSql.Append(" FROM [Tbxjglzd] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A DataRow indexer returns DBNull.Value rather than null for a NULL column, and
                // DBNull.Value.ToString() is empty. The empty-string check is therefore what keeps
                // int.Parse away from NULL values.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                // A NULL string column passes this test and is stored as "", not null.
                if (ds.Tables[0].Rows[0]["表名"] != null)
                {
                    this.表名 = ds.Tables[0].Rows[0]["表名"].ToString();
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
                if (ds.Tables[0].Rows[0]["树形"] != null)
                {
                    this.树形 = ds.Tables[0].Rows[0]["树形"].ToString();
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
        /// <param name="id">学籍字典表</param>
        public bool Exists(int id)
        {
            // Counts the rows with this id; the true/false result comes from DbHelperSQL.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [Tbxjglzd]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="tbname">表名</param>
        public bool Add(string tbname)
        {
            // Inserts the dictionary row first, then changes the schema of the target table. The
            // new column is given the name in 名称 and the type in 类型.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbxjglzd] (");
            strSql.Append("表名,名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,树形,排序,排序方式,公式)");
            strSql.Append(" values (");
            strSql.Append("@表名,@名称,@属性,@类型,@长度,@顺序,@使用,@表格窗口显示,@卡片窗口显示,@修改,@必填,@树形,@排序,@排序方式,@公式)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@表名", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@卡片窗口显示", SqlDbType.NChar,10),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@必填", SqlDbType.VarChar,50),
					new SqlParameter("@树形", SqlDbType.VarChar,10),
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@公式", SqlDbType.VarChar,200)};
            // The raw tbname argument is stored as 表名, before the 学籍→Tbxj mapping below. Rows
            // therefore keep 学籍, which is why Delete(string,string) matches on the unmapped name.
            parameters[0].Value = tbname;
            parameters[1].Value = this._名称;
            parameters[2].Value = this._属性;
            parameters[3].Value = this._类型;
            parameters[4].Value = this._长度;
            parameters[5].Value = this._顺序;
            parameters[6].Value = this._使用;
            parameters[7].Value = this._表格窗口显示;
            parameters[8].Value = this._卡片窗口显示;
            parameters[9].Value = this._修改;
            parameters[10].Value = this._必填;
            parameters[11].Value = this._树形;
            parameters[12].Value = this._排序;
            parameters[13].Value = this._排序方式;
            parameters[14].Value = this._公式;
            // From here on, tbname is the physical table that ALTER TABLE acts on, not the value
            // stored in the dictionary.
            if (tbname == "学籍")
            {
                tbname = "Tbxj";
            }
            // The insert runs on its own here, ahead of and outside the ExecuteSqlTran call below.
            // The identity value selected by the batch is not assigned to _id.
            DbHelperSQL.GetSingle(strSql.ToString(), parameters); 
            List<string> list = new List<string>();

            // An existing column with this name is dropped before being re-added. The list order
            // matters, because the ADD that follows would otherwise collide with the existing
            // column.
            if (DbHelperSQL.ColumnExists(tbname, this._名称))
            {
                list.Add("ALTER TABLE " + QuoteName(tbname) + " DROP COLUMN " + QuoteName(this._名称));
            }

            // Only one of these three branches can match. If 类型 is anything else, the list holds
            // at most the DROP, and the column is removed without being recreated.
            if (this._类型 == "文本型" || this._类型 == "选择型")
            {
                // _长度 is concatenated into the text as it stands; with 长度 = 50 this yields
                // "varchar(50) null".
                list.Add("alter table " + QuoteName(tbname) + " add " + QuoteName(this._名称) + " varchar(" + this._长度 + ") null");
            }

            if (this._类型 == "日期型")
            {
                list.Add("alter table " + QuoteName(tbname) + " add " + QuoteName(this._名称) + " datetime null");
            }

            if (this._类型 == "数值型")
            {
                list.Add("alter table " + QuoteName(tbname) + " add " + QuoteName(this._名称) + " int null");
            }
            // Whatever ExecuteSqlTran returns is reduced to a bool: 0 gives false, any other value
            // gives true.
            int i = DbHelperSQL.ExecuteSqlTran(list);
            if (i == 0)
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
        /// <param name="tbname">表名</param>
        /// <param name="zdname">字段名称</param>
        /// <param name="zdlx">字段类型</param>
        /// <param name="zdcd">字段长度</param>
        public bool Update(string tbname, string zdname, string zdlx, string zdcd)
        {
            // Maps the display name to the physical table before any statement is built. Unlike
            // Add, the 表名 column written below comes from _表名, not from tbname.
            if (tbname == "学籍")
            {
                tbname = "Tbxj";
            }
            // Rewrites every column of the row with this._id from the current fields. zdname, zdlx
            // and zdcd describe the column as it was before the edit.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbxjglzd] set ");
            strSql.Append("表名=@表名,");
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
            strSql.Append("树形=@树形,");
            strSql.Append("排序=@排序,");
            strSql.Append("排序方式=@排序方式,");
            strSql.Append("公式=@公式");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@表名", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@卡片窗口显示", SqlDbType.NChar,10),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@必填", SqlDbType.VarChar,50),
					new SqlParameter("@树形", SqlDbType.VarChar,10),
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@公式", SqlDbType.VarChar,200),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = this._表名;
            parameters[1].Value = this._名称;
            parameters[2].Value = this._属性;
            parameters[3].Value = this._类型;
            parameters[4].Value = this._长度;
            parameters[5].Value = this._顺序;
            parameters[6].Value = this._使用;
            parameters[7].Value = this._表格窗口显示;
            parameters[8].Value = this._卡片窗口显示;
            parameters[9].Value = this._修改;
            parameters[10].Value = this._必填;
            parameters[11].Value = this._树形;
            parameters[12].Value = this._排序;
            parameters[13].Value = this._排序方式;
            parameters[14].Value = this._公式;
            parameters[15].Value = this._id;
            // The dictionary row is updated on its own, before the schema statements in the list
            // are built and run.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            List<string> list = new List<string>();

            // sp_rename takes its names as string literals, so single quotes are doubled. For
            // example, table Tbxj with old name a'b becomes 'Tbxj.a''b'.
            if (this._名称 != zdname)//修改字段名
            {
                list.Add("sp_rename '" + (tbname + "." + zdname).Replace("'", "''") + "', '" + (this._名称 ?? "").Replace("'", "''") + "', 'COLUMN'");
            }
            // The rename is queued ahead of any ALTER COLUMN. The ALTER statements refer to the
            // new name in _名称, which exists only after the rename has run.
            if (this._类型 != zdlx)
            {
                // A change of type to 文本型/选择型, 日期型 or 数值型 re-declares the column as varchar(长度),
                // datetime or int, all nullable. Other types queue nothing.
                if (this._类型 == "文本型" || this._类型 == "选择型")
                {
                    list.Add("alter table " + QuoteName(tbname) + " ALTER COLUMN  " + QuoteName(this._名称) + " varchar(" + this._长度 + ") null");
                }

                if (this._类型 == "日期型")
                {
                    list.Add("alter table " + QuoteName(tbname) + " ALTER COLUMN " + QuoteName(this._名称) + " datetime null");
                }

                if (this._类型 == "数值型")
                {
                    list.Add("alter table " + QuoteName(tbname) + " ALTER COLUMN " + QuoteName(this._名称) + " int null");
                }
            }
            else if(this._长度!= Convert.ToInt32(zdcd))//修改字长
            {
                if (this._类型 == "文本型" || this._类型 == "选择型")
                {
                    list.Add("alter table " + QuoteName(tbname) + " ALTER COLUMN  " + QuoteName(this._名称) + " varchar(" + this._长度 + ") null");
                }
            }

            // Runs even when the list is empty. The method returns true whatever either call
            // returned.
            DbHelperSQL.ExecuteSqlTran(list);
            return true;
        }
        /// <summary>
        /// 修改给排序
        /// </summary>
        public int updatepx(List<string> list)
        {
            // Runs the caller-built statements as one DbHelperSQL.ExecuteSqlTran call and passes
            // its result straight back.
            int i = DbHelperSQL.ExecuteSqlTran(list);
            return i;
        }
        /// <summary>
        /// 更新公式
        /// </summary>
        public int updategs()
        {
            // Writes only the 公式 column of the row with this._id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbxjglzd set ");
            // A null formula becomes the SQL literal null. The parameter is still added, set to
            // DBNull.Value, even though the text does not reference it.
            if (this._公式 != null)
            {
                strSql.Append("公式=@公式");
            }
            else
            {
                strSql.Append("公式=null");
            }
            // _id is an int, so appending it directly puts only digits into the statement.
            strSql.Append(" where id=" + this._id.ToString());
            SqlParameter[] parameters = {
					new SqlParameter("@公式", SqlDbType.VarChar,200)};
            parameters[0].Value = this._公式 == null ? (object)DBNull.Value : this._公式;
            int i = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return i;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void update(string id,string zd,string zdz)
        {
            // Sets a single column named by zd on one row. The name is bracket-quoted by
            // QuoteName, and the value goes through LiteralValue so it can arrive written like a
            // SQL literal.
            string sql = "update tbxjglzd set " + QuoteName(zd) + "=@zdz where id=@id";
            SqlParameter[] parameters = {
					new SqlParameter("@zdz", LiteralValue(zdz)),
					new SqlParameter("@id", SqlDbType.Int,4)};
            // id is a string placed in an Int parameter; it is converted to an int when the
            // command executes.
            parameters[1].Value = id;
            int i = DbHelperSQL.ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void updatepx()
        {
            // Clears the sort settings on every row of Tbxjglzd: 排序 becomes NULL and 排序方式 becomes
            // empty.
            DbHelperSQL.ExecuteSql("update tbxjglzd set 排序=null,排序方式=''");
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void updatepx(string tbname,string zd,string px,string pxfs)
        {
            // An empty sort position is treated the same as none and is written as NULL.
            if (px == "")
            {
                px = null ;
            }
            SqlParameter[] parameters = {
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@表名", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            // A non-empty px stays a string in an Int parameter, so "3" is converted to 3 at
            // execution time.
            parameters[0].Value = px == null ? (object)DBNull.Value : px;
            parameters[1].Value = pxfs ?? "";
            parameters[2].Value = tbname ?? "";
            parameters[3].Value = zd ?? "";
            // Matches rows by table and field name rather than by id, so every row with that 表名/名称
            // pair is updated.
            DbHelperSQL.ExecuteSql("update tbxjglzd set 排序=@排序,排序方式=@排序方式 where 表名=@表名 and 名称=@名称", parameters);
        }
        /// <summary>
        /// 修改表单记录
        /// </summary>
        /// <returns></returns>
        public void Update2()
        {
            // Performs the same full-row update as the first statement in Update, but queues no
            // rename or ALTER COLUMN, so it changes only the dictionary.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbxjglzd] set ");
            strSql.Append("表名=@表名,");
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
            strSql.Append("树形=@树形,");
            strSql.Append("排序=@排序,");
            strSql.Append("排序方式=@排序方式,");
            strSql.Append("公式=@公式");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@表名", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@卡片窗口显示", SqlDbType.NChar,10),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@必填", SqlDbType.VarChar,50),
					new SqlParameter("@树形", SqlDbType.VarChar,10),
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@公式", SqlDbType.VarChar,200),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = this._表名;
            parameters[1].Value = this._名称;
            parameters[2].Value = this._属性;
            parameters[3].Value = this._类型;
            parameters[4].Value = this._长度;
            parameters[5].Value = this._顺序;
            parameters[6].Value = this._使用;
            parameters[7].Value = this._表格窗口显示;
            parameters[8].Value = this._卡片窗口显示;
            parameters[9].Value = this._修改;
            parameters[10].Value = this._必填;
            parameters[11].Value = this._树形;
            parameters[12].Value = this._排序;
            parameters[13].Value = this._排序方式;
            parameters[14].Value = this._公式;
            parameters[15].Value = this._id;
            // The affected-row count is not returned.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {
            // Loads the same columns as the int constructor but writes the backing fields
            // directly. id still goes through its property.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,表名,名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,树形,排序,排序方式,公式 ");
            strSql.Append(" FROM [Tbxjglzd] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // If no row matches, or a numeric column is NULL, the fields keep whatever values they
            // held before this call; nothing is reset.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["表名"] != null)
                {
                    this._表名 = ds.Tables[0].Rows[0]["表名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["名称"] != null)
                {
                    this._名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["属性"] != null)
                {
                    this._属性 = ds.Tables[0].Rows[0]["属性"].ToString();
                }
                if (ds.Tables[0].Rows[0]["类型"] != null)
                {
                    this._类型 = ds.Tables[0].Rows[0]["类型"].ToString();
                }
                if (ds.Tables[0].Rows[0]["长度"] != null && ds.Tables[0].Rows[0]["长度"].ToString() != "")
                {
                    this._长度 = int.Parse(ds.Tables[0].Rows[0]["长度"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"] != null && ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this._顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["使用"] != null)
                {
                    this._使用 = ds.Tables[0].Rows[0]["使用"].ToString();
                }
                if (ds.Tables[0].Rows[0]["表格窗口显示"] != null)
                {
                    this._表格窗口显示 = ds.Tables[0].Rows[0]["表格窗口显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["卡片窗口显示"] != null)
                {
                    this._卡片窗口显示 = ds.Tables[0].Rows[0]["卡片窗口显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["修改"] != null)
                {
                    this._修改 = ds.Tables[0].Rows[0]["修改"].ToString();
                }
                if (ds.Tables[0].Rows[0]["必填"] != null)
                {
                    this._必填 = ds.Tables[0].Rows[0]["必填"].ToString();
                }
                if (ds.Tables[0].Rows[0]["树形"] != null)
                {
                    this._树形 = ds.Tables[0].Rows[0]["树形"].ToString();
                }
                if (ds.Tables[0].Rows[0]["排序"] != null && ds.Tables[0].Rows[0]["排序"].ToString() != "")
                {
                    this._排序 = int.Parse(ds.Tables[0].Rows[0]["排序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["排序方式"] != null)
                {
                    this._排序方式 = ds.Tables[0].Rows[0]["排序方式"].ToString();
                }
                if (ds.Tables[0].Rows[0]["公式"] != null)
                {
                    this._公式 = ds.Tables[0].Rows[0]["公式"].ToString();
                }
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns every dictionary column, ordered by 顺序 ascending. strWhere is appended
            // verbatim after "where".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM Tbxjglzd ");
            // An empty or whitespace-only filter returns every row. A null strWhere throws here,
            // because Trim is called on it.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 得到最新id
        /// </summary>
        public int getmaxid(string tbname)
        {
            // Always queries the 顺序 column of Tbxjglzd, whatever tbname is; the argument is not
            // read. The result is whatever DbHelperSQL.GetMaxID returns.
            return DbHelperSQL.GetMaxID("顺序", "Tbxjglzd");
        }
        /// <summary>
        /// 查询字段是否存在
        /// </summary>
        public bool ColumnExists(string zdname,string tbname)
        {
            // This method takes the field name first, but the helper takes the table first, so the
            // arguments are swapped when passed on.
            return DbHelperSQL.ColumnExists(tbname, zdname);
        }
        /// <summary>
        /// 修改更新项
        /// </summary>
        public bool updatexggx(int id,string z)
        {
            // id is an int, so only digits are concatenated. A null z is stored as an empty
            // string.
            string sql = "update Tbxjglzd set 修改=@修改 where id=" + id;
            SqlParameter[] parameters = {
					new SqlParameter("@修改", SqlDbType.VarChar,50)};
            parameters[0].Value = z ?? "";
            int a = DbHelperSQL.ExecuteSql(sql, parameters);
            // Returns true when at least one row was updated, and false when no row had this id.
            if (a > 0)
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
        public void Delete(string tbname,int id,string zd)
        {
            // The dictionary row is found by id, but the physical table needs the mapped name.
            if (tbname == "学籍")
            {
                tbname = "Tbxj";
            }
            List<string> list = new List<string>();

            list.Add("delete from Tbxjglzd where id=" + id);
            // The existence check runs before the transaction. The DROP is queued only when the
            // column is there, so a missing column still lets the dictionary row be deleted.
            if (DbHelperSQL.ColumnExists(tbname, zd))
            {
                list.Add("ALTER TABLE " + QuoteName(tbname) + " DROP COLUMN " + QuoteName(zd));
            }
            // Both statements go to ExecuteSqlTran as one list, with the delete first.
            DbHelperSQL.ExecuteSqlTran(list);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string tbname,string filedname)
        {
            List<string> list = new List<string>();
            // Keeps the unmapped name because dictionary rows store 学籍 as passed to Add, while
            // ALTER TABLE needs the physical name Tbxj.
            string zdtb = tbname;
            if (tbname == "学籍")
            {
                tbname = "Tbxj";
            }
            // Built as literal text with single quotes doubled, so a name like a'b matches 名称 =
            // 'a''b'. Every row with that table and field name is removed.
            list.Add("delete from Tbxjglzd where 表名='" + (zdtb ?? "").Replace("'", "''") + "' and 名称='" + (filedname ?? "").Replace("'", "''") + "'");
            if (DbHelperSQL.ColumnExists(tbname,filedname))
            {
                list.Add("ALTER TABLE " + QuoteName(tbname) + " DROP COLUMN " + QuoteName(filedname));
            }
            DbHelperSQL.ExecuteSqlTran(list);
        }

        private static string QuoteName(string name)
        {
            // Wraps a name in brackets and doubles any closing bracket: a]b becomes [a]]b], and
            // null becomes [].
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        private static object LiteralValue(string literal)
        {
            // Turns a SQL-style literal into a parameter value. Examples: empty, whitespace or any
            // casing of null gives DBNull.Value; N'abc' gives abc; 'it''s' gives it's; 42 gives
            // the string 42.
            string text = (literal ?? "").Trim();
            if (text.Length == 0 || string.Equals(text, "null", StringComparison.OrdinalIgnoreCase))
            {
                return DBNull.Value;
            }
            if (text.StartsWith("N'", StringComparison.OrdinalIgnoreCase))
            {
                // Removes only the leading N, leaving 'abc' for the quote check that follows.
                text = text.Substring(1);
            }
            // A lone ' has length 1 and fails this test, so it is returned unchanged.
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'')
            {
                return text.Substring(1, text.Length - 2).Replace("''", "'");
            }
            return text;
        }
        #endregion  重写方法
    }
}
