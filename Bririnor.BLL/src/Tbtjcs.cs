/*
 * Maps one row of the Tbtjcs table to an object and runs all of its SQL through DbHelperSQL. A row
 * is loaded by the id constructor or by GetModel on an existing instance. Update and UpdateTjcs
 * then write back using that instance's id. Add inserts the current property values and returns
 * the new identity, while Exists and Delete take the id as an argument. The list methods return
 * whole DataSets filtered by caller-supplied SQL text, GetTjlbList reads the separate Tbtjcslb
 * table, and Getmaxsx returns one more than the largest 顺序, the column that GetList and GetzdList
 * sort by.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;

namespace Bririnor.BLL
{
	/// <summary>
	///tbtjcs
	/// </summary>
	[Serializable]
	public class Tbtjcs
	{
		/// <summary>
		/// Leaves every field at its default (id 0, strings and nullable ints null), so properties
		/// must be set before Add, or the object filled through GetModel.
		/// </summary>
		public Tbtjcs()
		{}
        #region Model
        /// <summary>
        /// Backing fields mirror the selected columns one to one; 参数个数 and 顺序 are nullable so a
        /// missing value can stay null instead of becoming 0.
        /// </summary>
        private int _id;
        private string _名称;
        private string _定义方式;
        private string _类别;
        private string _使用相同参数;
        private string _使用相同参数2;
        private int? _参数个数;
        private string _分学科设置参数;
        private string _参数1;
        private string _参数2;
        private string _参数3;
        private int? _顺序;
        public int id
        {
            set{ _id=value;}
            get{return _id;}
        }
        public string 名称
        {
            set{ _名称=value;}
            get{return _名称;}
        }
        public string 定义方式
        {
            set{ _定义方式=value;}
            get{return _定义方式;}
        }
        public string 类别
        {
            set{ _类别=value;}
            get{return _类别;}
        }
        public string 使用相同参数
        {
            set{ _使用相同参数=value;}
            get{return _使用相同参数;}
        }
        public string 使用相同参数2
        {
            set{ _使用相同参数2=value;}
            get{return _使用相同参数2;}
        }
        public int? 参数个数
        {
            set{ _参数个数=value;}
            get{return _参数个数;}
        }
        public string 分学科设置参数
        {
            set{ _分学科设置参数=value;}
            get{return _分学科设置参数;}
        }
        public string 参数1
        {
            set{ _参数1=value;}
            get{return _参数1;}
        }
        public string 参数2
        {
            set{ _参数2=value;}
            get{return _参数2;}
        }
        public string 参数3
        {
            set{ _参数3=value;}
            get{return _参数3;}
        }
        public int? 顺序
        {
            set{ _顺序=value;}
            get{return _顺序;}
        }
		#endregion Model

		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbtjcs(int id)
		{
            // Loads the row whose id matches and copies each column into the matching property;
            // the SELECT list names the same columns that GetModel reads.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,名称,定义方式,类别,使用相同参数,使用相同参数2,参数个数,分学科设置参数,参数1,参数2,参数3,顺序 ");
			strSql.Append(" FROM [Tbtjcs] ");	
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
};
            parameters[0].Value = id;


            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
			// With no matching row nothing is assigned, so the object keeps the defaults of a
			// fresh instance (id stays 0).
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DataRow returns DBNull.Value rather than null for a NULL column, and DBNull's
				// ToString() is "", so the empty-string test is what skips NULL integers before
				// int.Parse.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// For string columns only the null test runs, so a NULL value is stored as ""
				// rather than left null.
				if(ds.Tables[0].Rows[0]["名称"]!=null)
				{
					this.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["定义方式"]!=null)
				{
					this.定义方式=ds.Tables[0].Rows[0]["定义方式"].ToString();
				}
				if(ds.Tables[0].Rows[0]["类别"]!=null)
				{
					this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["使用相同参数"]!=null)
				{
					this.使用相同参数=ds.Tables[0].Rows[0]["使用相同参数"].ToString();
				}
				if(ds.Tables[0].Rows[0]["使用相同参数2"]!=null)
				{
					this.使用相同参数2=ds.Tables[0].Rows[0]["使用相同参数2"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数个数"]!=null && ds.Tables[0].Rows[0]["参数个数"].ToString()!="")
				{
					this.参数个数=int.Parse(ds.Tables[0].Rows[0]["参数个数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["分学科设置参数"]!=null)
				{
					this.分学科设置参数=ds.Tables[0].Rows[0]["分学科设置参数"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数1"]!=null)
				{
					this.参数1=ds.Tables[0].Rows[0]["参数1"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数2"]!=null)
				{
					this.参数2=ds.Tables[0].Rows[0]["参数2"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数3"]!=null)
				{
					this.参数3=ds.Tables[0].Rows[0]["参数3"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					this.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbtjcs]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = id;

			// The count(1) query with the id parameter is handed to DbHelperSQL.Exists, whose
			// result is returned unchanged.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add()
		{
			// Inserts the current property values as a new row; id is not part of the column list,
			// and the generated value is returned instead.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbtjcs] (");
			strSql.Append("名称,定义方式,类别,使用相同参数,使用相同参数2,参数个数,分学科设置参数,参数1,参数2,参数3,顺序)");
			strSql.Append(" values (");
			strSql.Append("@名称,@定义方式,@类别,@使用相同参数,@使用相同参数2,@参数个数,@分学科设置参数,@参数1,@参数2,@参数3,@顺序)");
			// Running the identity select in the same batch as the insert lets GetSingle return
			// the new row's id.
			strSql.Append(";select @@IDENTITY");
			// Declared sizes are 50 characters for the text columns and 200 for 类别; SqlParameter
			// cuts longer input values to the declared size when sending them.
			SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@定义方式", SqlDbType.VarChar,50),
					new SqlParameter("@类别", SqlDbType.VarChar,200),
					new SqlParameter("@使用相同参数", SqlDbType.VarChar,50),
					new SqlParameter("@使用相同参数2", SqlDbType.VarChar,50),
					new SqlParameter("@参数个数", SqlDbType.Int,4),
					new SqlParameter("@分学科设置参数", SqlDbType.VarChar,50),
					new SqlParameter("@参数1", SqlDbType.VarChar,50),
					new SqlParameter("@参数2", SqlDbType.VarChar,50),
					new SqlParameter("@参数3", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4)};
			parameters[0].Value = 名称;
			parameters[1].Value = 定义方式;
			parameters[2].Value = 类别;
			parameters[3].Value = 使用相同参数;
			parameters[4].Value = 使用相同参数2;
			parameters[5].Value = 参数个数;
			parameters[6].Value = 分学科设置参数;
			parameters[7].Value = 参数1;
			parameters[8].Value = 参数2;
			parameters[9].Value = 参数3;
			parameters[10].Value = 顺序;
			
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// A null result from GetSingle is reported as 0; otherwise the scalar is converted,
			// e.g. an identity of 15 returns 15.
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
			// Overwrites every column of the row whose id equals this.id, so the instance must
			// carry the id of an existing row, for example from GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbtjcs] set ");
			strSql.Append("名称=@名称,");
			strSql.Append("定义方式=@定义方式,");
			strSql.Append("类别=@类别,");
			strSql.Append("使用相同参数=@使用相同参数,");
			strSql.Append("使用相同参数2=@使用相同参数2,");
			strSql.Append("参数个数=@参数个数,");
			strSql.Append("分学科设置参数=@分学科设置参数,");
			strSql.Append("参数1=@参数1,");
			strSql.Append("参数2=@参数2,");
			strSql.Append("参数3=@参数3,");
			strSql.Append("顺序=@顺序");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@定义方式", SqlDbType.VarChar,50),
					new SqlParameter("@类别", SqlDbType.VarChar,200),
					new SqlParameter("@使用相同参数", SqlDbType.VarChar,50),
					new SqlParameter("@使用相同参数2", SqlDbType.VarChar,50),
					new SqlParameter("@参数个数", SqlDbType.Int,4),
					new SqlParameter("@分学科设置参数", SqlDbType.VarChar,50),
					new SqlParameter("@参数1", SqlDbType.VarChar,50),
					new SqlParameter("@参数2", SqlDbType.VarChar,50),
					new SqlParameter("@参数3", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 名称;
			parameters[1].Value = 定义方式;
			parameters[2].Value = 类别;
			parameters[3].Value = 使用相同参数;
			parameters[4].Value = 使用相同参数2;
			parameters[5].Value = 参数个数;
			parameters[6].Value = 分学科设置参数;
			parameters[7].Value = 参数1;
			parameters[8].Value = 参数2;
			parameters[9].Value = 参数3;
			parameters[10].Value = 顺序;
			parameters[11].Value = id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// Returns false when no row has this id, since the UPDATE then affects 0 rows.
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
			
			// Deletes by the id argument, not by this.id, so it works without loading the object
			// first.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbtjcs] ");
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
		/// Same query and column mapping as the id constructor, but it refills an existing
		/// instance. With no matching row nothing changes, and NULL integer columns leave the
		/// earlier 参数个数 and 顺序 values in place.
		/// </summary>
		public void GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,名称,定义方式,类别,使用相同参数,使用相同参数2,参数个数,分学科设置参数,参数1,参数2,参数3,顺序 ");
			strSql.Append(" FROM [Tbtjcs] ");	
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
				if(ds.Tables[0].Rows[0]["名称"]!=null)
				{
					this.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["定义方式"]!=null)
				{
					this.定义方式=ds.Tables[0].Rows[0]["定义方式"].ToString();
				}
				if(ds.Tables[0].Rows[0]["类别"]!=null)
				{
					this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["使用相同参数"]!=null)
				{
					this.使用相同参数=ds.Tables[0].Rows[0]["使用相同参数"].ToString();
				}
                if (ds.Tables[0].Rows[0]["使用相同参数2"] != null)
                {
                    this.使用相同参数2 = ds.Tables[0].Rows[0]["使用相同参数2"].ToString();
                }
				if(ds.Tables[0].Rows[0]["参数个数"]!=null && ds.Tables[0].Rows[0]["参数个数"].ToString()!="")
				{
					this.参数个数=int.Parse(ds.Tables[0].Rows[0]["参数个数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["分学科设置参数"]!=null)
				{
					this.分学科设置参数=ds.Tables[0].Rows[0]["分学科设置参数"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数1"]!=null)
				{
					this.参数1=ds.Tables[0].Rows[0]["参数1"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数2"]!=null)
				{
					this.参数2=ds.Tables[0].Rows[0]["参数2"].ToString();
				}
				if(ds.Tables[0].Rows[0]["参数3"]!=null)
				{
					this.参数3=ds.Tables[0].Rows[0]["参数3"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					this.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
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
			strSql.Append(" FROM [Tbtjcs] ");
            // strWhere is appended verbatim after " where ", so it must be a complete SQL
            // condition. An empty or whitespace-only value selects every row, and null throws on
            // Trim.
            if (strWhere.Trim() != "")
            {
				strSql.Append(" where "+strWhere);
			}
            // Rows always come back in ascending 顺序 order.
            strSql.Append(" order by 顺序 asc");
			return DbHelperSQL.Query(strSql.ToString());
		}
        public DataSet GetzdList(string strWhere, string zd)
        {
           // zd is inserted verbatim as the SELECT column list, e.g. "id,名称"; an empty string
           // selects all columns.
           if (zd == "")
           {
               zd = "*";
           }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  " + zd);
            strSql.Append(" FROM [Tbtjcs] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string strOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbtjcs] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// strOrder is appended after a space without adding "order by", so the caller supplies
			// the whole clause; an empty value leaves the rows unsorted.
			if (strOrder!="")
			{
			    strSql.Append(" "+strOrder);
			}			
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得顺序最大值加1
        /// </summary>
        public string Getmaxsx()
        {
            // When the largest 顺序 is 7, the query yields 8 and the method returns "8".
            string strSQL = "select max(顺序)+1 from tbtjcs";
            DataSet obj = DbHelperSQL.Query(strSQL);
            DataTable dt = obj.Tables[0];
            // On an empty table max() is NULL, so the single cell holds DBNull and the method
            // returns "".
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// 获得统计类别的数据列表
        /// </summary>
        public DataSet GetTjlbList(string strWhere)
        {
            // Reads the Tbtjcslb table rather than Tbtjcs, with the same verbatim strWhere rule
            // and no ordering.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbtjcslb] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public bool UpdateTjcs(string zd,string z)
        {
            string strSql = "update tbtjcs set ";
            // The column name is bracketed with every ] doubled, so "a]b" becomes "[a]]b]".
            string column = "[" + zd.Replace("]", "]]") + "]";
            // An empty z writes the literal '' and leaves @z unused, although the parameter is
            // still passed.
            if (z == "")
            {
                strSql = strSql + " "+column+"='' where id=" + this.id;
            }
            else
            {
                // this.id is concatenated into the statement as its integer text; only the value
                // goes through @z.
                strSql = strSql + " "+column+"=@z where id=" + this.id;
            }
            SqlParameter[] parameters = {
                    new SqlParameter("@z", SqlDbType.VarChar)};
            // A null z also reaches this branch and is sent as "", so null and "" both store an
            // empty string.
            parameters[0].Value = (object)z ?? "";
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
		#endregion  BasicMethod
	}
}
