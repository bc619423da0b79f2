/*
 * Maps one row of the Tbtjxmcs table to an object, following the same pattern as Tbtjcs. The id
 * constructor or GetModel fills the properties, Add inserts them and returns the new identity, and
 * Update writes them back by the instance's id, while Exists and Delete act on an id argument.
 * GetList returns matching rows unsorted, and Getmaxsx returns max(顺序)+1 from tbtjxmcs as text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;

namespace Bririnor.BLL
{
	/// <summary>
	///tbtjxmcs
	/// </summary>
	[Serializable]
	public class Tbtjxmcs
	{
		/// <summary>
		/// Leaves id at 0 and all other fields null until they are set or filled by GetModel.
		/// </summary>
		public Tbtjxmcs()
		{}
        #region Model
        /// <summary>
        /// Backing fields match the seven selected columns; 成绩表 is a nullable int so a NULL column
        /// can remain null.
        /// </summary>
        private int _id;
        private string _年级;
        private int? _成绩表;
        private string _统计项目;
        private string _类别;
        private string _科目;
        private string _参数;
        public int id
        {
            set{ _id=value;}
            get{return _id;}
        }
        public string 年级
        {
            set{ _年级=value;}
            get{return _年级;}
        }
        public int? 成绩表
        {
            set{ _成绩表=value;}
            get{return _成绩表;}
        }
        public string 统计项目
        {
            set{ _统计项目=value;}
            get{return _统计项目;}
        }
        public string 类别
        {
            set{ _类别=value;}
            get{return _类别;}
        }
        public string 科目
        {
            set{ _科目=value;}
            get{return _科目;}
        }
        public string 参数
        {
            set{ _参数=value;}
            get{return _参数;}
        }
		#endregion Model

		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbtjxmcs(int id)
		{
            // Loads the row with this id into the properties; with no match every field keeps its
            // default.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,年级,成绩表,统计项目,类别,科目,参数 ");
			strSql.Append(" FROM [Tbtjxmcs] ");	
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
};
            parameters[0].Value = id;


            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// NULL columns arrive as DBNull, whose ToString() is "", so the empty check keeps
				// int.Parse from seeing an empty string.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// String columns that are NULL become "" because only the null test is applied.
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["成绩表"]!=null && ds.Tables[0].Rows[0]["成绩表"].ToString()!="")
				{
					this.成绩表=int.Parse(ds.Tables[0].Rows[0]["成绩表"].ToString());
				}
				if(ds.Tables[0].Rows[0]["统计项目"]!=null)
				{
					this.统计项目=ds.Tables[0].Rows[0]["统计项目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["类别"]!=null)
				{
					this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["科目"]!=null)
				{
					this.科目=ds.Tables[0].Rows[0]["科目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数"]!=null)
				{
					this.参数=ds.Tables[0].Rows[0]["参数"].ToString();
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbtjxmcs]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = id;

			// Passes the count(1) query to DbHelperSQL.Exists and returns its answer as is.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add()
		{
			// Inserts the six data columns; id is left to the table, and its generated value comes
			// back through @@IDENTITY.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbtjxmcs] (");
			strSql.Append("年级,成绩表,统计项目,类别,科目,参数)");
			strSql.Append(" values (");
			strSql.Append("@年级,@成绩表,@统计项目,@类别,@科目,@参数)");
			strSql.Append(";select @@IDENTITY");
			// All text parameters are declared as VarChar of 50 characters, and SqlParameter cuts
			// longer values to that size.
			SqlParameter[] parameters = {
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@成绩表", SqlDbType.Int,4),
					new SqlParameter("@统计项目", SqlDbType.VarChar,50),
					new SqlParameter("@类别", SqlDbType.VarChar,50),
					new SqlParameter("@科目", SqlDbType.VarChar,50),
					new SqlParameter("@参数", SqlDbType.VarChar,50)};
			parameters[0].Value = 年级;
			parameters[1].Value = 成绩表;
			parameters[2].Value = 统计项目;
			parameters[3].Value = 类别;
			parameters[4].Value = 科目;
			parameters[5].Value = 参数;
			
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null scalar returns 0; any other result is converted to the new id.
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
			// Rewrites every column of the row matching this.id, so id must already identify an
			// existing row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbtjxmcs] set ");
			strSql.Append("年级=@年级,");
			strSql.Append("成绩表=@成绩表,");
			strSql.Append("统计项目=@统计项目,");
			strSql.Append("类别=@类别,");
			strSql.Append("科目=@科目,");
			strSql.Append("参数=@参数");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@成绩表", SqlDbType.Int,4),
					new SqlParameter("@统计项目", SqlDbType.VarChar,50),
					new SqlParameter("@类别", SqlDbType.VarChar,50),
					new SqlParameter("@科目", SqlDbType.VarChar,50),
					new SqlParameter("@参数", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 年级;
			parameters[1].Value = 成绩表;
			parameters[2].Value = 统计项目;
			parameters[3].Value = 类别;
			parameters[4].Value = 科目;
			parameters[5].Value = 参数;
			parameters[6].Value = id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// A missing id affects 0 rows and makes the method return false.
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
			
			// Uses the id argument rather than this.id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbtjxmcs] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = id;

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
		/// Refills this instance with the same mapping as the id constructor; with no match, or a
		/// NULL 成绩表, earlier values remain.
		/// </summary>
		public void GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,年级,成绩表,统计项目,类别,科目,参数 ");
			strSql.Append(" FROM [Tbtjxmcs] ");	
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
            parameters[0].Value = id;

			
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["成绩表"]!=null && ds.Tables[0].Rows[0]["成绩表"].ToString()!="")
				{
					this.成绩表=int.Parse(ds.Tables[0].Rows[0]["成绩表"].ToString());
				}
				if(ds.Tables[0].Rows[0]["统计项目"]!=null)
				{
					this.统计项目=ds.Tables[0].Rows[0]["统计项目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["类别"]!=null)
				{
					this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["科目"]!=null)
				{
					this.科目=ds.Tables[0].Rows[0]["科目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数"]!=null)
				{
					this.参数=ds.Tables[0].Rows[0]["参数"].ToString();
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbtjxmcs] ");
            // strWhere is a raw SQL condition appended after " where "; whitespace-only input
            // returns every row, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
				strSql.Append(" where "+strWhere);
			}
			// Unlike Tbtjcs.GetList, no ORDER BY is added, so row order is left to the database.
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得顺序最大值加1
        /// </summary>
        public string Getmaxsx()
        {
            // When the largest 顺序 is 3, the query gives 4 and the method returns "4".
            string strSQL = "select max(顺序)+1 from tbtjxmcs";
            DataSet obj = DbHelperSQL.Query(strSQL);
            DataTable dt = obj.Tables[0];
            // An empty table makes max() NULL, which comes back as DBNull and yields "".
            return dt.Rows[0][0].ToString();
        }
		#endregion  BasicMethod
	}
}
