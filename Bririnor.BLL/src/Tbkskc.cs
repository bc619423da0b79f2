/*
 * Maps one row of the [Tbkskc] table onto an object whose nullable properties mirror its columns,
 * and reads and writes that row through DbHelperSQL. The id constructor and GetModel fill the
 * properties from a parameterized select, and a column that comes back null or empty is skipped so
 * its property keeps its prior value. Add, Update and UpdateZx send the current property values
 * back as parameters, so callers set the properties before calling them. Add returns the value of
 * @@IDENTITY after the insert, DeleteKc removes every row sharing a 父id, and GetList appends a
 * caller-supplied where clause verbatim.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// 考场场次表
	/// </summary>
	[Serializable]
	public class Tbkskc
	{
		#region Model
		/// <summary>
		/// Key of the row: Update, UpdateZx and GetModel match on it, and Add never sends it
		/// because the database supplies it.
		/// </summary>
		private int _id;
		/// <summary>
		/// DeleteKc matches this column to delete every row that shares the same value.
		/// </summary>
		private int? _父id;
		private int? _考场编号;
		private string _考场名称;
		private int? _监考人数;
		private string _地点;
		/// <summary>
		/// Kept as free text and never parsed here; Add, Update and UpdateZx send it as a VarChar
		/// parameter of size 200.
		/// </summary>
		private string _各列人数;
		private int? _总座位数;
		private int? _a年级座位数;
		private int? _b年级座位数;
		public Tbkskc()
		{}
        #region Model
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
        public int? 考场编号
        {
            set { _考场编号 = value; }
            get { return _考场编号; }
        }
        public string 考场名称
        {
            set { _考场名称 = value; }
            get { return _考场名称; }
        }
        public int? 监考人数
        {
            set { _监考人数 = value; }
            get { return _监考人数; }
        }
        public string 地点
        {
            set { _地点 = value; }
            get { return _地点; }
        }
        public string 各列人数
        {
            set { _各列人数 = value; }
            get { return _各列人数; }
        }
        public int? 总座位数
        {
            set { _总座位数 = value; }
            get { return _总座位数; }
        }
        public int? A年级座位数
        {
            set { _a年级座位数 = value; }
            get { return _a年级座位数; }
        }
        public int? B年级座位数
        {
            set { _b年级座位数 = value; }
            get { return _b年级座位数; }
        }
        #endregion Model
		#endregion Model

		/// <summary>
		/// 构造函数
		/// </summary>
		public Tbkskc(int id)
		{
			// Same load as GetModel, run at construction time so that new Tbkskc(id) arrives
			// already filled.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,考场编号,考场名称,监考人数,地点,各列人数,总座位数,A年级座位数,B年级座位数 ");
			strSql.Append(" FROM [Tbkskc] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;
			DataSet ds=DbHelperSQL.Query(strSql.ToString(), parameters);
			// With no matching row nothing is assigned, so the object keeps its defaults: id 0,
			// and null for every other property.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Numeric columns are parsed through their string form; a DBNull cell turns into
				// "" via ToString and is skipped, so the nullable property stays null.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["考场编号"]!=null && ds.Tables[0].Rows[0]["考场编号"].ToString()!="")
				{
					考场编号=int.Parse(ds.Tables[0].Rows[0]["考场编号"].ToString());
				}
				// String columns are checked only against a null reference, so a DBNull cell is
				// stored as "" rather than null.
				if(ds.Tables[0].Rows[0]["考场名称"]!=null)
				{
					考场名称=ds.Tables[0].Rows[0]["考场名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["监考人数"]!=null && ds.Tables[0].Rows[0]["监考人数"].ToString()!="")
				{
					监考人数=int.Parse(ds.Tables[0].Rows[0]["监考人数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["地点"]!=null)
				{
					地点=ds.Tables[0].Rows[0]["地点"].ToString();
				}
				if(ds.Tables[0].Rows[0]["各列人数"]!=null)
				{
					各列人数=ds.Tables[0].Rows[0]["各列人数"].ToString();
				}
				if(ds.Tables[0].Rows[0]["总座位数"]!=null && ds.Tables[0].Rows[0]["总座位数"].ToString()!="")
				{
					总座位数=int.Parse(ds.Tables[0].Rows[0]["总座位数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["A年级座位数"]!=null && ds.Tables[0].Rows[0]["A年级座位数"].ToString()!="")
				{
					A年级座位数=int.Parse(ds.Tables[0].Rows[0]["A年级座位数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["B年级座位数"]!=null && ds.Tables[0].Rows[0]["B年级座位数"].ToString()!="")
				{
					B年级座位数=int.Parse(ds.Tables[0].Rows[0]["B年级座位数"].ToString());
				}
			}
		}

		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts the rows with this id and passes the count query to DbHelperSQL.Exists; the
			// instance's own fields are not touched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbkskc]");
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
             // Inserts every column except id, then in the same batch selects @@IDENTITY so that
             // the new key comes back as the single scalar result.
             StringBuilder strSql = new StringBuilder();
             strSql.Append("insert into [Tbkskc] (");
             strSql.Append("父id,考场编号,考场名称,监考人数,地点,各列人数,总座位数,A年级座位数,B年级座位数)");
             strSql.Append(" values (");
             strSql.Append("@父id,@考场编号,@考场名称,@监考人数,@地点,@各列人数,@总座位数,@A年级座位数,@B年级座位数)");
             strSql.Append(";select @@IDENTITY");
             SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@考场编号", SqlDbType.Int,4),
					new SqlParameter("@考场名称", SqlDbType.VarChar,50),
					new SqlParameter("@监考人数", SqlDbType.Int,4),
					new SqlParameter("@地点", SqlDbType.VarChar,50),
					new SqlParameter("@各列人数", SqlDbType.VarChar,200),
					new SqlParameter("@总座位数", SqlDbType.Int,4),
					new SqlParameter("@A年级座位数", SqlDbType.Int,4),
					new SqlParameter("@B年级座位数", SqlDbType.Int,4)};
             // Parameter indexes 0 to 8 follow the order of the array above; reordering either
             // side would write values into the wrong columns.
             parameters[0].Value = 父id;
             parameters[1].Value = 考场编号;
             parameters[2].Value = 考场名称;
             parameters[3].Value = 监考人数;
             parameters[4].Value = 地点;
             parameters[5].Value = 各列人数;
             parameters[6].Value = 总座位数;
             parameters[7].Value = A年级座位数;
             parameters[8].Value = B年级座位数;

             // The new key is returned but not stored in this.id, so a caller that wants to Update
             // the new row afterwards must assign id itself.
             object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
             // A null scalar gives 0, so 0 means no key came back; otherwise the value, which SQL
             // Server returns as a decimal, is converted to int.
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
			// Overwrites every non-key column of the row whose id equals this.id with the current
			// property values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbkskc] set ");
			strSql.Append("父id=@父id,");
			strSql.Append("考场编号=@考场编号,");
			strSql.Append("考场名称=@考场名称,");
			strSql.Append("监考人数=@监考人数,");
			strSql.Append("地点=@地点,");
			strSql.Append("各列人数=@各列人数,");
			strSql.Append("总座位数=@总座位数,");
			strSql.Append("A年级座位数=@A年级座位数,");
			strSql.Append("B年级座位数=@B年级座位数");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@考场编号", SqlDbType.Int,4),
					new SqlParameter("@考场名称", SqlDbType.VarChar,50),
					new SqlParameter("@监考人数", SqlDbType.Int,4),
					new SqlParameter("@地点", SqlDbType.VarChar,50),
					new SqlParameter("@各列人数", SqlDbType.VarChar,200),
					new SqlParameter("@总座位数", SqlDbType.Int,4),
					new SqlParameter("@A年级座位数", SqlDbType.Int,4),
					new SqlParameter("@B年级座位数", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 父id;
			parameters[1].Value = 考场编号;
			parameters[2].Value = 考场名称;
			parameters[3].Value = 监考人数;
			parameters[4].Value = 地点;
			parameters[5].Value = 各列人数;
			parameters[6].Value = 总座位数;
			parameters[7].Value = A年级座位数;
			parameters[8].Value = B年级座位数;
			// @id is the last parameter, index 9, and is used only in the where clause.
			parameters[9].Value = id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// True when at least one row changed; an id that matches no row gives false rather
			// than an exception.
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
        /// 更新一条数据
        /// </summary>
        public bool UpdateZx()
        {
            // Writes only 各列人数 and the three seat counts, leaving 父id, 考场编号, 考场名称, 监考人数 and 地点 as
            // they are stored.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbkskc] set ");
            strSql.Append("各列人数=@各列人数,");
            strSql.Append("总座位数=@总座位数,");
            strSql.Append("A年级座位数=@A年级座位数,");
            strSql.Append("B年级座位数=@B年级座位数");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@各列人数", SqlDbType.VarChar,200),
					new SqlParameter("@总座位数", SqlDbType.Int,4),
					new SqlParameter("@A年级座位数", SqlDbType.Int,4),
					new SqlParameter("@B年级座位数", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 各列人数;
            parameters[1].Value = 总座位数;
            parameters[2].Value = A年级座位数;
            parameters[3].Value = B年级座位数;
            parameters[4].Value = id;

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
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			
			// Deletes by the id argument, not by this.id, so the instance need not be loaded
			// first.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbkskc] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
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
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(int id)
		{
			
			// Reloads an existing instance; when no row matches, the properties keep whatever
			// values they already held and are not reset.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,考场编号,考场名称,监考人数,地点,各列人数,总座位数,A年级座位数,B年级座位数 ");
			strSql.Append(" FROM [Tbkskc] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["考场编号"]!=null && ds.Tables[0].Rows[0]["考场编号"].ToString()!="")
				{
					考场编号=int.Parse(ds.Tables[0].Rows[0]["考场编号"].ToString());
				}
				if(ds.Tables[0].Rows[0]["考场名称"]!=null)
				{
					考场名称=ds.Tables[0].Rows[0]["考场名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["监考人数"]!=null && ds.Tables[0].Rows[0]["监考人数"].ToString()!="")
				{
					监考人数=int.Parse(ds.Tables[0].Rows[0]["监考人数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["地点"]!=null)
				{
					地点=ds.Tables[0].Rows[0]["地点"].ToString();
				}
				if(ds.Tables[0].Rows[0]["各列人数"]!=null)
				{
					各列人数=ds.Tables[0].Rows[0]["各列人数"].ToString();
				}
				if(ds.Tables[0].Rows[0]["总座位数"]!=null && ds.Tables[0].Rows[0]["总座位数"].ToString()!="")
				{
					总座位数=int.Parse(ds.Tables[0].Rows[0]["总座位数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["A年级座位数"]!=null && ds.Tables[0].Rows[0]["A年级座位数"].ToString()!="")
				{
					A年级座位数=int.Parse(ds.Tables[0].Rows[0]["A年级座位数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["B年级座位数"]!=null && ds.Tables[0].Rows[0]["B年级座位数"].ToString()!="")
				{
					B年级座位数=int.Parse(ds.Tables[0].Rows[0]["B年级座位数"].ToString());
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            // strWhere is inserted as raw SQL after "where", so callers pass a complete condition
            // with any quoting already done; an empty or whitespace string returns all rows, and a
            // null one throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbkskc] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// Deletes every row whose 父id equals ksid and returns true if at least one row went.
        /// </summary>
        public bool DeleteKc(string ksid)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbkskc] ");
            strSql.Append(" where 父id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            // Convert.ToInt32 runs before any SQL is sent: a non-numeric ksid throws
            // FormatException, and a null ksid becomes 0.
            parameters[0].Value = Convert.ToInt32(ksid);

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
