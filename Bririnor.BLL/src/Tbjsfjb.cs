/*
 * Each Tbjsfjb instance holds one row of the Tbjsfjb table and reads or writes it by building SQL
 * text that DbHelperSQL runs. A row's 名称 doubles as the name of a separate database table. Add
 * inserts the row and creates that table, linked to Tbjs by 编号. Update renames the table and the
 * matching tbjsglzd rows when 名称 changes, and Delete removes the row and the tbjsglzd rows and
 * drops the table. Update and Delete act on the id and 名称 they are given, so callers load a row
 * first (constructor or GetModel) and pass its current table name. The 增加, 修改 and 删除 integers are
 * written only by the three update helpers and read back by the three Get*Lock checks.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
using System.Collections.Generic;
namespace Bririnor.BLL
{
	/// <summary>
	/// 数据访问类:Tbjsfjb
	/// </summary>
	public class Tbjsfjb
	{
		public Tbjsfjb()
		{}
		#region Model
		/// <summary>
		/// Stays 0 until a row is loaded, and Update uses it in its where clause, so an unloaded
		/// instance targets id 0.
		/// </summary>
		private int _id;
		private string _类别;
		private string _名称;
		private string _属性;
		private string _显示;
		private string _顺序;
		/// <summary>
		/// Add and Update never write these three columns; only updatezjqx, updatexgqx and
		/// updatescqx change them.
		/// </summary>
		private int _增加;
		private int _修改;
		private int _删除;
		/// <summary>
		/// 
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string 类别
		{
			set{ _类别=value;}
			get{return _类别;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string 名称
		{
			set{ _名称=value;}
			get{return _名称;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string 属性
		{
			set{ _属性=value;}
			get{return _属性;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string 显示
		{
			set{ _显示=value;}
			get{return _显示;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string 顺序
		{
			set{ _顺序=value;}
			get{return _顺序;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int 增加
		{
			set{ _增加=value;}
			get{return _增加;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int 修改
		{
			set{ _修改=value;}
			get{return _修改;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int 删除
		{
			set{ _删除=value;}
			get{return _删除;}
		}
		#endregion Model

		#region  BasicMethod

		#region  成员方法


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbjsfjb(int id)
		{
			// Loads the row with this id into the fields; when no row matches, strings stay null
			// and integers stay 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  ");
			strSql.Append("id,类别,名称,属性,显示,顺序,增加,修改,删除 ");
			strSql.Append(" from Tbjsfjb ");
			strSql.Append(" where id="+id+"" );
			DataSet ds=DbHelperSQL.Query(strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL converts to an empty string, so this check keeps int.Parse from
				// throwing on NULL ids; the same applies to the three integer columns below.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// String columns pass through ToString, so NULL becomes "" rather than null, and a
				// loaded object saved again writes "" back instead of skipping the column.
				this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				this.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				this.属性=ds.Tables[0].Rows[0]["属性"].ToString();
				this.显示=ds.Tables[0].Rows[0]["显示"].ToString();
				this.顺序=ds.Tables[0].Rows[0]["顺序"].ToString();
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

        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string SqlText(string s)
        {
            // Doubles single quotes so the value stays inside its '...' literal, e.g. O'Neil
            // becomes O''Neil; null passes through.
            return s == null ? null : s.Replace("'", "''");
        }
        /// <summary>
        /// 转义SQL对象名中的右方括号
        /// </summary>
        private static string SqlName(string s)
        {
            // Doubles right brackets so a name stays inside [ ], e.g. a]b becomes [a]]b].
            return s == null ? null : s.Replace("]", "]]");
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Tbjsfjb");
			strSql.Append(" where id="+id+"" );
			return DbHelperSQL.Exists(strSql.ToString());
		}
        //是否存在该表
        public bool TableExists(string Tbname)
        {
            // Delegates the table check entirely to DbHelperSQL.TabExists.
            return DbHelperSQL.TabExists(Tbname);
        }  


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add()
        {
            // Builds the column list and the value list in parallel, adding a column only when its
            // property is not null, e.g. 类别 "A" and 名称 "T1" give insert into Tbjsfjb(类别,名称) values
            // ('A','T1').
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (this.类别 != null)
            {
                strSql1.Append("类别,");
                strSql2.Append("'" + SqlText(this.类别) + "',");
            }
            if (this.名称 != null)
            {
                strSql1.Append("名称,");
                strSql2.Append("'" + SqlText(this.名称) + "',");
            }
            if (this.属性 != null)
            {
                strSql1.Append("属性,");
                strSql2.Append("'" + SqlText(this.属性) + "',");
            }
            if (this.显示 != null)
            {
                strSql1.Append("显示,");
                strSql2.Append("'" + SqlText(this.显示) + "',");
            }
            if (this.顺序 != null)
            {
                strSql1.Append("顺序,");
                strSql2.Append("'" + SqlText(this.顺序) + "',");
            }
            strSql.Append("insert into Tbjsfjb(");
            // Drops the trailing comma; if all five strings are null the builder is empty, Length
            // - 1 is -1 and Remove throws ArgumentOutOfRangeException.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            strSql.Append(";select @@IDENTITY");
            List<string> lst = new List<string>();
            lst.Add(strSql.ToString());
            // The next three statements take 名称 as a table name, e.g. 名称 "T1" creates [T1] with an
            // identity id and a 编号 column, a clustered index [PK_T1] and a foreign key [FK_T1] to
            // Tbjs(编号) that cascades updates and deletes.
            lst.Add("CREATE TABLE [" + SqlName(名称) + "](id int IDENTITY (1,1) not null ,编号 varchar(50))");
            lst.Add("CREATE CLUSTERED INDEX [PK_" + SqlName(名称) + "] ON [" + SqlName(名称) + "] (编号)");
            lst.Add("ALTER TABLE [" + SqlName(名称) + "] ADD CONSTRAINT [FK_" + SqlName(名称) + "] FOREIGN KEY (编号) REFERENCES Tbjs (编号) ON UPDATE CASCADE ON DELETE CASCADE ");
     
            // All four statements go to ExecuteSqlTran in one list, and the result is true
            // whenever it returns a nonzero count.
            int rows = DbHelperSQL.ExecuteSqlTran(lst);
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
        public bool Update(string tbname)
        {
            // Sets only the non-null properties, so a null property leaves its column unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbjsfjb set ");
            if (this.类别 != null)
            {
                strSql.Append("类别='" + SqlText(this.类别) + "',");
            }
            if (this.名称 != null)
            {
                strSql.Append("名称='" + SqlText(this.名称) + "',");
            }
            if (this.属性 != null)
            {
                strSql.Append("属性='" + SqlText(this.属性) + "',");
            }
            if (this.显示 != null)
            {
                strSql.Append("显示='" + SqlText(this.显示) + "',");
            }
            if (this.顺序 != null)
            {
                strSql.Append("顺序='" + SqlText(this.顺序) + "',");
            }
  

            // Removes the trailing comma; if no property is set, LastIndexOf returns -1 and Remove
            // throws.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            strSql.Append(" where id=" + id + " ");
            List<string> lst = new List<string>();
            lst.Add(strSql.ToString());
            // tbname is the table's current name; an ordinal, case-sensitive mismatch with 名称 adds
            // a rename, e.g. tbname "T1" and 名称 "T2" give EXEC sp_rename 'T1','T2' and repoint the
            // tbjsglzd 表名 rows.
            if (tbname != 名称)
            {
                lst.Add("EXEC sp_rename '" + SqlText(tbname) + "','" + SqlText(名称) + "'");
                lst.Add("update tbjsglzd set 表名='" + SqlText(名称) + "' where 表名='" + SqlText(tbname) + "'");
            }
            int rows = DbHelperSQL.ExecuteSqlTran(lst);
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
        /// 得到编码ID
        /// </summary>
        public string GetBmid(string bm,string lb)
        {
            // Returns the id of the first row matching both 名称 and 类别 as text, or "" when none
            // matches.
            string strSql = "select id from Tbjsfjb where 名称='" + SqlText(bm) + "' and 类别='" + SqlText(lb) + "'";
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
               return dt.Rows[0][0].ToString();
            }
            return "";
        }      
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id, string Tbname)
        {
            // The id and Tbname are not checked against each other, so the caller must pass the
            // row and table name that belong together.
            List<string> lst = new List<string>();
            lst.Add("delete from Tbjsfjb where id=" + id);
            lst.Add("delete from tbjsglzd where 表名='" + SqlText(Tbname) + "'");
            lst.Add("drop table [" + SqlName(Tbname) + "]");

            int rows = DbHelperSQL.ExecuteSqlTran(lst);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public  void GetModel(int id)
		{
			// Unlike the constructor, this reloads an existing instance; when no row matches, the
			// fields keep their previous values instead of being reset.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1  ");
			strSql.Append(" * ");
			strSql.Append(" from Tbjsfjb ");
			strSql.Append(" where id="+id+" " );
			DataSet ds=DbHelperSQL.Query(strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				this.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				this.属性=ds.Tables[0].Rows[0]["属性"].ToString();
				this.显示=ds.Tables[0].Rows[0]["显示"].ToString();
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
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string px)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM Tbjsfjb ");
			// strWhere is appended as raw SQL after where and must not be null, since Trim is
			// called on it.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // px is appended as raw SQL after the where clause, e.g. "order by 顺序 desc".
            if (px != "") { strSql.Append(" " + px); }
			return DbHelperSQL.Query(strSql.ToString());
		}  
        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetzdList(string strWhere,string zd)
		{
            // zd is a raw column list; an empty value selects every column.
            if (zd == "") { zd = "*"; }
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select  " + zd);
			strSql.Append(" FROM Tbjsfjb ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM Tbjsfjb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // This overload always sorts by 顺序 ascending.
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 得到最大顺序号
        /// </summary>
        public int getmaxid(string lb)
        {
            // The 类别 filter travels inside the table-name argument, so GetMaxID receives the where
            // clause as part of that text.
            return DbHelperSQL.GetMaxID("顺序", "Tbjsfjb where 类别='" + SqlText(lb) + "'");
        } 
        /// <summary>
        /// Sets 增加 for one row and returns true without checking how many rows changed; updatexgqx
        /// and updatescqx do the same for 修改 and 删除.
        /// </summary>
        public bool updatezjqx(int id, int z)
        {
            string s="";
            s = "update Tbjsfjb set 增加=" + z + " where id=" + id + "";
            DbHelperSQL.ExecuteSql(s);
            return true;
        } 
        public bool updatexgqx(int id, int z)
        {
            string s = "";
            s = "update Tbjsfjb set 修改=" + z + " where id=" + id + "";
            DbHelperSQL.ExecuteSql(s);
            return true;
        }
        public bool updatescqx(int id, int z)
        {
            string s = "";
            s = "update Tbjsfjb set 删除=" + z + " where id=" + id + "";
            DbHelperSQL.ExecuteSql(s);
            return true;
        } 
        /// <summary>
        /// z starts at 1, so a missing row or a NULL 增加 counts as true; only a stored value other
        /// than 1 returns false, e.g. 增加 = 0 gives false.
        /// </summary>
        public bool GetZjLock(string tbname)
        {
            int z = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 增加 ");
            strSql.Append(" FROM Tbjsfjb where 名称='" + SqlText(tbname) + "' ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                z = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if (z == 1)
            {
                return true;
            }
            return false;

        } 
        /// <summary>
        /// Same rule as GetZjLock, applied to the 修改 column of the first row whose 名称 matches.
        /// </summary>
        public bool GetXgLock(string tbname)
        {
            int z = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 修改 ");
            strSql.Append(" FROM Tbjsfjb where 名称='" + SqlText(tbname) + "' ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                z = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if (z == 1)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Same rule as GetZjLock, applied to the 删除 column; a missing row still returns true.
        /// </summary>
        public bool GetScLock(string tbname)
        {
            int z = 1;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 删除 ");
            strSql.Append(" FROM Tbjsfjb where 名称='" + SqlText(tbname) + "' ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                z = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            if (z == 1)
            {
                return true;
            }
            return false;

        }
        #endregion  成员方法
		#endregion  BasicMethod
	}
}
