/*
 * Maps one row of the [Tbbb] table to an object and reads and writes it by building SQL text and
 * running it through DbHelperSQL. A caller either fills the properties and calls Add or Update, or
 * loads them with the id constructor or GetModel; both run the same query and fill the same
 * fields. The binary 文件 column is left out of Update. savephoto writes it from a file on disk and
 * delphoto sets it to NULL. GetId and ExistsBb look rows up by the pair 报表名称 and 表名 taken from the
 * current properties. GetList and GetzbbList return whole DataSets.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	#region Model
	[Serializable]
	public class Tbbb
	{
		/// <summary>
		/// Leaves every field at its default, for callers that set properties before calling Add,
		/// ExistsBb or GetId.
		/// </summary>
		public Tbbb()
		{}
		#region Model
		/// <summary>
		/// Filled only by loading; Add returns the new key but does not store it here, so after Add
		/// this stays at its previous value.
		/// </summary>
		private int _id;
		private string _报表名称;
		private string _报表描述;
		private string _使用;
		private string _表名;
		/// <summary>
		/// Nullable so that a NULL column can stay null: the load code skips these two when the
		/// column is NULL instead of parsing it.
		/// </summary>
		private int? _数据行数;
		private int? _子报表数量;
		private string _报表类别;
		/// <summary>
		/// Raw bytes of the 文件 column; null until the caller sets it or a load finds a non-NULL
		/// value.
		/// </summary>
		private byte[] _文件;
		private string _学籍表格窗口显示;
		private string _学籍卡片窗口显示;
		private string _学籍变动入窗口显示;
		private string _学籍变动出窗口显示;
		private string _招生窗口显示;
		private string _招生收费窗口显示;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string 报表名称
		{
			set{ _报表名称=value;}
			get{return _报表名称;}
		}
		public string 报表描述
		{
			set{ _报表描述=value;}
			get{return _报表描述;}
		}
		public string 使用
		{
			set{ _使用=value;}
			get{return _使用;}
		}
		public string 表名
		{
			set{ _表名=value;}
			get{return _表名;}
		}
		public int? 数据行数
		{
			set{ _数据行数=value;}
			get{return _数据行数;}
		}
		public int? 子报表数量
		{
			set{ _子报表数量=value;}
			get{return _子报表数量;}
		}
		public string 报表类别
		{
			set{ _报表类别=value;}
			get{return _报表类别;}
		}
		public byte[] 文件
		{
			set{ _文件=value;}
			get{return _文件;}
		}
		public string 学籍表格窗口显示
		{
			set{ _学籍表格窗口显示=value;}
			get{return _学籍表格窗口显示;}
		}
		public string 学籍卡片窗口显示
		{
			set{ _学籍卡片窗口显示=value;}
			get{return _学籍卡片窗口显示;}
		}
		public string 学籍变动入窗口显示
		{
			set{ _学籍变动入窗口显示=value;}
			get{return _学籍变动入窗口显示;}
		}
		public string 学籍变动出窗口显示
		{
			set{ _学籍变动出窗口显示=value;}
			get{return _学籍变动出窗口显示;}
		}
		public string 招生窗口显示
		{
			set{ _招生窗口显示=value;}
			get{return _招生窗口显示;}
		}
		public string 招生收费窗口显示
		{
			set{ _招生收费窗口显示=value;}
			get{return _招生收费窗口显示;}
		}
		#endregion Model

		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbbb(int id)
		{
			// Same query and field mapping as GetModel; when no row matches, the object keeps
			// default values, so id stays 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,报表名称,报表描述,使用,表名,数据行数,子报表数量,报表类别,文件,学籍表格窗口显示,学籍卡片窗口显示,学籍变动入窗口显示,学籍变动出窗口显示,招生窗口显示,招生收费窗口显示 ");
			strSql.Append(" FROM [Tbbb] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column comes back as DBNull, which is not null but whose ToString is
				// empty, so this test skips NULL values instead of letting int.Parse throw.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// String columns have only the null test, so a NULL value is stored as an empty
				// string rather than as null.
				if(ds.Tables[0].Rows[0]["报表名称"]!=null)
				{
					this.报表名称=ds.Tables[0].Rows[0]["报表名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["报表描述"]!=null)
				{
					this.报表描述=ds.Tables[0].Rows[0]["报表描述"].ToString();
				}
				if(ds.Tables[0].Rows[0]["使用"]!=null)
				{
					this.使用=ds.Tables[0].Rows[0]["使用"].ToString();
				}
				if(ds.Tables[0].Rows[0]["表名"]!=null)
				{
					this.表名=ds.Tables[0].Rows[0]["表名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["数据行数"]!=null && ds.Tables[0].Rows[0]["数据行数"].ToString()!="")
				{
					this.数据行数=int.Parse(ds.Tables[0].Rows[0]["数据行数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["子报表数量"]!=null && ds.Tables[0].Rows[0]["子报表数量"].ToString()!="")
				{
					this.子报表数量=int.Parse(ds.Tables[0].Rows[0]["子报表数量"].ToString());
				}
				if(ds.Tables[0].Rows[0]["报表类别"]!=null)
				{
					this.报表类别=ds.Tables[0].Rows[0]["报表类别"].ToString();
				}
				// DBNull has an empty string form and is skipped; a real byte array turns into its
				// type name, passes the test, and is cast directly.
				if(ds.Tables[0].Rows[0]["文件"]!=null && ds.Tables[0].Rows[0]["文件"].ToString()!="")
				{
					this.文件=(byte[])ds.Tables[0].Rows[0]["文件"];
				}
				if(ds.Tables[0].Rows[0]["学籍表格窗口显示"]!=null)
				{
					this.学籍表格窗口显示=ds.Tables[0].Rows[0]["学籍表格窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍卡片窗口显示"]!=null)
				{
					this.学籍卡片窗口显示=ds.Tables[0].Rows[0]["学籍卡片窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍变动入窗口显示"]!=null)
				{
					this.学籍变动入窗口显示=ds.Tables[0].Rows[0]["学籍变动入窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍变动出窗口显示"]!=null)
				{
					this.学籍变动出窗口显示=ds.Tables[0].Rows[0]["学籍变动出窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["招生窗口显示"]!=null)
				{
					this.招生窗口显示=ds.Tables[0].Rows[0]["招生窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["招生收费窗口显示"]!=null)
				{
					this.招生收费窗口显示=ds.Tables[0].Rows[0]["招生收费窗口显示"].ToString();
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with this key; DbHelperSQL.Exists turns the query result into the
			// returned bool.
			strSql.Append("select count(1) from [Tbbb]");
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
			// Inserts every column except id, which the database assigns; the trailing select
			// @@IDENTITY returns that new key in the same batch.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbbb] (");
			strSql.Append("报表名称,报表描述,使用,表名,数据行数,子报表数量,报表类别,文件,学籍表格窗口显示,学籍卡片窗口显示,学籍变动入窗口显示,学籍变动出窗口显示,招生窗口显示,招生收费窗口显示)");
			strSql.Append(" values (");
			strSql.Append("@报表名称,@报表描述,@使用,@表名,@数据行数,@子报表数量,@报表类别,@文件,@学籍表格窗口显示,@学籍卡片窗口显示,@学籍变动入窗口显示,@学籍变动出窗口显示,@招生窗口显示,@招生收费窗口显示)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@报表名称", SqlDbType.VarChar,50),
					new SqlParameter("@报表描述", SqlDbType.VarChar,500),
					new SqlParameter("@使用", SqlDbType.VarChar,5),
					new SqlParameter("@表名", SqlDbType.VarChar,50),
					new SqlParameter("@数据行数", SqlDbType.Int,4),
					new SqlParameter("@子报表数量", SqlDbType.Int,4),
					new SqlParameter("@报表类别", SqlDbType.VarChar,500),
					new SqlParameter("@文件", SqlDbType.Image),
					new SqlParameter("@学籍表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@学籍卡片窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@学籍变动入窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@学籍变动出窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@招生窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@招生收费窗口显示", SqlDbType.VarChar,50)};
			// Indexes here must follow the order of the parameter array above, so adding a column
			// means changing the SQL text, the array and these lines together.
			parameters[0].Value = 报表名称;
			parameters[1].Value = 报表描述;
			parameters[2].Value = 使用;
			parameters[3].Value = 表名;
			parameters[4].Value = 数据行数;
			parameters[5].Value = 子报表数量;
			parameters[6].Value = 报表类别;
			parameters[7].Value = 文件;
			parameters[8].Value = 学籍表格窗口显示;
			parameters[9].Value = 学籍卡片窗口显示;
			parameters[10].Value = 学籍变动入窗口显示;
			parameters[11].Value = 学籍变动出窗口显示;
			parameters[12].Value = 招生窗口显示;
			parameters[13].Value = 招生收费窗口显示;

			// A null result from GetSingle becomes 0, so callers can read 0 as no key returned.
			object obj= DbHelperSQL.GetSingle(strSql.ToString(),parameters);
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
			// Writes every property except 文件 back to the row whose key equals the current id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbbb] set ");
			strSql.Append("报表名称=@报表名称,");
			strSql.Append("报表描述=@报表描述,");
			strSql.Append("使用=@使用,");
			strSql.Append("表名=@表名,");
			strSql.Append("数据行数=@数据行数,");
			strSql.Append("子报表数量=@子报表数量,");
			strSql.Append("报表类别=@报表类别,");
			strSql.Append("学籍表格窗口显示=@学籍表格窗口显示,");
			strSql.Append("学籍卡片窗口显示=@学籍卡片窗口显示,");
			strSql.Append("学籍变动入窗口显示=@学籍变动入窗口显示,");
			strSql.Append("学籍变动出窗口显示=@学籍变动出窗口显示,");
			strSql.Append("招生窗口显示=@招生窗口显示,");
			strSql.Append("招生收费窗口显示=@招生收费窗口显示");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@报表名称", SqlDbType.VarChar,50),
					new SqlParameter("@报表描述", SqlDbType.VarChar,500),
					new SqlParameter("@使用", SqlDbType.VarChar,5),
					new SqlParameter("@表名", SqlDbType.VarChar,50),
					new SqlParameter("@数据行数", SqlDbType.Int,4),
					new SqlParameter("@子报表数量", SqlDbType.Int,4),
					new SqlParameter("@报表类别", SqlDbType.VarChar,500),
					new SqlParameter("@学籍表格窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@学籍卡片窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@学籍变动入窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@学籍变动出窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@招生窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@招生收费窗口显示", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 报表名称;
			parameters[1].Value = 报表描述;
			parameters[2].Value = 使用;
			parameters[3].Value = 表名;
			parameters[4].Value = 数据行数;
			parameters[5].Value = 子报表数量;
			parameters[6].Value = 报表类别;
			parameters[7].Value = 学籍表格窗口显示;
			parameters[8].Value = 学籍卡片窗口显示;
			parameters[9].Value = 学籍变动入窗口显示;
			parameters[10].Value = 学籍变动出窗口显示;
			parameters[11].Value = 招生窗口显示;
			parameters[12].Value = 招生收费窗口显示;
			// The key is the last parameter and is bound to the where clause; if id is 0 or no row
			// has it, nothing changes and false comes back.
			parameters[13].Value = id;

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
			
			// Deletes by the id argument, not by this.id; returns false when no row had that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbbb] ");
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
			// Refills an existing object. Integer and file fields whose column is NULL keep their
			// previous values, and when no row matches no field changes at all.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,报表名称,报表描述,使用,表名,数据行数,子报表数量,报表类别,文件,学籍表格窗口显示,学籍卡片窗口显示,学籍变动入窗口显示,学籍变动出窗口显示,招生窗口显示,招生收费窗口显示 ");
			strSql.Append(" FROM [Tbbb] ");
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
				if(ds.Tables[0].Rows[0]["报表名称"]!=null)
				{
					this.报表名称=ds.Tables[0].Rows[0]["报表名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["报表描述"]!=null)
				{
					this.报表描述=ds.Tables[0].Rows[0]["报表描述"].ToString();
				}
				if(ds.Tables[0].Rows[0]["使用"]!=null)
				{
					this.使用=ds.Tables[0].Rows[0]["使用"].ToString();
				}
				if(ds.Tables[0].Rows[0]["表名"]!=null)
				{
					this.表名=ds.Tables[0].Rows[0]["表名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["数据行数"]!=null && ds.Tables[0].Rows[0]["数据行数"].ToString()!="")
				{
					this.数据行数=int.Parse(ds.Tables[0].Rows[0]["数据行数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["子报表数量"]!=null && ds.Tables[0].Rows[0]["子报表数量"].ToString()!="")
				{
					this.子报表数量=int.Parse(ds.Tables[0].Rows[0]["子报表数量"].ToString());
				}
				if(ds.Tables[0].Rows[0]["报表类别"]!=null)
				{
					this.报表类别=ds.Tables[0].Rows[0]["报表类别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["文件"]!=null && ds.Tables[0].Rows[0]["文件"].ToString()!="")
				{
					this.文件=(byte[])ds.Tables[0].Rows[0]["文件"];
				}
				if(ds.Tables[0].Rows[0]["学籍表格窗口显示"]!=null)
				{
					this.学籍表格窗口显示=ds.Tables[0].Rows[0]["学籍表格窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍卡片窗口显示"]!=null)
				{
					this.学籍卡片窗口显示=ds.Tables[0].Rows[0]["学籍卡片窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍变动入窗口显示"]!=null)
				{
					this.学籍变动入窗口显示=ds.Tables[0].Rows[0]["学籍变动入窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍变动出窗口显示"]!=null)
				{
					this.学籍变动出窗口显示=ds.Tables[0].Rows[0]["学籍变动出窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["招生窗口显示"]!=null)
				{
					this.招生窗口显示=ds.Tables[0].Rows[0]["招生窗口显示"].ToString();
				}
				if(ds.Tables[0].Rows[0]["招生收费窗口显示"]!=null)
				{
					this.招生收费窗口显示=ds.Tables[0].Rows[0]["招生收费窗口显示"].ToString();
				}
			}
		}
		public int GetId()
		{ 
			// Stays 0 when no row has this 报表名称 and 表名 pair.
			int intId = 0;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id ");
			strSql.Append(" FROM Tbbb ");
			strSql.Append(" where 报表名称=@报表名称 and 表名=@表名");
			SqlParameter[] parameters = {
					new SqlParameter("@报表名称", SqlDbType.VarChar,50),
					new SqlParameter("@表名", SqlDbType.VarChar,50)};
			// A null property is sent as an empty string, so it matches only rows holding an empty
			// string and never rows where the column is NULL.
			parameters[0].Value = (object)报表名称 ?? "";
			parameters[1].Value = (object)表名 ?? "";

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			DataTable dt = ds.Tables[0];
			if(dt.Rows.Count>0)
			{
				// When the pair occurs more than once the first returned row wins; the query has
				// no order by, so which row that is can vary.
				intId = Convert.ToInt32(dt.Rows[0]["id"].ToString());
			}
			return intId;
		}
		/// <summary>
		/// 判断报表是否已经存在
		/// </summary>
		public bool ExistsBb()
		{
			StringBuilder strSql=new StringBuilder();
			// count(*) always yields exactly one row, which is why Rows[0] is read below without
			// checking the row count.
			strSql.Append("select count(*) ");
			strSql.Append(" FROM Tbbb ");
			strSql.Append(" where 报表名称=@报表名称 and 表名=@表名");
			SqlParameter[] parameters = {
					new SqlParameter("@报表名称", SqlDbType.VarChar,50),
					new SqlParameter("@表名", SqlDbType.VarChar,50)};
			parameters[0].Value = (object)报表名称 ?? "";
			parameters[1].Value = (object)表名 ?? "";

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			DataTable dt = ds.Tables[0];
			if(Convert.ToInt32(dt.Rows[0][0].ToString())>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string zd,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// An empty column list zd falls back to *, so GetList("", "") returns every column of
			// every row.
			if(zd=="")
			{
				zd="*";
			}
			strSql.Append("select "+zd+" ");
			strSql.Append(" FROM Tbbb ");
			// strWhere is trimmed only for this emptiness test and then appended as given after
			// where; it must not be null, since Trim is called on it.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// Behaves like the two-argument overload with zd empty.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM Tbbb ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		public DataSet GetzbbList(string fid,string bblb)
		{
			string strSql;
			// Selects rows whose 报表名称 is listed as 子报表名称 in tbbbzbb under the given 父id,
			// restricted to 报表类别 equal to bblb and to rows whose 文件 is not NULL.
			strSql="select * from tbbb where 报表名称 in(select 子报表名称 from tbbbzbb where 父id=@fid)" +
				   " and 报表类别=@bblb and (文件  is not null)";
			SqlParameter[] parameters = {
					new SqlParameter("@fid", SqlDbType.VarChar,50),
					new SqlParameter("@bblb", SqlDbType.VarChar,500)};
			// Null arguments are sent as empty strings, matching as GetId describes.
			parameters[0].Value = (object)fid ?? "";
			parameters[1].Value = (object)bblb ?? "";
			return DbHelperSQL.Query(strSql,parameters);
		}
		/// <summary>
		/// 附加照片
		/// </summary>
		public static byte[] ConvertToBinary(string Path)  
		{  
			// Opens the file for reading and sizes the array to the file's full length, so the
			// whole file is held in memory at once.
			System.IO.FileStream filestream = new System.IO.FileInfo(Path).OpenRead();  
			byte[] bt = new byte[filestream.Length];  
			filestream.Read(bt, 0, System.Convert.ToInt32(filestream.Length));
			filestream.Close();    
			filestream.Dispose();    
			return bt;  
		}
		public void savephoto(string filename,int id)
		{				
			// The numeric row id is written into the SQL text. The file bytes travel separately to
			// ExecuteSqlInsertImg together with this text, which names them @fs.
			string sql="update tbbb set 文件= @fs where id="+id;
			byte[] photobinary = null;    
			// The file is read before the database is touched, so a missing file makes OpenRead
			// throw and no update runs.
			photobinary=ConvertToBinary(filename);
			DbHelperSQL.ExecuteSqlInsertImg(sql,photobinary);
		}	
		public void  delphoto(string tbname,string bbname)
		{
			// The table name comes from tbname and goes into the SQL text, while the report name
			// is a parameter. In that table, every row with a matching 报表名称 has its 文件 set to
			// NULL.
			string strsql="update "+tbname+" set 文件= null where 报表名称=@bbname" ;
			SqlParameter[] parameters = {
					new SqlParameter("@bbname", SqlDbType.VarChar,50)};
			parameters[0].Value = (object)bbname ?? "";
			DbHelperSQL.ExecuteSql(strsql,parameters);
		}	
		#endregion  BasicMethod
	}
	#endregion Model

}
