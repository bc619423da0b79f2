/*
 * Maps one row of the Tbcj table onto properties and runs SQL against that table through
 * DbHelperSQL: loading, inserting, updating and deleting a row by id, filtered listing and
 * counting, and score cutoff and grade updates over the rows that share a 父id. A second path works
 * column by column: GetColumn fills ht with each column name and its type tag, and fills htdata
 * with the same keys mapped to null. The caller then sets values in htdata, and AddCj, getAddCjsql
 * or xgCj turn the non-null entries into one insert or update, so GetColumn has to run first on
 * the same instance. UpdateCj uses the id property, so id must be loaded or set before it is
 * called.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
using System.Collections;
using System.Collections.Generic;

namespace Bririnor.BLL
{
	/// <summary>
	/// Tbcj
	/// </summary>
	public class Tbcj
	{
        /// <summary>
        /// Column name to type tag, filled by GetColumn. AddCj, getAddCjsql and xgCj look up every
        /// htdata key here with ht[de.Key].ToString(), so every key put into htdata must also exist
        /// in ht.
        /// </summary>
        private Hashtable _ht = new Hashtable();
        /// <summary>
        /// Column name to the value to write. An entry left at null is never written by the insert
        /// or update builders.
        /// </summary>
        private Hashtable _htdata = new Hashtable();

        /// <summary>
        /// Assigning a new table through this setter discards what GetColumn loaded.
        /// </summary>
        public Hashtable ht
        {
            get { return _ht; }
            set { _ht = value; }
        }
        public Hashtable htdata
        {
            get { return _htdata; }
            set { _htdata = value; }
        }

		/// <summary>
		/// All model fields stay at their defaults (id 0, the rest null) until set or loaded.
		/// </summary>
		public Tbcj()
		{ }

		#region Model
		/// <summary>
		/// Identity key. Add returns the new identity but does not store it here.
		/// </summary>
		private int _id;
		private int? _父id;
		private string _届别;
		private string _班级;
		private int? _考号;
		private int? _座号;
		private string _学籍号;
		private string _姓名;
		private string _考场;
		private string _年级;

		public int id
		{
			set { _id = value; }
			get { return _id; }
		}
		public int? 父id
		{
			set { _父id = value; }
			get { return _父id; }
		}
		public string 届别
		{
			set { _届别 = value; }
			get { return _届别; }
		}
		public string 班级
		{
			set { _班级 = value; }
			get { return _班级; }
		}
		public int? 考号
		{
			set { _考号 = value; }
			get { return _考号; }
		}
		public int? 座号
		{
			set { _座号 = value; }
			get { return _座号; }
		}
		public string 学籍号
		{
			set { _学籍号 = value; }
			get { return _学籍号; }
		}
		public string 姓名
		{
			set { _姓名 = value; }
			get { return _姓名; }
		}
		public string 考场
		{
			set { _考场 = value; }
			get { return _考场; }
		}
		public string 年级
		{
			set { _年级 = value; }
			get { return _年级; }
		}
		#endregion Model

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbcj(int id)
		{
			// If no row has this id, the fields keep their defaults and no exception is raised.
			GetModel(id);
		}

		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns one cell, and DbHelperSQL.Exists turns that count into the boolean
			// result.
			strSql.Append("select count(1) from [Tbcj]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbcj] (");
			strSql.Append("父id,届别,班级,考号,座号,学籍号,姓名,考场,年级)");
			strSql.Append(" values (");
			strSql.Append("@父id,@届别,@班级,@考号,@座号,@学籍号,@姓名,@考场,@年级)");
			// The trailing select returns the identity produced by the insert in the same batch.
			// GetSingle hands back that first cell, which is converted to int below; a null result
			// gives 0.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@考号", SqlDbType.Int,4),
					new SqlParameter("@座号", SqlDbType.Int,4),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,100),
					new SqlParameter("@考场", SqlDbType.VarChar,100),
					new SqlParameter("@年级", SqlDbType.VarChar,50)};
			parameters[0].Value = 父id;
			parameters[1].Value = 届别;
			parameters[2].Value = 班级;
			parameters[3].Value = 考号;
			parameters[4].Value = 座号;
			parameters[5].Value = 学籍号;
			parameters[6].Value = 姓名;
			parameters[7].Value = 考场;
			parameters[8].Value = 年级;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbcj] set ");
			strSql.Append("父id=@父id,");
			strSql.Append("届别=@届别,");
			strSql.Append("班级=@班级,");
			strSql.Append("考号=@考号,");
			strSql.Append("座号=@座号,");
			strSql.Append("学籍号=@学籍号,");
			strSql.Append("姓名=@姓名,");
			strSql.Append("考场=@考场,");
			strSql.Append("年级=@年级");
			// Every mapped column is written from the current properties, so a property never set
			// or loaded overwrites the stored value. The result is true only when at least one row
			// matched id.
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@考号", SqlDbType.Int,4),
					new SqlParameter("@座号", SqlDbType.Int,4),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,100),
					new SqlParameter("@考场", SqlDbType.VarChar,100),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 父id;
			parameters[1].Value = 届别;
			parameters[2].Value = 班级;
			parameters[3].Value = 考号;
			parameters[4].Value = 座号;
			parameters[5].Value = 学籍号;
			parameters[6].Value = 姓名;
			parameters[7].Value = 考场;
			parameters[8].Value = 年级;
			parameters[9].Value = id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbcj] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// True only when a row with that id was removed.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,届别,班级,考号,座号,学籍号,姓名,考场,年级 ");
			strSql.Append(" FROM [Tbcj] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
            // Only the first returned row is read. When no row matches, the object is left
            // unchanged.
            if (ds.Tables[0].Rows.Count > 0)
			{
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
                // A NULL column comes back as DBNull, whose ToString() is "". The integer fields
                // are therefore left unchanged on NULL, while the string fields below receive ""
                // because DBNull is not null.
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
				{
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
                if (ds.Tables[0].Rows[0]["届别"] != null)
				{
                    this.届别 = ds.Tables[0].Rows[0]["届别"].ToString();
				}
                if (ds.Tables[0].Rows[0]["班级"] != null)
				{
                    this.班级 = ds.Tables[0].Rows[0]["班级"].ToString();
				}
                if (ds.Tables[0].Rows[0]["考号"] != null && ds.Tables[0].Rows[0]["考号"].ToString() != "")
				{
                    this.考号 = int.Parse(ds.Tables[0].Rows[0]["考号"].ToString());
				}
                if (ds.Tables[0].Rows[0]["座号"] != null && ds.Tables[0].Rows[0]["座号"].ToString() != "")
				{
                    this.座号 = int.Parse(ds.Tables[0].Rows[0]["座号"].ToString());
				}
                if (ds.Tables[0].Rows[0]["学籍号"] != null)
				{
                    this.学籍号 = ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
                if (ds.Tables[0].Rows[0]["姓名"] != null)
				{
                    this.姓名 = ds.Tables[0].Rows[0]["姓名"].ToString();
				}
                if (ds.Tables[0].Rows[0]["考场"] != null)
				{
                    this.考场 = ds.Tables[0].Rows[0]["考场"].ToString();
				}
                if (ds.Tables[0].Rows[0]["年级"] != null)
				{
                    this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
				}
			}
		}

        /// <summary>
        /// Returns the lowest km value among the top mc rows ordered by km descending, which is the
        /// cutoff needed to be in the top mc. For example, with scores 95, 90, 85 and 80 and mc
        /// "3", the inner query keeps 95, 90 and 85, and the result is 85.
        /// </summary>
        public double Getkmmin(string strWhere, string mc, string km)
        {
            string sqlCount = "";
            // An empty subject falls back to the 总分 column.
            if (km == "")
            {
                km = "总分";
            }
           
            // mc is inserted as text after top, so it must be a number in text form.
            sqlCount = "select min(" + km + ") from(select top " + mc + " " + km + "  from  tbcj";
            if (strWhere.Trim() != "")
            {
                sqlCount = sqlCount + " where " + strWhere;
            }
            sqlCount = sqlCount + " order by " + km + " desc) as a";
            DataSet ds = DbHelperSQL.Query(sqlCount);
            DataTable dt = ds.Tables[0];

            return Convert.ToDouble(dt.Rows[0][0].ToString());
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM Tbcj ");
			if(strWhere.Trim()!="")
			{
                strSql.Append(" where " + strWhere);
			}
			DataSet ds = DbHelperSQL.Query(strSql.ToString());
			return ds;
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetKcList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 考场 ");
            strSql.Append(" FROM Tbcj ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Grouping returns each distinct 考场 once, in ascending order.
            strSql.Append(" group by 考场 order by 考场 asc");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            return ds;
        }
        /// <summary>
        /// 获得记录数
        /// </summary>
        public string GetListcount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) ");
            strSql.Append(" FROM Tbcj ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            // The count is returned as text rather than as a number.
            return (ds.Tables[0].Rows[0][0]).ToString();
        }

        /// <summary>
        /// 获得统计人数
        /// </summary>
        public string Gettjrs(string bj,string km,string cjbid)
        {
            string strSql="";
            strSql = " where 班级=@班级 and 父id=@父id";
            SqlParameter[] parameters = {
                    new SqlParameter("@班级", SqlDbType.VarChar,50),
                    new SqlParameter("@父id", SqlDbType.Int,4)};
            parameters[0].Value = bj ?? "";
            parameters[1].Value = cjbid;

            // count(*) counts every row, while count(km) skips rows whose km column is NULL. For
            // example, with 40 rows of which 3 have NULL in km, the two forms give 40 and 37.
            if (km == "")
            {
                strSql = "select count(*) from tbcj " + strSql;
            }
            else
            {
                strSql = "select count(" + km + ") from tbcj " + strSql;

            }
            return (DbHelperSQL.GetSingle(strSql, parameters)).ToString();
           
        }


        /// <summary>
        /// Removes every row whose 父id equals id and returns the number of rows affected, which is
        /// 0 when none match.
        /// </summary>
        public int delcjb(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Tbcj ");
            strSql.Append(" where 父id=@父id");
            SqlParameter[] parameters = {
                    new SqlParameter("@父id", SqlDbType.Int,4)};
            parameters[0].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            return rows;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string zd)
		{
			StringBuilder strSql=new StringBuilder();
            // zd is a column list used verbatim; an empty zd selects every column.
            if (zd != "")
            {
                strSql.Append("select  " + zd + " ");
            }
            else
            {
                strSql.Append("select * ");
            }
			strSql.Append(" FROM Tbcj ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        public DataSet GetList(string strWhere,string zd, string pxzd, string pxfs)
        {
            StringBuilder strSql = new StringBuilder();
            if (zd != "")
            {
                strSql.Append("select  " + zd + " ");
            }
            else
            {
                strSql.Append("select * ");
            }
            strSql.Append(" FROM Tbcj ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Only the exact text "升序" gives ascending order. Any other value, including "", gives
            // descending.
            if (pxfs == "升序")
            {
                pxfs = " asc";
            }
            else
            {
                pxfs = " desc";
            }
            // The direction is ignored unless pxzd names at least one sort column.
            if (pxzd != "")
            {
                strSql.Append(" order by  " + pxzd + " " + pxfs);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// Builds the ht and htdata column maps that AddCj, getAddCjsql and xgCj depend on.
        /// Hashtable.Add throws on a duplicate key, and that exception is caught and turned into
        /// false, leaving both tables partly filled. A duplicate arises when km repeats a name,
        /// when km names a column already listed in tbcjglzd, or when this method runs a second
        /// time on the same instance.
        /// </summary>
        public bool GetColumn(string km)
        {
            DataSet dsqd;
            try
            {
                dsqd = new DataSet();
                // Each row supplies a column name and its type tag, which becomes the switch key
                // in the builders.
                dsqd = DbHelperSQL.Query("select 名称,类型 from tbcjglzd");
                for (int i = 0; i < dsqd.Tables[0].Rows.Count; i++)
                {
                    ht.Add(dsqd.Tables[0].Rows[i][0].ToString(), dsqd.Tables[0].Rows[i][1].ToString());
                    htdata.Add(dsqd.Tables[0].Rows[i][0].ToString(), null);
                }
                // 父id is always registered as "数值型" so that it can be written through htdata.
                ht.Add("父id", "数值型");
                htdata.Add("父id", null);

                bool blendd = false;
                if (km != "")
                {
                    // km is a comma-separated list of extra columns, each typed "数值型". For
                    // example, "语文,总分" adds two entries and sets blendd.
                    string[] km1 = km.Split(',');
                    for (int j = 0; j < km1.Length; j++)
                    {
                        ht.Add(km1[j], "数值型");
                        htdata.Add(km1[j], null);
                        if (km1[j] == "总分")
                        {
                            blendd = true;
                        }
                    }
                }
                // This ensures 总分 is registered exactly once, whether or not km listed it.
                if (!blendd)
                {
                    ht.Add("总分", "数值型");
                    htdata.Add("总分", null);
                }
                dsqd.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        private static string AddValueParameter(List<SqlParameter> parameters, string value)
        {
            string name = "@v" + parameters.Count;
            parameters.Add(new SqlParameter(name, value));
            return name;
        }
        /// <summary>
        /// Wraps the value in single quotes and doubles any embedded quote; for example, O'Neil
        /// becomes 'O''Neil'.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// Inserts one row from htdata and returns its new identity, or 0. Entries whose value is
        /// null or blank are skipped, and so are entries whose type tag is none of the five cases
        /// below. All five tags are bound the same way, as string parameters, and each value is
        /// written untrimmed.
        /// </summary>
        public int AddCj()
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder str1 = new StringBuilder();
            StringBuilder str2 = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Hashtable enumeration order is unspecified. The column list and the value list are
            // built in the same pass, so each column stays paired with its value.
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null && de.Value.ToString().Trim() != "")
                {
                    switch (ht[de.Key].ToString())
                    {
                        case "文本型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(AddValueParameter(parameters, de.Value.ToString()) + ",");
                            break;
                        case "选择型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(AddValueParameter(parameters, de.Value.ToString()) + ",");
                            break;
                        case "日期型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(AddValueParameter(parameters, de.Value.ToString()) + ",");
                            break;
                        case "数值型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(AddValueParameter(parameters, de.Value.ToString()) + ",");
                            break;
                        case "科目型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(AddValueParameter(parameters, de.Value.ToString()) + ",");
                            break;
                    }
                }
            }
            strSql.Append("insert into tbcj (");
            // Remove drops the trailing comma. If no entry qualified, the length is 0, Remove(-1)
            // throws, and no insert is sent.
            strSql.Append(str1.ToString().Remove(str1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(str2.ToString().Remove(str2.Length - 1));
            strSql.Append(")");
            strSql.Append(";select @@IDENTITY");
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters.ToArray());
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
        /// Builds the same insert as AddCj, with quoted literals in place of parameters and without
        /// the identity select, and returns the text without running it. The text can be passed in
        /// a list to update. Numeric values are also quoted, for example '85'. The same rule on an
        /// empty column list applies.
        /// </summary>
        public string getAddCjsql()
        { 
            StringBuilder strSql = new StringBuilder();
            StringBuilder str1 = new StringBuilder();
            StringBuilder str2 = new StringBuilder();
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null && de.Value.ToString().Trim() != "")
                {
                    switch (ht[de.Key].ToString())
                    {
                        case "文本型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(ToSqlLiteral(de.Value.ToString()) + ",");
                            break;
                        case "选择型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(ToSqlLiteral(de.Value.ToString()) + ",");
                            break;
                        case "日期型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(ToSqlLiteral(de.Value.ToString()) + ",");
                            break;
                        case "数值型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(ToSqlLiteral(de.Value.ToString()) + ",");
                            break;
                        case "科目型":
                            str1.Append(de.Key.ToString() + ",");
                            str2.Append(ToSqlLiteral(de.Value.ToString()) + ",");
                            break;
                    }
                }
            }

            strSql.Append("insert into tbcj (");
            strSql.Append(str1.ToString().Remove(str1.Length-1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(str2.ToString().Remove(str2.Length - 1));
            strSql.Append(")");
            return strSql.ToString();
        }
        /// <summary>
        /// Updates row id from htdata and returns the affected row count. Unlike AddCj, only null
        /// entries are skipped, and values are trimmed before use.
        /// </summary>
        public int xgCj(string id)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder str1 = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            string s = "";
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null)
                {
                    s = de.Value.ToString().Trim();
                    // Blank values are handled by tag. "文本型" and "选择型" write "". "日期型" and "数值型"
                    // write NULL. "科目型" leaves the column untouched. For example, blank 姓名
                    // ("文本型"), 总分 ("数值型") and X ("科目型") produce 姓名=@v0,总分=null, and X is left out.
                    switch (ht[de.Key].ToString())
                    {
                        case "文本型":
                            str1.Append(de.Key.ToString() + "=");
                            str1.Append(AddValueParameter(parameters, s) + ",");
                            break;
                        case "选择型":
                            str1.Append(de.Key.ToString() + "=");
                            str1.Append(AddValueParameter(parameters, s) + ",");
                            break;
                        case "日期型":
                            if (s != "")
                            {
                                str1.Append(de.Key.ToString() + "=");
                                str1.Append(AddValueParameter(parameters, s) + ",");
                            }
                            else
                            {
                                str1.Append(de.Key.ToString() + "=");
                                str1.Append("null,");
                            }
                            break;
                        case "数值型":
                            if (s != "")
                            {
                                str1.Append(de.Key.ToString() + "=");
                                str1.Append(AddValueParameter(parameters, s) + ",");
                            }
                            else
                            {
                                str1.Append(de.Key.ToString() + "=");
                                str1.Append("null,");
                            }
                            break;
                        case "科目型":
                            if (s != "")
                            {
                                str1.Append(de.Key.ToString() + "=");
                                str1.Append(AddValueParameter(parameters, s) + ",");
                            }
                            break;
                    }
                }
            }
            // When nothing qualifies, the method returns 0 without contacting the database.
            if (str1.ToString().Length>0)
            {
                strSql.Append( str1.ToString().Remove(str1.Length - 1));
                string strSql1 = "update  tbcj set " + strSql + " where id=@id";
                // @id is added after all the @vN parameters, so it cannot clash with their
                // generated names.
                SqlParameter idParameter = new SqlParameter("@id", SqlDbType.Int, 4);
                idParameter.Value = id;
                parameters.Add(idParameter);
            object obj = DbHelperSQL.ExecuteSql(strSql1.ToString(), parameters.ToArray());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
            }
            return 0;
        }
        public bool updatedjtj(string z, string gxid)
        {
            // Writes z into 等级统计 for the single row gxid; a null z is stored as "".
            string sql = "update tbcj set 等级统计=@等级统计 where id=@id";
            SqlParameter[] parameters = {
                    new SqlParameter("@等级统计", SqlDbType.VarChar),
                    new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = z ?? "";
            parameters[1].Value = gxid.ToString();
            int rows = DbHelperSQL.ExecuteSql(sql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public int update(List<string> SQLStringList)
        {
            // Passes the statement list, for example texts built by getAddCjsql, straight to
            // DbHelperSQL.ExecuteSqlTran and returns its result.
            return DbHelperSQL.ExecuteSqlTran(SQLStringList);
        }
        /// <summary>
        /// Sets one column zd on the row identified by the id property, not by an argument.
        /// </summary>
        public bool UpdateCj(string zd, string z,string lx)
        {
            string sql;
            sql = "update tbcj set ";
            SqlParameter[] parameters = {
                    new SqlParameter("@z", SqlDbType.VarChar)};
            parameters[0].Value = z ?? "";
            // For "数值型", an empty z writes NULL instead of binding "". For example, zd "语文", z ""
            // and id 7 give "update tbcj set  语文=null where id=7". A null z is not equal to "", so
            // it is bound as "".
            if (lx == "数值型")
            {
                if (z == "")
                {
                    sql = sql + " " + zd + "=null where id=" + id.ToString();
                }
                else
                {
                    sql = sql + " " + zd + "=@z where id=" + id.ToString();
                }
            }
            else
            {
                sql = sql + " " + zd + "=@z where id=" + id.ToString();
            }
            int rows = DbHelperSQL.ExecuteSql(sql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool cshdj(string cjbid,string km)
        {
            // The target column is km followed by 等级; for example, km "语文" clears 语文等级 on every
            // row of the group.
            string sql = "update tbcj set " + km + "等级='' where 父id=@父id";
            SqlParameter[] parameters = {
                    new SqlParameter("@父id", SqlDbType.Int,4)};
            parameters[0].Value = cjbid;
            int rows = DbHelperSQL.ExecuteSql(sql.ToString(), parameters);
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
        /// Writes djname into km+"等级" for the rows of group cjbid whose km value lies in [fs2,
        /// fs1). Either bound is dropped when its text is empty. For example, fs1 "90" and fs2 "80"
        /// select rows with 80 &lt;= km &lt; 90.
        /// </summary>
        public bool UpdateDj(string cjbid,string djname,string bj,string km,string fs1,string fs2)
        {
            string sql="";
           
            sql = "update tbcj set " + km + "等级=@等级 where 父id=@父id";
            SqlParameter[] parameters = {
                    new SqlParameter("@等级", SqlDbType.VarChar),
                    new SqlParameter("@父id", SqlDbType.Int,4),
                    new SqlParameter("@fs1", SqlDbType.VarChar),
                    new SqlParameter("@fs2", SqlDbType.VarChar)};
            parameters[0].Value = djname ?? "";
            parameters[1].Value = cjbid;
            parameters[2].Value = fs1 ?? "";
            parameters[3].Value = fs2 ?? "";
            // bj is placed inside in( ) as is, so it must already be a SQL value list such as
            // 'A','B'.
            if (bj != "")
            {
                sql = sql + " and 班级 in(" + bj + ")";
            }
            if (fs1 != "")
            {
                sql = sql + " and " + km + "<@fs1";
            }
            if (fs2 != "")
            {
                sql = sql + " and " + km + ">=@fs2";
            }
            int rows = DbHelperSQL.ExecuteSql(sql.ToString(), parameters);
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
        /// Returns the km value at the bl percent position of group cjbid, optionally limited to
        /// the classes in bj. The code counts rows j, takes tj = j*bl/100 rounded by qzfs, and
        /// returns the smallest of the top tj values. For example, j=45 and bl=30 give 13.5, which
        /// becomes 14 when qzfs is 0, 13 when it is 1 and 14 when it is 2.
        /// </summary>
        public double getqblfs(string cjbid,int bl, string km, string bj, int tjfw, int qzfs)
        {
            if (km == "")
            {
                km = "总分";
            }
            int j = 0;
            string sqlCount = "";
            SqlParameter[] parameters = {
                    new SqlParameter("@父id", SqlDbType.Int,4)};
            parameters[0].Value = cjbid;
            // With tjfw 0, the percentage is taken over all rows. With any other value, only rows
            // with a non-NULL km are counted.
            if (tjfw == 0)
            {
                sqlCount = "select count(*) from tbcj where 父id=@父id";
            }
            else
            {
                sqlCount = "select count(" + km + ") from tbcj where 父id=@父id";
            }
            if (bj != "")
            {
                sqlCount = sqlCount + " and 班级 in(" + bj + ")";
            }
            object obj = DbHelperSQL.GetSingle(sqlCount, parameters);
            if (obj == null)
            {
                j = 0;
            }
            // Convert.ToInt32 of a null object is also 0, so j ends up 0 either way.
            j = Convert.ToInt32(obj);
            int tj = 0;
            // A qzfs value other than 0, 1 or 2 leaves tj at 0.
            if (qzfs == 0)
            {
                tj = Convert.ToInt32(Math.Round(j * Convert.ToDouble(bl) / 100, 0, MidpointRounding.AwayFromZero));//0表示四舍五入 ，1表示向下取整，2表示向上取整
            }
            if (qzfs == 1)
            {
                //下取整
                tj = Convert.ToInt32(Math.Floor(j * Convert.ToDouble(bl) / 100));
            }
            if (qzfs == 2)
            {
                //上取整
                tj = Convert.ToInt32(Math.Ceiling(j * Convert.ToDouble(bl) / 100));
            }
            
            // Both branches build the same text, so tjfw changes only the count above.
            if (tjfw == 0)
            {
                sqlCount = "select min(" + km + ") from (select top " + tj + " " + km + " from tbcj where 父id=@父id";
            }
            else
            {
                sqlCount = "select min(" + km + ") from (select top " + tj + " " + km + " from tbcj where 父id=@父id";
            }
            if (bj != "")
            {
                sqlCount = sqlCount + " and 班级 in(" + bj + ")";
            }
            sqlCount = sqlCount + " order by " + km + " desc) as a";
            // A null result gives 0; otherwise the cell is converted to double.
            obj = DbHelperSQL.GetSingle(sqlCount, parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToDouble(obj);
            }
        }
		#endregion  BasicMethod
	}
}
