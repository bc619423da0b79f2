/*
 * Keeps one row of the Tbjsglzd table in memory as a set of properties and keeps that row in step
 * with a real column on another table. The int constructor or GetModel loads the row, and Add,
 * Update and Update2 write it back through parameterized commands sent to DbHelperSQL. Add,
 * Update, xfzd and both Delete overloads also build ALTER TABLE, sp_rename or delete statements
 * for the column named by 名称 or by an argument. Add, Update and the Delete overloads replace the
 * table name "教师" with "Tbjs". Those methods read 名称, 类型 and 长度 from the instance, so the
 * properties must be set or loaded before they are called.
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
	/// Tbjsglzd
	/// </summary>
	public class Tbjsglzd
	{


        
        /// <summary>
        /// Backing fields for the properties below, one per column of Tbjsglzd; the three int?
        /// fields stay null when the loaded column is NULL or empty, and every string field stays
        /// null until assigned.
        /// </summary>
        int _id;
        string _表名;
        string _名称;
        string _属性;
        string _类型;
        /// <summary>
        /// 长度 is also concatenated into varchar(...) by Add, Update and xfzd; a null value
        /// concatenates as an empty string, giving the text varchar() in the statement.
        /// </summary>
        int? _长度;
        int? _顺序;
        string _使用;
        string _表格窗口显示;
        string _卡片窗口显示;
        string _修改;
        string _必填;
        string _树形;
        int? _排序;
        string _排序方式;
        string _公式;


        /// <summary>
        /// Leaves every field at its default (id 0, strings and int? null), so callers set the
        /// properties before calling Add or Update2.
        /// </summary>
        public Tbjsglzd()
        {
        }


        #region 属性

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string 表名
        {
            set { _表名 = value; }
            get { return _表名; }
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
        public string 树形
        {
            set { _树形 = value; }
            get { return _树形; }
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
        #endregion

        #region 方法

        /// <summary>
        /// Doubles each ] so the value can sit inside a bracket-quoted identifier; for example a]b
        /// becomes a]]b and is written as [a]]b]. Null returns null, which string concatenation
        /// turns into nothing.
        /// </summary>
        private static string EscapeName(string s)
        {
            return s == null ? null : s.Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' string literal; for
        /// example a'b becomes a''b. Null returns null, which concatenates as nothing.
        /// </summary>
        private static string EscapeLiteral(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        public Tbjsglzd(int id)
        {
            // Loads the row whose id matches into the new instance, reading columns by name from
            // the first table of the returned DataSet.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,表名,名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,树形,排序,排序方式,公式 ");
            strSql.Append(" FROM [Tbjsglzd] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // When no row matches, every property keeps its default: id 0, strings null, int?
            // null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Int columns are checked for both a null reference and empty text; a database
                // NULL arrives as DBNull, whose ToString() is "", so the property stays unset
                // instead of reaching int.Parse.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                // String columns check only for a null reference, so a database NULL is stored as
                // "" rather than null.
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
        public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with the given id; DbHelperSQL.Exists turns the count into the bool
			// returned.
			strSql.Append("select count(1) from [Tbjsglzd]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(string tbname)
        {

            // Builds one insert of all fifteen non-id columns, followed by select @@IDENTITY in
            // the same batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbjsglzd] (");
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
            // The 表名 parameter takes the tbname argument, not the 表名 property, and is set before
            // the "教师" to "Tbjs" replacement. The inserted row therefore keeps "教师", while the
            // column statements below target Tbjs.
            parameters[0].Value = tbname;
            parameters[1].Value = 名称;
            parameters[2].Value = 属性;
            parameters[3].Value = 类型;
            parameters[4].Value = 长度;
            parameters[5].Value = 顺序;
            parameters[6].Value = 使用;
            parameters[7].Value = 表格窗口显示;
            // Unlike the VarChar parameters, @卡片窗口显示 is declared NChar of size 10.
            parameters[8].Value = 卡片窗口显示;
            parameters[9].Value = 修改;
            parameters[10].Value = 必填;
            parameters[11].Value = 树形;
            parameters[12].Value = 排序;
            parameters[13].Value = 排序方式;
            parameters[14].Value = 公式;

            if (tbname == "教师")
            {
                tbname = "Tbjs";
            }

            // The insert runs in its own call, outside the statement list that is later passed to
            // ExecuteSqlTran.
            Object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            List<string> sqllist = new List<string>();
            // An existing column of the same name is dropped before being re-added with the
            // current 类型. Its data is lost, and the drop is listed first so the add does not
            // collide with it.
            if (DbHelperSQL.ColumnExists(tbname, 名称))//如果已经存在此列
            {
                sqllist.Add("ALTER TABLE [" + EscapeName(tbname) + "] DROP COLUMN [" + EscapeName(名称) + "]");
            }
            // For example, 类型 "文本型" with 长度 20 on tbname "教师" gives: alter table [Tbjs] add [名称
            // value] varchar(20) null. A 类型 matching none of the four values adds nothing, leaving
            // only the drop or an empty list.
            if (类型 == "文本型" || 类型 == "选择型")
            {
                sqllist.Add("alter table [" + EscapeName(tbname) + "] add [" + EscapeName(名称) + "] varchar(" + 长度 + ") null");
            }
            if (类型 == "日期型")
            {
                sqllist.Add("alter table [" + EscapeName(tbname) + "] add [" + EscapeName(名称) + "] datetime null");
            }
            if (类型 == "数值型")
            {
                sqllist.Add("alter table [" + EscapeName(tbname) + "] add [" + EscapeName(名称) + "] int null");
            }
            // The result depends only on the number ExecuteSqlTran returns for the column batch;
            // the outcome of the insert above is not consulted.
            int rows = DbHelperSQL.ExecuteSqlTran(sqllist);
            if (rows == 0)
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
        public bool Update(string tbname, string zdname, string zdlx, string zdcd)
        {
            // The replacement affects only the column statements; the 表名 parameter below uses the
            // 表名 property.
            if (tbname == "教师")
            {
                tbname = "Tbjs";
            }

            // Overwrites all fifteen columns of the row with this id from the current properties.
            // The arguments zdname, zdlx and zdcd carry the column's previous name, type and
            // length, which are compared against the new 名称, 类型 and 长度.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbjsglzd] set ");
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
            parameters[0].Value = 表名;
            parameters[1].Value = 名称;
            parameters[2].Value = 属性;
            parameters[3].Value = 类型;
            parameters[4].Value = 长度;
            parameters[5].Value = 顺序;
            parameters[6].Value = 使用;
            parameters[7].Value = 表格窗口显示;
            parameters[8].Value = 卡片窗口显示;
            parameters[9].Value = 修改;
            parameters[10].Value = 必填;
            parameters[11].Value = 树形;
            parameters[12].Value = 排序;
            parameters[13].Value = 排序方式;
            parameters[14].Value = 公式;
            parameters[15].Value = id;
            // The metadata update runs by itself, before and outside the column batch built below.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);

            List<string> sqllist = new List<string>();
            //单据字段要改名
            if (名称 != zdname) //名称被更改
            {
                // sp_rename takes 'table.column' and the new name as string literals, so
                // EscapeLiteral is used here instead of EscapeName. For example, renaming A to B
                // on Tbjs produces: sp_rename 'Tbjs.A', 'B', 'COLUMN'.
                sqllist.Add("sp_rename '" + EscapeLiteral(tbname) + "." + EscapeLiteral(zdname) + "', '" + EscapeLiteral(名称) + "', 'COLUMN'");
            }
            // The rename is added to the list first, so the ALTER COLUMN statements that follow
            // can refer to the column by its new 名称.
            if (类型 == zdlx)//类型未被更改
            {
                if (类型 == "文本型" || 类型 == "选择型")
                {
                    // Convert.ToInt32 turns a null zdcd into 0 and throws FormatException on empty
                    // or non-numeric text. With 长度 50 and zdcd "20", the column is altered to
                    // varchar(50); a null 长度 never equals an int, so it also triggers the alter.
                    if (长度 != Convert.ToInt32(zdcd)) //长度被更改
                    {
                        sqllist.Add("alter table [" + EscapeName(tbname) + "] ALTER COLUMN  [" + EscapeName(名称) + "] varchar(" + 长度 + ") null");
                    }
                }
            }
            else//类型被更改
            {
                // When 类型 has changed, the column is altered to the new type; if the new 类型
                // matches none of the four values, no ALTER is added and only a rename, if any,
                // runs.
                if (类型 == "文本型" || 类型 == "选择型")
                {
                    sqllist.Add("alter table [" + EscapeName(tbname) + "] ALTER COLUMN  [" + EscapeName(名称) + "] varchar(" + 长度 + ") null");
                }
                if (类型 == "日期型")
                {
                    sqllist.Add("alter table [" + EscapeName(tbname) + "] ALTER COLUMN [" + EscapeName(名称) + "] datetime null");
                }
                if (类型 == "数值型")
                {
                    sqllist.Add("alter table [" + EscapeName(tbname) + "] ALTER COLUMN [" + EscapeName(名称) + "] int null");
                }
            }

            // true is returned whatever the two database calls report.
            DbHelperSQL.ExecuteSqlTran(sqllist);
            return true;
        }
        private void xfzd(string tbname)
        {
            // Unlike Add, an existing column is left in place and nothing runs; tbname is used as
            // given, without the "教师" replacement.
            List<string> sqllist = new List<string>();
            if (DbHelperSQL.ColumnExists(tbname, 名称))//如果已经存在此列
            {
                return;
            }
            if (类型 == "文本型" || 类型 == "选择型")
            {
                sqllist.Add("alter table [" + EscapeName(tbname) + "] add [" + EscapeName(名称) + "] varchar(" + 长度 + ") null");
            }
            if (类型 == "日期型")
            {
                sqllist.Add("alter table [" + EscapeName(tbname) + "] add [" + EscapeName(名称) + "] datetime null");
            }
            if (类型 == "数值型")
            {
                sqllist.Add("alter table [" + EscapeName(tbname) + "] add [" + EscapeName(名称) + "] int null");
            }

            DbHelperSQL.ExecuteSqlTran(sqllist);
        }

        public int updatepx(List<string> list)
        {
            // Runs the caller's statements as one ExecuteSqlTran batch and passes back its return
            // value.
            return DbHelperSQL.ExecuteSqlTran(list);
        }

        public int updategs()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbjsglzd set ");
            // A null 公式 is written as the literal null. The parameter is still declared and given
            // DBNull, so the parameter list is the same in both branches.
            if (公式 != null)
            {
                strSql.Append("公式=@公式");
            }
            else
            {
                strSql.Append("公式=null");
            }
            // The int id is appended as text, so the statement targets the row this instance
            // holds.
            strSql.Append(" where id=" + this.id);
            SqlParameter[] parameters = {
					new SqlParameter("@公式", SqlDbType.VarChar)};
            parameters[0].Value = (object)公式 ?? DBNull.Value;
            return DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        public void update(string id, string zd, string zdz)
        {
            // Sets the single column named by zd, bracket-quoted through EscapeName, on the row
            // with the given id. The value and the id are both sent as VarChar, and a null zdz
            // becomes DBNull.
            string sql = "update Tbjsglzd set [" + EscapeName(zd) + "]=@zdz where id=@id";
            SqlParameter[] parameters = {
					new SqlParameter("@zdz", SqlDbType.VarChar),
					new SqlParameter("@id", SqlDbType.VarChar)};
            parameters[0].Value = (object)zdz ?? DBNull.Value;
            parameters[1].Value = id;
            DbHelperSQL.ExecuteSql(sql, parameters);
        }
        public void updatepx()
        {
            // Clears 排序 to NULL and sets 排序方式 to '' on every row of Tbjsglzd, across all 表名
            // values.
            string sql = "update Tbjsglzd set 排序=null,排序方式=''";
            DbHelperSQL.ExecuteSql(sql);
        }

        public void updatepx(string tbname, string zd, string px, string pxfs)
        {
            // An empty px becomes null and so DBNull. Any other px is handed as a string to the
            // Int parameter and converted when the command runs; for example "3" is stored as 3.
            if (px == "")
            {
                px = null;
            }
            string sql = "update Tbjsglzd set 排序=@排序,排序方式=@排序方式" + " where 表名=@表名 and 名称=@名称";
            SqlParameter[] parameters = {
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@表名", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            parameters[0].Value = (object)px ?? DBNull.Value;
            // Null pxfs, tbname and zd are sent as empty strings. A null tbname or zd then matches
            // only rows whose 表名 or 名称 is ''.
            parameters[1].Value = pxfs ?? "";
            parameters[2].Value = tbname ?? "";
            parameters[3].Value = zd ?? "";
            DbHelperSQL.ExecuteSql(sql, parameters);
        }



        /// <summary>
        /// 自己的ID字段
        /// </summary>
        public void Update2()
        {
            // Same UPDATE as Update, but it writes only the metadata row and builds no column
            // statements.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbjsglzd] set ");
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
            parameters[0].Value = 表名;
            parameters[1].Value = 名称;
            parameters[2].Value = 属性;
            parameters[3].Value = 类型;
            parameters[4].Value = 长度;
            parameters[5].Value = 顺序;
            parameters[6].Value = 使用;
            parameters[7].Value = 表格窗口显示;
            parameters[8].Value = 卡片窗口显示;
            parameters[9].Value = 修改;
            parameters[10].Value = 必填;
            parameters[11].Value = 树形;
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
            // Repeats the constructor's load into an existing instance. When no row matches, the
            // properties keep whatever values they already had rather than being reset.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,表名,名称,属性,类型,长度,顺序,使用,表格窗口显示,卡片窗口显示,修改,必填,树形,排序,排序方式,公式 ");
            strSql.Append(" FROM [Tbjsglzd] ");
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            // strWhere is appended as given after "where". A whitespace-only value returns every
            // row, and a null value throws at Trim(). Rows are ordered by 顺序.
            strSql.Append("select * ");
            strSql.Append(" FROM Tbjsglzd ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }

        
        public int getmaxid(string tbname)
        {
            // The tbname argument is not passed on; the value comes from DbHelperSQL.GetMaxID over
            // 顺序 across all rows of Tbjsglzd.
            return DbHelperSQL.GetMaxID("顺序", "Tbjsglzd");
        }

        public Boolean ColumnExists(string zdname, string tbname)
        {
            // Takes the column name first and the table second, but passes them to
            // DbHelperSQL.ColumnExists in the opposite order (table, then column).
            return DbHelperSQL.ColumnExists(tbname, zdname);

        }

        public Boolean updatexggx(int id, String z)
        {
            // The int id is appended as text. A null z is stored as "", and true is returned only
            // when at least one row is affected, that is, when the id exists.
            String sql = "update Tbjsglzd set 修改=@修改 where id=" + id;
            SqlParameter[] parameters = {
					new SqlParameter("@修改", SqlDbType.VarChar,50)};
            parameters[0].Value = z ?? "";
            int Rows = DbHelperSQL.ExecuteSql(sql, parameters);
            if (Rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void Delete(string tbname, int id, string zd)
        {
            // The replacement happens before both statements. The delete matches by id, so the 表名
            // value stored in the row does not matter here.
            if (tbname == "教师")
            {
                tbname = "Tbjs";
            }

            // The metadata delete and the column drop go into one list and run in a single
            // ExecuteSqlTran call. The drop is added only when ColumnExists finds the column on
            // the replaced table name.
            List<string> sqllist = new List<string>();
            sqllist.Add("delete from Tbjsglzd where id=" + id);
            if (DbHelperSQL.ColumnExists(tbname, zd))
            {
                sqllist.Add("ALTER TABLE [" + EscapeName(tbname) + "] DROP COLUMN [" + EscapeName(zd) + "]");
            }
            DbHelperSQL.ExecuteSqlTran(sqllist);
        }

        public void Delete(string tbname, string filedname)
        {
            List<string> sqllist = new List<string>();
            // The delete matches the stored 表名 using tbname before the "教师" replacement below, so
            // rows saved by Add under "教师" still match. The drop uses the replaced name Tbjs.
            sqllist.Add("delete from Tbjsglzd where 表名='" + EscapeLiteral(tbname) + "' and 名称='" + EscapeLiteral(filedname) + "'");
            if (tbname == "教师")
            {
                tbname = "Tbjs";
            }
            // The column is dropped only when it exists. Otherwise the batch holds just the
            // metadata delete.
            if (DbHelperSQL.ColumnExists(tbname, filedname))
            {
                sqllist.Add("ALTER TABLE [" + EscapeName(tbname) + "] DROP COLUMN [" + EscapeName(filedname) + "]");
            }
            DbHelperSQL.ExecuteSqlTran(sqllist);

        }



        #endregion  成员方法
    }
}
