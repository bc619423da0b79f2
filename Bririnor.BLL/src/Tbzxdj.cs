/*
 * Maps one row of the Tbzxdj table to an object and reads and writes it through DbHelperSQL with
 * parameterized SQL. The id constructor or GetModel fills the properties from the row with that
 * id. Add inserts the current property values and returns the new identity. Update writes them
 * back to the row whose id equals the id property. Delete and Exists act only on their id
 * argument, and GetList returns all columns of the rows matching a condition the caller supplies.
 * The property values are the only state the instance methods share, so Update needs id set first,
 * either by loading a row or by assignment.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbzxdj:实体类
	/// </summary>
	[Serializable]
	public class Tbzxdj
	{
		/// <summary>
		/// Leaves id at 0 and every string property null; this is the starting point for building a
		/// new record before calling Add.
		/// </summary>
		public Tbzxdj()
		{}
		#region Model
		/// <summary>
		/// Filled by loading or by the caller; Add returns the generated key but does not store it
		/// here, so a freshly added object still holds 0 until id is assigned.
		/// </summary>
		private int _id;
		private string _学期;
		private string _届别;
		private string _年级;
		private string _班级;
		private string _姓名;
		private string _性别;
		private string _住校或走读;
		private string _电话号码;
		private string _登记人;
		private string _登记时间;
		private string _备注;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string 学期
		{
			set{ _学期=value;}
			get{return _学期;}
		}
		public string 届别
		{
			set{ _届别=value;}
			get{return _届别;}
		}
		public string 年级
		{
			set{ _年级=value;}
			get{return _年级;}
		}
		public string 班级
		{
			set{ _班级=value;}
			get{return _班级;}
		}
		public string 姓名
		{
			set{ _姓名=value;}
			get{return _姓名;}
		}
		public string 性别
		{
			set{ _性别=value;}
			get{return _性别;}
		}
		public string 住校或走读
		{
			set{ _住校或走读=value;}
			get{return _住校或走读;}
		}
		public string 电话号码
		{
			set{ _电话号码=value;}
			get{return _电话号码;}
		}
		public string 登记人
		{
			set{ _登记人=value;}
			get{return _登记人;}
		}
		public string 登记时间
		{
			set{ _登记时间=value;}
			get{return _登记时间;}
		}
		public string 备注
		{
			set{ _备注=value;}
			get{return _备注;}
		}
		#endregion Model
		#region  BasicMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbzxdj(int id)
		{
			// Same query and mapping as GetModel; when no row matches, the object keeps its
			// defaults, id 0 and every string null.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学期,届别,年级,班级,姓名,性别,住校或走读,电话号码,登记人,登记时间,备注 ");
			strSql.Append(" FROM [Tbzxdj] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only the first row of the first result table is read, even if more rows came back.
			if(ds.Tables[0].Rows.Count>0)
			{
                // The DataRow indexer yields DBNull for a database NULL, and DBNull.ToString() is
                // empty, so this empty check keeps int.Parse from throwing on a NULL id.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
                // A NULL column reaches the property as an empty string rather than null, because
                // DBNull converts to "".
                if (ds.Tables[0].Rows[0]["学期"] != null)
				{
                    this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
				}
                if (ds.Tables[0].Rows[0]["届别"] != null)
				{
                    this.届别 = ds.Tables[0].Rows[0]["届别"].ToString();
				}
                if (ds.Tables[0].Rows[0]["年级"] != null)
				{
                    this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
				}
                if (ds.Tables[0].Rows[0]["班级"] != null)
				{
                    this.班级 = ds.Tables[0].Rows[0]["班级"].ToString();
				}
                if (ds.Tables[0].Rows[0]["姓名"] != null)
				{
                    this.姓名 = ds.Tables[0].Rows[0]["姓名"].ToString();
				}
                if (ds.Tables[0].Rows[0]["性别"] != null)
				{
                    this.性别 = ds.Tables[0].Rows[0]["性别"].ToString();
				}
                if (ds.Tables[0].Rows[0]["住校或走读"] != null)
				{
                    this.住校或走读 = ds.Tables[0].Rows[0]["住校或走读"].ToString();
				}
                if (ds.Tables[0].Rows[0]["电话号码"] != null)
				{
                    this.电话号码 = ds.Tables[0].Rows[0]["电话号码"].ToString();
				}
                if (ds.Tables[0].Rows[0]["登记人"] != null)
				{
                    this.登记人 = ds.Tables[0].Rows[0]["登记人"].ToString();
				}
                if (ds.Tables[0].Rows[0]["登记时间"] != null)
				{
                    this.登记时间 = ds.Tables[0].Rows[0]["登记时间"].ToString();
				}
                if (ds.Tables[0].Rows[0]["备注"] != null)
				{
                    this.备注 = ds.Tables[0].Rows[0]["备注"].ToString();
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) counts the rows carrying this id; turning that count into true or false is
			// left to DbHelperSQL.Exists.
			strSql.Append("select count(1) from [Tbzxdj]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbzxdj] (");
			strSql.Append("学期,届别,年级,班级,姓名,性别,住校或走读,电话号码,登记人,登记时间,备注)");
			strSql.Append(" values (");
			strSql.Append("@学期,@届别,@年级,@班级,@姓名,@性别,@住校或走读,@电话号码,@登记人,@登记时间,@备注)");
			// The identity query runs in the same batch right after the insert, so the single
			// value GetSingle returns is the identity generated by this insert.
			strSql.Append(";select @@IDENTITY");
			// For input parameters, strings longer than the declared size are cut to that size
			// when sent: 100 for 学期 and 50 for every other column.
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,100),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@性别", SqlDbType.VarChar,50),
					new SqlParameter("@住校或走读", SqlDbType.VarChar,50),
					new SqlParameter("@电话号码", SqlDbType.VarChar,50),
					new SqlParameter("@登记人", SqlDbType.VarChar,50),
					new SqlParameter("@登记时间", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,50)};
            // Indexes follow the declaration order of the array above, so a new column must be
            // added at the same position in both places.
            parameters[0].Value = 学期;
            parameters[1].Value = 届别;
            parameters[2].Value = 年级;
            parameters[3].Value = 班级;
            parameters[4].Value = 姓名;
            parameters[5].Value = 性别;
            parameters[6].Value = 住校或走读;
            parameters[7].Value = 电话号码;
            parameters[8].Value = 登记人;
            parameters[9].Value = 登记时间;
            parameters[10].Value = 备注;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
			// A null result means no value came back, and 0 is returned to stand for no new id.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				// @@IDENTITY comes back as a numeric value, for example 42M, which Convert.ToInt32
				// turns into the int 42.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbzxdj] set ");
			strSql.Append("学期=@学期,");
			strSql.Append("届别=@届别,");
			strSql.Append("年级=@年级,");
			strSql.Append("班级=@班级,");
			strSql.Append("姓名=@姓名,");
			strSql.Append("性别=@性别,");
			strSql.Append("住校或走读=@住校或走读,");
			strSql.Append("电话号码=@电话号码,");
			strSql.Append("登记人=@登记人,");
			strSql.Append("登记时间=@登记时间,");
			strSql.Append("备注=@备注");
			// The row that changes is chosen by the id property, not by an argument, so id must
			// hold the target key before Update is called.
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,100),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@性别", SqlDbType.VarChar,50),
					new SqlParameter("@住校或走读", SqlDbType.VarChar,50),
					new SqlParameter("@电话号码", SqlDbType.VarChar,50),
					new SqlParameter("@登记人", SqlDbType.VarChar,50),
					new SqlParameter("@登记时间", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 学期;
            parameters[1].Value = 届别;
            parameters[2].Value = 年级;
            parameters[3].Value = 班级;
            parameters[4].Value = 姓名;
            parameters[5].Value = 性别;
            parameters[6].Value = 住校或走读;
            parameters[7].Value = 电话号码;
            parameters[8].Value = 登记人;
            parameters[9].Value = 登记时间;
            parameters[10].Value = 备注;
            // id is the twelfth parameter, at index 11, after the eleven column values in the same
            // order as the set list.
            parameters[11].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			// rows is the affected-row count; any positive count gives true, while 0 means no row
			// had this id and nothing changed.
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
			
			// Uses the id argument, not the id property, and leaves this object's property values
			// as they were.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbzxdj] ");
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
			
			// Same mapping as the id constructor, but when no row matches, the properties keep
			// whatever they held before, so loading a missing id leaves the earlier record's
			// values in place.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学期,届别,年级,班级,姓名,性别,住校或走读,电话号码,登记人,登记时间,备注 ");
			strSql.Append(" FROM [Tbzxdj] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
                if (ds.Tables[0].Rows[0]["学期"] != null)
				{
                    this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
				}
                if (ds.Tables[0].Rows[0]["届别"] != null)
				{
                    this.届别 = ds.Tables[0].Rows[0]["届别"].ToString();
				}
                if (ds.Tables[0].Rows[0]["年级"] != null)
				{
                    this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
				}
                if (ds.Tables[0].Rows[0]["班级"] != null)
				{
                    this.班级 = ds.Tables[0].Rows[0]["班级"].ToString();
				}
                if (ds.Tables[0].Rows[0]["姓名"] != null)
				{
                    this.姓名 = ds.Tables[0].Rows[0]["姓名"].ToString();
				}
                if (ds.Tables[0].Rows[0]["性别"] != null)
				{
                    this.性别 = ds.Tables[0].Rows[0]["性别"].ToString();
				}
                if (ds.Tables[0].Rows[0]["住校或走读"] != null)
				{
                    this.住校或走读 = ds.Tables[0].Rows[0]["住校或走读"].ToString();
				}
                if (ds.Tables[0].Rows[0]["电话号码"] != null)
				{
                    this.电话号码 = ds.Tables[0].Rows[0]["电话号码"].ToString();
				}
                if (ds.Tables[0].Rows[0]["登记人"] != null)
				{
                    this.登记人 = ds.Tables[0].Rows[0]["登记人"].ToString();
				}
                if (ds.Tables[0].Rows[0]["登记时间"] != null)
				{
                    this.登记时间 = ds.Tables[0].Rows[0]["登记时间"].ToString();
				}
                if (ds.Tables[0].Rows[0]["备注"] != null)
				{
                    this.备注 = ds.Tables[0].Rows[0]["备注"].ToString();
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
			strSql.Append(" FROM [Tbzxdj] ");
			// A blank or whitespace-only condition returns the whole table; otherwise the text is
			// appended after where exactly as given, for example "年级='x'" produces "select * FROM
			// [Tbzxdj] where 年级='x'".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// No parameters are passed, so any values in the condition must be written directly
			// into the strWhere text.
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
