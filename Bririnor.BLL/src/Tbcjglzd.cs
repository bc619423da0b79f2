/*
 * Keeps rows of table Tbcjglzd, each describing one column of table tbcj, and keeps the physical
 * columns of tbcj in step with those rows. An instance holds one row in its fields. The id
 * constructor or GetModel fills the fields, and Add, Update and Update2 write them back. Add and
 * Update write the Tbcjglzd row first, then build a list of DDL statements that
 * DbHelperSQL.ExecuteSqlTran runs as one batch. 类型 picks the SQL type: "文本型" and "选择型" become
 * varchar(长度), "日期型" becomes datetime and "数值型" becomes int. The Delete overloads remove the row
 * and drop the matching tbcj column together, and the updatepx overloads set or clear 排序 and 排序方式.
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
	/// 业务逻辑类Tbcjglzd 的摘要说明。
	/// </summary>
	public class Tbcjglzd
	{
        #region 属性
        private int _id;
        /// <summary>
        /// Both a value stored in the row and the column name in tbcj, so Add, Update and
        /// Delete(string) use it as a tbcj identifier through QuoteName.
        /// </summary>
        private string _名称;
        private string _属性;
        /// <summary>
        /// Chooses the SQL type in Add and Update; a value outside the four handled strings
        /// produces no add or alter statement for the column.
        /// </summary>
        private string _类型;
        /// <summary>
        /// Spliced as text into the varchar length for the text and choice types, e.g. 20 gives
        /// "varchar(20)".
        /// </summary>
        private int? _长度;
        private int? _顺序;
        private string _使用;
        private string _显示;
        private string _修改;
        private string _显示总分后;
        /// <summary>
        /// Changed in bulk by the updatepx overloads as well as by the full row updates.
        /// </summary>
        private int? _排序;
        private string _排序方式;
        #endregion 属性
		/// <summary>
		/// Leaves every field at its default (id 0, strings and nullable ints null); callers set
		/// the properties before calling Add.
		/// </summary>
		public Tbcjglzd()
		{}
        #region 对象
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
        public string 显示
        {
            set { _显示 = value; }
            get { return _显示; }
        }
        public string 修改
        {
            set { _修改 = value; }
            get { return _修改; }
        }
        public string 显示总分后
        {
            set { _显示总分后 = value; }
            get { return _显示总分后; }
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
        #endregion


        #region 构造函数
        /// <summary>
        ///根据指定的ID查找一条记录
        /// </summary>
        /// <param name="id">要查找的ID</param>
        public Tbcjglzd(int id)
        {
            // Loads one row by id; if no row matches, the fields keep their defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,属性,类型,长度,顺序,使用,显示,修改,显示总分后,排序,排序方式 ");
            strSql.Append(" FROM [Tbcjglzd] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters ={
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A SQL NULL arrives as DBNull.Value, not null, so every "!= null" test passes and
                // DBNull.ToString() gives "". A NULL string column therefore becomes "" rather
                // than null. For int columns the extra "" test skips int.Parse, so a NULL 长度
                // leaves the property null.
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
                if (ds.Tables[0].Rows[0]["显示"] != null)
                {
                    this.显示 = ds.Tables[0].Rows[0]["显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["修改"] != null)
                {
                    this.修改 = ds.Tables[0].Rows[0]["修改"].ToString();
                }
                if (ds.Tables[0].Rows[0]["显示总分后"] != null)
                {
                    this.显示总分后 = ds.Tables[0].Rows[0]["显示总分后"].ToString();
                }
                if (ds.Tables[0].Rows[0]["排序"] != null && ds.Tables[0].Rows[0]["排序"].ToString() != "")
                {
                    this.排序 = int.Parse(ds.Tables[0].Rows[0]["排序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["排序方式"] != null)
                {
                    this.排序方式 = ds.Tables[0].Rows[0]["排序方式"].ToString();
                }
            }
        }
        #endregion

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            // count(1) makes one scalar available to DbHelperSQL.Exists; the id is bound as a
            // parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [Tbcjglzd]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters ={
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add()
        {
            // tbcj is the table whose columns mirror the Tbcjglzd rows.
            string tablename = "tbcj";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbcjglzd] (");
            strSql.Append("名称,属性,类型,长度,顺序,使用,显示,修改,显示总分后,排序,排序方式)");
            strSql.Append(" values (");
            strSql.Append("@名称,@属性,@类型,@长度,@顺序,@使用,@显示,@修改,@显示总分后,@排序,@排序方式)");
            // The insert is followed by select @@IDENTITY, but the value GetSingle returns is not
            // kept, so this.id is unchanged after Add.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters ={
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@显示", SqlDbType.VarChar,50),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
                    new SqlParameter("@显示总分后", SqlDbType.VarChar,50),
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10)};
            parameters[0].Value = this.名称;
            parameters[1].Value = this.属性;
            parameters[2].Value = this.类型;
            parameters[3].Value = this.长度;
            parameters[4].Value = this.顺序;
            parameters[5].Value = this.使用;
            parameters[6].Value = this.显示;
            parameters[7].Value = this.修改;
            parameters[8].Value = this.显示总分后;
            parameters[9].Value = this.排序;
            parameters[10].Value = this.排序方式;

            // The row insert is its own call, made before the column batch, so it does not depend
            // on that batch's outcome.
            DbHelperSQL.GetSingle(strSql.ToString(), parameters);

            //按字段类型在成绩表中建立对应的列
            List<string> list = new List<string>();
            // An existing column with the same name is dropped first, so its data is lost. The
            // drop is first in the list so the following add does not clash with the old column.
            if (DbHelperSQL.ColumnExists(tablename, this.名称))
            {
                list.Add("ALTER TABLE [" + tablename + "] DROP COLUMN " + QuoteName(this.名称));
            }
            // Example: 名称 "abc", 类型 "文本型", 长度 20 gives "alter table [tbcj] add [abc] varchar(20)
            // null".
            if (this.类型 == "文本型" || this.类型 == "选择型")
            {
                list.Add("alter table [" + tablename + "] add " + QuoteName(this.名称) + " varchar(" + this.长度 + ") null");
            }
            if (this.类型 == "日期型")
            {
                list.Add("alter table [" + tablename + "] add " + QuoteName(this.名称) + " datetime null");
            }
            if (this.类型 == "数值型")
            {
                list.Add("alter table [" + tablename + "] add " + QuoteName(this.名称) + " int null");
            }


            // For any 类型 outside the four handled values, the list holds at most the drop
            // statement.
            int rv = DbHelperSQL.ExecuteSqlTran(list);

            // Add reports false only when ExecuteSqlTran returns 0; any other value counts as
            // success.
            if (rv == 0)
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
        public bool Update(string zdname,string zdlx,string zdcd)
        {
            // zdname, zdlx and zdcd are the column's previous name, type and length; they are
            // compared with the new values already set on this instance.
            string tbname = "tbcj";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbcjglzd] set ");
            strSql.Append("名称=@名称,");
            strSql.Append("属性=@属性,");
            strSql.Append("类型=@类型,");
            strSql.Append("长度=@长度,");
            strSql.Append("顺序=@顺序,");
            strSql.Append("使用=@使用,");
            strSql.Append("显示=@显示,");
            strSql.Append("修改=@修改,");
            strSql.Append("显示总分后=@显示总分后,");
            strSql.Append("排序=@排序,");
            strSql.Append("排序方式=@排序方式");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters ={
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@显示", SqlDbType.VarChar,50),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
                    new SqlParameter("@显示总分后", SqlDbType.VarChar,50),
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),				
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = this.名称;
            parameters[1].Value = this.属性;
            parameters[2].Value = this.类型;
            parameters[3].Value = this.长度;
            parameters[4].Value = this.顺序;
            parameters[5].Value = this.使用;
            parameters[6].Value = this.显示;
            parameters[7].Value = this.修改;
            parameters[8].Value = this.显示总分后;
            parameters[9].Value = this.排序;
            parameters[10].Value = this.排序方式;
            parameters[11].Value = this.id;
           // The row is rewritten with the new values before any tbcj change is queued.
           DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
           List<string> list = new List<string>();

           // sp_rename takes the old name as a bracketed two-part string and the new name bare.
           // Single quotes are doubled in both because they sit inside string literals. Example:
           // old "a", new "b" gives "sp_rename 'tbcj.[a]', 'b', 'COLUMN'".
           if (this.名称 != zdname)
           {
               list.Add("sp_rename '" + (tbname + "." + QuoteName(zdname)).Replace("'", "''") + "', '" + (this.名称 ?? "").Replace("'", "''") + "', 'COLUMN'");
           }
           // The rename sits earlier in the list, so these ALTER COLUMN statements can use the new
           // 名称 and find the renamed column.
           if (this.类型 != zdlx)
           {

               if (this.类型 == "文本型" || this.类型 == "选择型")
               {
                   list.Add("alter table [" + tbname + "] ALTER COLUMN  " + QuoteName(名称) + " varchar(" + this.长度 + ") null");
               }
               if (this.类型 == "日期型")
               {
                   list.Add("alter table [" + tbname + "] ALTER COLUMN " + QuoteName(this.名称) + " datetime null");
               }
               if (this.类型 == "数值型")
               {
                   list.Add("alter table [" + tbname + "] ALTER COLUMN " + QuoteName(this.名称) + " int null");
               }
           }
           else
           {
               // Reached only when the type is unchanged. Convert.ToInt32 turns a null zdcd into 0
               // and throws FormatException on non-numeric text. A null 长度 compares unequal to any
               // int, so the branch runs. Only the varchar types get an ALTER here.
               if (this.长度 != Convert.ToInt32(zdcd))
               {
                   if (this.类型 == "文本型" || this.类型 == "选择型")
                   {
                       list.Add("alter table [" + tbname + "] ALTER COLUMN  " + QuoteName(名称) + " varchar(" + this.长度 + ") null");
                   }
               }
           }
           // When nothing changed, the list is empty and the result decides the return value as in
           // Add.
           int rv = DbHelperSQL.ExecuteSqlTran(list);

           if (rv == 0)
           {
               return false;
           }
           else
           {
               return true;
           }
        }

        /// <summary>
        /// Runs caller-built statements as one ExecuteSqlTran batch and passes its return value
        /// straight back.
        /// </summary>
        public int updatepx(List<string> list)
        {
            int rv = DbHelperSQL.ExecuteSqlTran(list);
            return rv;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update2()
        {
            // Same row update as Update, but tbcj is left untouched; use it when name, type and
            // length have not changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbcjglzd] set ");
            strSql.Append("名称=@名称,");
            strSql.Append("属性=@属性,");
            strSql.Append("类型=@类型,");
            strSql.Append("长度=@长度,");
            strSql.Append("顺序=@顺序,");
            strSql.Append("使用=@使用,");
            strSql.Append("显示=@显示,");
            strSql.Append("修改=@修改,");
            strSql.Append("显示总分后=@显示总分后,");
            strSql.Append("排序=@排序,");
            strSql.Append("排序方式=@排序方式");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters ={
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@属性", SqlDbType.VarChar,50),
					new SqlParameter("@类型", SqlDbType.VarChar,50),
					new SqlParameter("@长度", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@使用", SqlDbType.VarChar,50),
					new SqlParameter("@显示", SqlDbType.VarChar,50),
					new SqlParameter("@修改", SqlDbType.VarChar,50),
                    new SqlParameter("@显示总分后", SqlDbType.VarChar,50),
					new SqlParameter("@排序", SqlDbType.Int,4),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),				
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = this.名称;
            parameters[1].Value = this.属性;
            parameters[2].Value = this.类型;
            parameters[3].Value = this.长度;
            parameters[4].Value = this.顺序;
            parameters[5].Value = this.使用;
            parameters[6].Value = this.显示;
            parameters[7].Value = this.修改;
            parameters[8].Value = this.显示总分后;
            parameters[9].Value = this.排序;
            parameters[10].Value = this.排序方式;
            parameters[11].Value = this.id;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id,string filedname)
        {
            // The id is an int, so concatenating it puts only digits and a sign into the SQL.
            string tbname = "tbcj";
            List<string> list = new List<string>();
            list.Add("delete from Tbcjglzd where id="+id);
            // The drop is added only when tbcj has the column, so deleting a row whose column is
            // already gone still runs the delete alone.
            if (DbHelperSQL.ColumnExists(tbname, filedname))
            {
                list.Add("ALTER TABLE [" + tbname + "] DROP COLUMN " + QuoteName(filedname));
            }

            DbHelperSQL.ExecuteSqlTran(list);
        }
        public void Delete(string filedname)
        {
            string tbname = "tbcj";
            List<string> list = new List<string>();
            // Matches by 名称 rather than id and deletes every row with that name. Single quotes are
            // doubled so the name stays inside the literal, and null becomes ''.
            list.Add("delete from Tbcjglzd where 名称='" + (filedname ?? "").Replace("'", "''") + "'");
            if (DbHelperSQL.ColumnExists(tbname, filedname))
            {
                list.Add("ALTER TABLE [" + tbname + "] DROP COLUMN " + QuoteName(filedname));
            }

            DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {
            // Same load as the id constructor but on an existing instance. When no row matches, or
            // a column is NULL in an int field, the earlier values stay in place.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,属性,类型,长度,顺序,使用,显示,修改,显示总分后,排序,排序方式 ");
            strSql.Append(" FROM [Tbcjglzd] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters ={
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
                if (ds.Tables[0].Rows[0]["显示"] != null)
                {
                    this.显示 = ds.Tables[0].Rows[0]["显示"].ToString();
                }
                if (ds.Tables[0].Rows[0]["修改"] != null)
                {
                    this.修改 = ds.Tables[0].Rows[0]["修改"].ToString();
                }
                if (ds.Tables[0].Rows[0]["显示总分后"] != null)
                {
                    this.显示总分后 = ds.Tables[0].Rows[0]["显示总分后"].ToString();
                }
                if (ds.Tables[0].Rows[0]["排序"] != null && ds.Tables[0].Rows[0]["排序"].ToString() != "")
                {
                    this.排序 = int.Parse(ds.Tables[0].Rows[0]["排序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["排序方式"] != null)
                {
                    this.排序方式 = ds.Tables[0].Rows[0]["排序方式"].ToString();
                }
            }

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended as raw SQL after " where "; it must not be null, since Trim is
            // called on it, and an empty or blank value means no filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM Tbcjglzd ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Rows always come back ordered by 顺序 ascending.
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        public int getmaxid()
        {
            // Delegates to DbHelperSQL.GetMaxID with column 顺序 of Tbcjglzd and returns its result
            // as given.
            return DbHelperSQL.GetMaxID("顺序", "Tbcjglzd");
        }

        public bool ColumnExists(string zdname)
        {
            // Checks the data table tbcj, not Tbcjglzd, for a column named zdname.
            return DbHelperSQL.ColumnExists("tbcj",zdname);
        }
        //更新“修改”字段的值
        public bool updatexggx(int id,string z)
        {
            string sql = "update Tbcjglzd set 修改=@修改 where id=@id";
            SqlParameter[] parameters ={
					new SqlParameter("@修改", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
            // A null z is stored as SQL NULL.
            parameters[0].Value = (object)z ?? DBNull.Value;
            parameters[1].Value = id;
           int rv = Bririnor.DBUtility.DbHelperSQL.ExecuteSql(sql, parameters);
           // Returns true only when at least one row was updated, so an unknown id gives false.
           if (rv > 0)
           {
               return true;
           }
           else { return false; }
        }

        public void update(string id, string zd, string zdz)
        {
            // zd names the Tbcjglzd column to set and goes through QuoteName, while the value and
            // id are parameters. Both parameters are VarChar, so the server converts @id when
            // comparing it with id.
            string sql = "update tbcjglzd set " + QuoteName(zd) + "=@zdz where id=@id";
            SqlParameter[] parameters ={
					new SqlParameter("@zdz", SqlDbType.VarChar),
					new SqlParameter("@id", SqlDbType.VarChar)};
            parameters[0].Value = (object)zdz ?? DBNull.Value;
            parameters[1].Value = id;
            Bririnor.DBUtility.DbHelperSQL.ExecuteSql(sql, parameters);
        }

        private static string QuoteName(string name)
        {
            // Wraps a name in brackets and doubles any "]" so the text stays one identifier, e.g.
            // "x]y" gives "[x]]y]"; null gives "[]".
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        //更新排序为空
        public void updatepx()
        {
            
            // With no where clause, every row loses its sort: 排序 becomes NULL and 排序方式 becomes ''.
            string sql = "update tbcjglzd set 排序=null,排序方式=''";
            Bririnor.DBUtility.DbHelperSQL.ExecuteSql(sql);
        }
        public void updatepx(string tbname, string zd, string px, string pxfs) {
            // An empty px is turned into null so the parameter below sends SQL NULL instead of an
            // empty string.
            if (px == "")
            {
                px = null;
            }
            // Matches on 名称, so every row with that name gets the same 排序 and 排序方式.
            string sql = "update tbcjglzd set 排序=@排序,排序方式=@排序方式 where  名称=@名称";
            SqlParameter[] parameters ={
					new SqlParameter("@排序", SqlDbType.VarChar,50),
					new SqlParameter("@排序方式", SqlDbType.VarChar,10),
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            // @排序 is sent as VarChar, so the server converts the text to the column's type; a
            // non-numeric px fails there if 排序 is stored as int.
            parameters[0].Value = (object)px ?? DBNull.Value;
            parameters[1].Value = (object)pxfs ?? DBNull.Value;
            parameters[2].Value = (object)zd ?? DBNull.Value;
            Bririnor.DBUtility.DbHelperSQL.ExecuteSql(sql, parameters);
        }
        #endregion  BasicMethod

    }
}
