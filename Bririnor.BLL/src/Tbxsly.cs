/*
 * Holds one row of the Tbxsly table in its properties and moves it to and from the database
 * through DbHelperSQL. The int constructor and GetModel fill the properties from the row with a
 * given id. Add inserts them and returns the new key, and Update writes them over the row whose
 * key equals the id property. Exists and Delete work from an id argument. The three GetList
 * overloads return a whole DataSet built from SQL fragments the caller supplies for the column
 * list, the condition and a trailing clause. Each method sends its own statement, and nothing is
 * kept between calls apart from the properties.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbxsly
	/// </summary>
	[Serializable]
	public class Tbxsly
	{
		public Tbxsly()
		{}
		#region Model
		/// <summary>
		/// After a load, the int? and DateTime? fields remain null for a NULL column, while the
		/// string fields receive "" because DBNull.ToString() is empty.
		/// </summary>
		private int _id;
		private int? _类别;
		private string _学期;
		private string _教师;
		private string _学籍号;
		private string _学生;
		private string _标题;
		private string _留言;
		private DateTime? _留言时间;
		private string _回复;
		private DateTime? _回复时间;
		private int? _表情;
		/// <summary>
		/// Backs the IP property, which maps to the IP column.
		/// </summary>
		private string _ip;
		/// <summary>
		/// ID
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 类别(0全部板块1公告信息2常见问题解答)
		/// </summary>
		public int? 类别
		{
			set{ _类别=value;}
			get{return _类别;}
		}
		/// <summary>
		/// 学期(当前学期)
		/// </summary>
		public string 学期
		{
			set{ _学期=value;}
			get{return _学期;}
		}
		/// <summary>
		/// 回复者(留言所对应的教师)
		/// </summary>
		public string 教师
		{
			set{ _教师=value;}
			get{return _教师;}
		}
		public string 学籍号
		{
			set{ _学籍号=value;}
			get{return _学籍号;}
		}
		public string 学生
		{
			set{ _学生=value;}
			get{return _学生;}
		}
		/// <summary>
		/// 留言标题
		/// </summary>
		public string 标题
		{
			set{ _标题=value;}
			get{return _标题;}
		}
		/// <summary>
		/// 留言
		/// </summary>
		public string 留言
		{
			set{ _留言=value;}
			get{return _留言;}
		}
		/// <summary>
		/// 留言时间
		/// </summary>
		public DateTime? 留言时间
		{
			set{ _留言时间=value;}
			get{return _留言时间;}
		}
		/// <summary>
		/// 回复留言
		/// </summary>
		public string 回复
		{
			set{ _回复=value;}
			get{return _回复;}
		}
		/// <summary>
		/// 回复时间
		/// </summary>
		public DateTime? 回复时间
		{
			set{ _回复时间=value;}
			get{return _回复时间;}
		}
		/// <summary>
		/// 表情
		/// </summary>
		public int? 表情
		{
			set{ _表情=value;}
			get{return _表情;}
		}
		/// <summary>
		/// IP地址
		/// </summary>
		public string IP
		{
			set{ _ip=value;}
			get{return _ip;}
		}
		#endregion Model

		#region  Method
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbxsly(int id)
		{
			// Reads the row with this id. If none exists, the object keeps its defaults: id 0 and
			// every other property null. A missing value arrives as DBNull rather than null, so
			// the null checks always pass, and the empty-string tests are what keep NULL cells
			// away from int.Parse and DateTime.Parse.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,类别,学期,教师,学籍号,学生,标题,留言,留言时间,回复,回复时间,表情,IP ");
			strSql.Append(" FROM [Tbxsly] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Cells are read by column name, so these names must match the select list above;
				// a name not in the result makes the DataRow indexer throw ArgumentException.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["类别"]!=null && ds.Tables[0].Rows[0]["类别"].ToString()!="")
				{
					this.类别=int.Parse(ds.Tables[0].Rows[0]["类别"].ToString());
				}
				if(ds.Tables[0].Rows[0]["学期"]!=null)
				{
					this.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["教师"]!=null)
				{
					this.教师=ds.Tables[0].Rows[0]["教师"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					this.学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学生"]!=null)
				{
					this.学生=ds.Tables[0].Rows[0]["学生"].ToString();
				}
				if(ds.Tables[0].Rows[0]["标题"]!=null)
				{
					this.标题=ds.Tables[0].Rows[0]["标题"].ToString();
				}
				if(ds.Tables[0].Rows[0]["留言"]!=null)
				{
					this.留言=ds.Tables[0].Rows[0]["留言"].ToString();
				}
				if(ds.Tables[0].Rows[0]["留言时间"]!=null && ds.Tables[0].Rows[0]["留言时间"].ToString()!="")
				{
					// DateTime.Parse reads the text the cell's ToString produced under the current
					// culture, so both steps depend on the same culture settings.
					this.留言时间=DateTime.Parse(ds.Tables[0].Rows[0]["留言时间"].ToString());
				}
				if(ds.Tables[0].Rows[0]["回复"]!=null)
				{
					this.回复=ds.Tables[0].Rows[0]["回复"].ToString();
				}
				if(ds.Tables[0].Rows[0]["回复时间"]!=null && ds.Tables[0].Rows[0]["回复时间"].ToString()!="")
				{
					this.回复时间=DateTime.Parse(ds.Tables[0].Rows[0]["回复时间"].ToString());
				}
				if(ds.Tables[0].Rows[0]["表情"]!=null && ds.Tables[0].Rows[0]["表情"].ToString()!="")
				{
					this.表情=int.Parse(ds.Tables[0].Rows[0]["表情"].ToString());
				}
				if(ds.Tables[0].Rows[0]["IP"]!=null)
				{
					this.IP=ds.Tables[0].Rows[0]["IP"].ToString();
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// True when a row with this id exists; the count query is judged by
			// DbHelperSQL.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbxsly]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public  int Add( )
		{
			// Inserts all twelve data columns from the properties and leaves the key to the
			// database. select @@IDENTITY, run after the insert, returns the generated key as the
			// result. The id property itself is not changed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbxsly] (");
			strSql.Append("类别,学期,教师,学籍号,学生,标题,留言,留言时间,回复,回复时间,表情,IP)");
			strSql.Append(" values (");
			strSql.Append("@类别,@学期,@教师,@学籍号,@学生,@标题,@留言,@留言时间,@回复,@回复时间,@表情,@IP)");
			strSql.Append(";select @@IDENTITY");
			// Size caps each string value: a longer input is cut to that length, so a 留言 of 1200
			// characters is stored as its first 1000.
			SqlParameter[] parameters = {
					new SqlParameter("@类别", SqlDbType.Int,4),
					new SqlParameter("@学期", SqlDbType.VarChar,100),
					new SqlParameter("@教师", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@学生", SqlDbType.VarChar,50),
					new SqlParameter("@标题", SqlDbType.VarChar,100),
					new SqlParameter("@留言", SqlDbType.VarChar,1000),
					new SqlParameter("@留言时间", SqlDbType.DateTime),
					new SqlParameter("@回复", SqlDbType.VarChar,500),
					new SqlParameter("@回复时间", SqlDbType.DateTime),
					new SqlParameter("@表情", SqlDbType.Int,4),
					new SqlParameter("@IP", SqlDbType.VarChar,50)};
			// Values are assigned by index, so indexes 0 to 11 must follow the parameter order
			// above. A shift would, for instance, place the 学期 text in the int 类别 parameter.
			parameters[0].Value = 类别;
			parameters[1].Value = 学期;
			parameters[2].Value = 教师;
			parameters[3].Value = 学籍号;
			parameters[4].Value = 学生;
			parameters[5].Value = 标题;
			parameters[6].Value = 留言;
			parameters[7].Value = 留言时间;
			parameters[8].Value = 回复;
			parameters[9].Value = 回复时间;
			parameters[10].Value = 表情;
			parameters[11].Value = IP;

			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// Returns 0 when the batch yields no value; otherwise the key is converted to int.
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
			// Rewrites every data column of the row whose key equals the id property, including 回复
			// and 回复时间. A property that was not loaded or set first is written as it stands.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbxsly] set ");
			strSql.Append("类别=@类别,");
			strSql.Append("学期=@学期,");
			strSql.Append("教师=@教师,");
			strSql.Append("学籍号=@学籍号,");
			strSql.Append("学生=@学生,");
			strSql.Append("标题=@标题,");
			strSql.Append("留言=@留言,");
			strSql.Append("留言时间=@留言时间,");
			strSql.Append("回复=@回复,");
			strSql.Append("回复时间=@回复时间,");
			strSql.Append("表情=@表情,");
			strSql.Append("IP=@IP");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@类别", SqlDbType.Int,4),
					new SqlParameter("@学期", SqlDbType.VarChar,100),
					new SqlParameter("@教师", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@学生", SqlDbType.VarChar,50),
					new SqlParameter("@标题", SqlDbType.VarChar,100),
					new SqlParameter("@留言", SqlDbType.VarChar,1000),
					new SqlParameter("@留言时间", SqlDbType.DateTime),
					new SqlParameter("@回复", SqlDbType.VarChar,500),
					new SqlParameter("@回复时间", SqlDbType.DateTime),
					new SqlParameter("@表情", SqlDbType.Int,4),
					new SqlParameter("@IP", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 类别;
			parameters[1].Value = 学期;
			parameters[2].Value = 教师;
			parameters[3].Value = 学籍号;
			parameters[4].Value = 学生;
			parameters[5].Value = 标题;
			parameters[6].Value = 留言;
			parameters[7].Value = 留言时间;
			parameters[8].Value = 回复;
			parameters[9].Value = 回复时间;
			parameters[10].Value = 表情;
			parameters[11].Value = IP;
			// The key parameter is last, at index 12, matching its place in the array and the
			// where clause.
			parameters[12].Value = id;

			// True only when the update changed at least one row, so an id with no row gives
			// false.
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
			
			// Uses the id argument, not the id property; returns false when no row matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbxsly] ");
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
			
			// Repeats the constructor's load on an existing object. When no row matches, or a
			// column is NULL, the property keeps its previous value rather than being cleared.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,类别,学期,教师,学籍号,学生,标题,留言,留言时间,回复,回复时间,表情,IP ");
			strSql.Append(" FROM [Tbxsly] ");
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
				if(ds.Tables[0].Rows[0]["类别"]!=null && ds.Tables[0].Rows[0]["类别"].ToString()!="")
				{
					this.类别=int.Parse(ds.Tables[0].Rows[0]["类别"].ToString());
				}
				if(ds.Tables[0].Rows[0]["学期"]!=null)
				{
					this.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["教师"]!=null)
				{
					this.教师=ds.Tables[0].Rows[0]["教师"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					this.学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学生"]!=null)
				{
					this.学生=ds.Tables[0].Rows[0]["学生"].ToString();
				}
				if(ds.Tables[0].Rows[0]["标题"]!=null)
				{
					this.标题=ds.Tables[0].Rows[0]["标题"].ToString();
				}
				if(ds.Tables[0].Rows[0]["留言"]!=null)
				{
					this.留言=ds.Tables[0].Rows[0]["留言"].ToString();
				}
				if(ds.Tables[0].Rows[0]["留言时间"]!=null && ds.Tables[0].Rows[0]["留言时间"].ToString()!="")
				{
					this.留言时间=DateTime.Parse(ds.Tables[0].Rows[0]["留言时间"].ToString());
				}
				if(ds.Tables[0].Rows[0]["回复"]!=null)
				{
					this.回复=ds.Tables[0].Rows[0]["回复"].ToString();
				}
				if(ds.Tables[0].Rows[0]["回复时间"]!=null && ds.Tables[0].Rows[0]["回复时间"].ToString()!="")
				{
					this.回复时间=DateTime.Parse(ds.Tables[0].Rows[0]["回复时间"].ToString());
				}
				if(ds.Tables[0].Rows[0]["表情"]!=null && ds.Tables[0].Rows[0]["表情"].ToString()!="")
				{
					this.表情=int.Parse(ds.Tables[0].Rows[0]["表情"].ToString());
				}
				if(ds.Tables[0].Rows[0]["IP"]!=null)
				{
					this.IP=ds.Tables[0].Rows[0]["IP"].ToString();
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Selects all columns. strWhere goes after where unchanged; a blank string returns the
			// whole table, and null throws on Trim. The full DataSet is returned, not just its
			// first table.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbxsly] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string strzd)
		{
			// strzd is placed between select and FROM as written, so it is a comma-separated
			// column list such as "id,标题". A blank value falls back to *.
			StringBuilder strSql=new StringBuilder();
			if(strzd.Trim()=="")
			{
				strzd=" * ";
			}
			strSql.Append("select  "+strzd);
			strSql.Append(" FROM [Tbxsly] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere,string strzd,string strorder)
		{
			// strorder follows after a single space with no keyword added, so the caller writes
			// the whole clause. For example, GetList("类别=1", "id,标题", "order by 留言时间 desc")
			// produces select  id,标题 FROM [Tbxsly]  where 类别=1 order by 留言时间 desc.
			StringBuilder strSql=new StringBuilder();
			if(strzd.Trim()=="")
			{
				strzd=" * ";
			}
			strSql.Append("select  "+strzd);
			strSql.Append(" FROM [Tbxsly] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // A blank strorder adds nothing, so the rows come back in whatever order the database
            // returns them.
            if (strorder.Trim() != "")
            {
                strSql.Append(" " + strorder);
            }
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  Method
	}
}
