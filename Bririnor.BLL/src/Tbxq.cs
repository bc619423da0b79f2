/*
 * Keeps one row of the Tbxq table as an object and reads and writes that row through DbHelperSQL.
 * The instance properties hold the row. The int constructor or GetModel fill them from the
 * database, and Add, Update and Updatedqxq send the current property values back, so properties
 * must be set or loaded before those calls. Exists, Delete, DeleteList, the GetList overloads and
 * the two scalar queries ignore the instance state and work on the table directly. Updatedqxq sets
 * 当前学期 to NULL in every row before setting it on one row, and getdqxqcount counts the rows where
 * that column is the literal '是'.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbxq
	/// </summary>
	[Serializable]
	public class Tbxq
	{
		public Tbxq()
		{}
		#region Model
		/// <summary>
		/// After a load, the int? and DateTime? fields stay null when their column is NULL, but the
		/// string fields become "" because DBNull.ToString() returns an empty string.
		/// </summary>
		private int _id;
		private string _学期;
		private int? _顺序;
		private string _当前学期;
		private DateTime? _建立时间;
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
		public int? 顺序
		{
			set{ _顺序=value;}
			get{return _顺序;}
		}
		public string 当前学期
		{
			set{ _当前学期=value;}
			get{return _当前学期;}
		}
		public DateTime? 建立时间
		{
			set{ _建立时间=value;}
			get{return _建立时间;}
		}
		#endregion Model

		#region  Method
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbxq(int id)
		{
			// Loads the row with this id into the properties. If no row matches, every property
			// keeps its default: id 0 and the others null. A selected cell is never null, because
			// NULL arrives as DBNull, so the null checks always pass. The empty-string tests are
			// what keep NULL values away from int.Parse and DateTime.Parse.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学期,顺序,当前学期,建立时间 ");
			strSql.Append(" FROM [Tbxq] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["学期"]!=null)
				{
					this.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					this.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
				if(ds.Tables[0].Rows[0]["当前学期"]!=null)
				{
					this.当前学期=ds.Tables[0].Rows[0]["当前学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["建立时间"]!=null && ds.Tables[0].Rows[0]["建立时间"].ToString()!="")
				{
					this.建立时间=DateTime.Parse(ds.Tables[0].Rows[0]["建立时间"].ToString());
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// True when a row with this id exists, as decided by DbHelperSQL.Exists from the count
			// query.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbxq]");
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
			// Inserts the current 学期, 顺序, 当前学期 and 建立时间. id is not sent; the trailing select
			// @@IDENTITY returns the key the database generated, and that key is the result, or 0
			// when no value comes back. The id property is not updated, so set it or call GetModel
			// before Update.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbxq] (");
			strSql.Append("学期,顺序,当前学期,建立时间)");
			strSql.Append(" values (");
			strSql.Append("@学期,@顺序,@当前学期,@建立时间)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@当前学期", SqlDbType.VarChar,50),
					new SqlParameter("@建立时间", SqlDbType.DateTime)};
			// Values are bound by array position, so these indexes must follow the order of the
			// parameter array above.
			parameters[0].Value = 学期;
			parameters[1].Value = 顺序;
			parameters[2].Value = 当前学期;
			parameters[3].Value = 建立时间;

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
			// Overwrites all four data columns of the row whose key equals the id property.
			// Returns true only when at least one row changed, and false when no row has that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbxq] set ");
			strSql.Append("学期=@学期,");
			strSql.Append("顺序=@顺序,");
			strSql.Append("当前学期=@当前学期,");
			strSql.Append("建立时间=@建立时间");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@当前学期", SqlDbType.VarChar,50),
					new SqlParameter("@建立时间", SqlDbType.DateTime),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 学期;
			parameters[1].Value = 顺序;
			parameters[2].Value = 当前学期;
			parameters[3].Value = 建立时间;
			parameters[4].Value = id;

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
			
			// Uses the id argument, not the id property, and returns false when no row matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbxq] ");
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
			
			// Does the same load as the int constructor, but onto an existing object. When no row
			// matches, or a column is NULL, the property keeps the value it held before, so a
			// reused instance can mix old and new data.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学期,顺序,当前学期,建立时间 ");
			strSql.Append(" FROM [Tbxq] ");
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
				if(ds.Tables[0].Rows[0]["学期"]!=null)
				{
					this.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					this.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
				if(ds.Tables[0].Rows[0]["当前学期"]!=null)
				{
					this.当前学期=ds.Tables[0].Rows[0]["当前学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["建立时间"]!=null && ds.Tables[0].Rows[0]["建立时间"].ToString()!="")
				{
					this.建立时间=DateTime.Parse(ds.Tables[0].Rows[0]["建立时间"].ToString());
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			// strWhere is appended after where exactly as written, so it must be a complete SQL
			// condition. A blank string returns every row, and null throws on Trim. Only the first
			// table of the DataSet is returned.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学期,顺序,当前学期,建立时间 ");
			strSql.Append(" FROM Tbxq ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			DataSet ds=DbHelperSQL.Query(strSql.ToString());
			return ds.Tables[0];
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string filedOrder)
		{
			// Example: Top 5, strWhere "" and filedOrder "顺序 desc" give select  top 5
			// id,学期,顺序,当前学期,建立时间 FROM Tbxq  order by 顺序 desc. A Top of 0 or less leaves out the
			// top clause.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,学期,顺序,当前学期,建立时间 ");
			strSql.Append(" FROM Tbxq ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			DataSet ds=DbHelperSQL.Query(strSql.ToString());
			return ds.Tables[0];
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetAllList()
		{
			// Passes an empty condition, so GetList adds no where clause and returns every row.
			return GetList("");
		}

		/// <summary>
		/// 修改当前学期
		/// </summary>
		public bool Updatedqxq()
		{
			// Writes the 当前学期 property to the row whose key equals the id property, after first
			// setting 当前学期 to NULL in every row.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Tbxq set ");
			strSql.Append("当前学期=@当前学期");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@当前学期", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 当前学期;
			parameters[1].Value = id;

			// This clearing statement runs first as its own ExecuteSql call, and its row count is
			// ignored. The return value reflects only the second update, so if no row has the id,
			// the table is left with 当前学期 NULL everywhere.
			string strupdate = "update tbxq set 当前学期=null";
			DbHelperSQL.ExecuteSql(strupdate);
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
		/// 是否存在相同学期名
		/// </summary>
		public bool Exists(string xqname,string id)
		{
			// Checks whether a row other than id already uses the name xqname. With a non-empty
			// id, that row is excluded from the count; with "" the whole table is checked. A null
			// id is not equal to "", so it still adds the exclusion clause, with @id sent as an
			// empty string.
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from Tbxq");
			strSql.Append(" where 学期=@学期");
            if (id != "")
            {
                strSql.Append(" and id<>@id");
            }
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.VarChar,50)};
			parameters[0].Value = xqname ?? "";
			parameters[1].Value = id ?? "";

			return DbHelperSQL.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到学期最大顺序
		/// </summary>
		public string Getmaxsx()
		{
			// Returns the next 顺序 as text. With 顺序 values 1, 2 and 5 the query yields 6, so the
			// method returns "6". On an empty table, or when every 顺序 is NULL, max is NULL and the
			// DBNull cell becomes "". The aggregate always yields one row, so Rows[0] exists.
			string strSql = "select max(顺序)+1 from tbxq";


			DataSet ds = DbHelperSQL.Query(strSql);
			DataTable dt = ds.Tables[0];

			return dt.Rows[0][0].ToString();
		}
		/// <summary>
		/// 得到当前学期数量
		/// </summary>
		public string getdqxqcount()
		{
			// Counts the rows whose 当前学期 is exactly '是' and returns the count as a string, such as
			// "1".
			string strSql = "select count(*) from tbxq where  当前学期='是'";


			DataSet ds = DbHelperSQL.Query(strSql);
			DataTable dt = ds.Tables[0];

			return dt.Rows[0][0].ToString();
		}


		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool DeleteList(string idlist)
		{
			StringBuilder strSql = new StringBuilder();
			// Splits on commas and drops empty pieces, so "3,,7," becomes ["3","7"]. When nothing
			// remains, it returns false without running a query.
			string[] ids = idlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (ids.Length == 0)
			{
				return false;
			}
			SqlParameter[] parameters = new SqlParameter[ids.Length];
			StringBuilder names = new StringBuilder();
			// Creates one Int parameter per id, named @id0, @id1 and so on, and joins the names as
			// "@id0,@id1" for the in list. int.Parse throws FormatException on any non-numeric
			// piece before the delete runs, so a bad entry deletes nothing.
			for (int i = 0; i < ids.Length; i++)
			{
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append("@id" + i.ToString());
				parameters[i] = new SqlParameter("@id" + i.ToString(), SqlDbType.Int, 4);
				parameters[i].Value = int.Parse(ids[i].Trim());
			}
			strSql.Append("delete from Tbxq ");
			strSql.Append(" where id in (" + names.ToString() + ")  ");
			// True when at least one listed id was deleted; listed ids with no matching row are
			// ignored.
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
		#endregion  Method
	}
} 
