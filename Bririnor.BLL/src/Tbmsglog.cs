/*
 * Maps one row of the Tbmsglog table onto an object and runs that table's SQL through DbHelperSQL.
 * The id constructor or GetModel fills the private fields from a single row. Add and Update write
 * those fields back with SQL parameters. Exists and Delete take only an id and leave the fields
 * alone. The GetList overloads and GetTopList return whole DataSets rather than objects.
 */
using System; 
using System.Data; 
using System.Text; 
using System.Data.SqlClient; 
using Bririnor.DBUtility;

namespace Bririnor.BLL
{
	/// <summary>
	/// 数据访问类:Tbmsglog
	/// </summary>
	[Serializable]
	public class Tbmsglog
	{
		/// <summary>
		/// Leaves every field at its default, so the caller sets properties before calling Add or
		/// Update.
		/// </summary>
		public Tbmsglog()
		{}
		#region Model
		/// <summary>
		/// Each field backs one column of the same name; the date and count are nullable so they
		/// stay null when the loaded column is empty.
		/// </summary>
		private int _id;
		private DateTime? _发送日期;
		private string _操作员;
		private string _计算机;
		private string _ip;
		private string _短信内容;
		private int? _成功条数;
        private string _类别;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public DateTime? 发送日期
		{
			set{ _发送日期=value;}
			get{return _发送日期;}
		}
		public string 操作员
		{
			set{ _操作员=value;}
			get{return _操作员;}
		}
		public string 计算机
		{
			set{ _计算机=value;}
			get{return _计算机;}
		}
		public string IP
		{
			set{ _ip=value;}
			get{return _ip;}
		}
		public string 短信内容
		{
			set{ _短信内容=value;}
			get{return _短信内容;}
		}
		public int? 成功条数
		{
			set{ _成功条数=value;}
			get{return _成功条数;}
		}

        public string 类别
        {
            set { _类别 = value; }
            get { return _类别; }
        }
		#endregion Model

		#region  Method


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbmsglog(int id)
		{
			// Loads the row whose id matches; when no row is found, every field keeps its default
			// value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,发送日期,操作员,计算机,IP,短信内容,成功条数,类别 ");
			strSql.Append(" FROM [Tbmsglog] ");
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
				// A NULL date or count turns into an empty string under ToString(), so the
				// empty-string test skips the parse and leaves the field null.
				if(ds.Tables[0].Rows[0]["发送日期"]!=null && ds.Tables[0].Rows[0]["发送日期"].ToString()!="")
				{
					_发送日期=DateTime.Parse(ds.Tables[0].Rows[0]["发送日期"].ToString());
				}
				// For text columns a NULL value becomes an empty string rather than null, because
				// ToString() is assigned without an empty-string test.
				if(ds.Tables[0].Rows[0]["操作员"]!=null)
				{
					_操作员=ds.Tables[0].Rows[0]["操作员"].ToString();
				}
				if(ds.Tables[0].Rows[0]["计算机"]!=null)
				{
					_计算机=ds.Tables[0].Rows[0]["计算机"].ToString();
				}
				if(ds.Tables[0].Rows[0]["IP"]!=null)
				{
					_ip=ds.Tables[0].Rows[0]["IP"].ToString();
				}
				if(ds.Tables[0].Rows[0]["短信内容"]!=null)
				{
					_短信内容=ds.Tables[0].Rows[0]["短信内容"].ToString();
				}
				if(ds.Tables[0].Rows[0]["成功条数"]!=null && ds.Tables[0].Rows[0]["成功条数"].ToString()!="")
				{
					_成功条数=int.Parse(ds.Tables[0].Rows[0]["成功条数"].ToString());
				}
				if (ds.Tables[0].Rows[0]["类别"] != null)
				{
                    _类别 = ds.Tables[0].Rows[0]["类别"].ToString();
				}
			}
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbmsglog]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// Builds a count(1) query for the id and hands the decision to DbHelperSQL.Exists.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update()
		{
			StringBuilder strSql=new StringBuilder();
			// Overwrites every non-key column of the row matching the current id with this
			// object's field values, including nulls left by an empty load.
			strSql.Append("update [Tbmsglog] set ");
			strSql.Append("发送日期=@发送日期,");
			strSql.Append("操作员=@操作员,");
			strSql.Append("计算机=@计算机,");
			strSql.Append("IP=@IP,");
			strSql.Append("短信内容=@短信内容,");
			strSql.Append("成功条数=@成功条数,");
			strSql.Append("类别=@类别");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@发送日期", SqlDbType.DateTime),
					new SqlParameter("@操作员", SqlDbType.VarChar,50),
					new SqlParameter("@计算机", SqlDbType.VarChar,100),
					new SqlParameter("@IP", SqlDbType.VarChar,50),
					new SqlParameter("@短信内容", SqlDbType.VarChar,200),
					new SqlParameter("@成功条数", SqlDbType.Int,4),
					new SqlParameter("@类别", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = _发送日期;
			parameters[1].Value = _操作员;
			parameters[2].Value = _计算机;
			parameters[3].Value = _ip;
			parameters[4].Value = _短信内容;
			parameters[5].Value = _成功条数;
			parameters[6].Value = _类别;
			parameters[7].Value = id;

			// Reports true when at least one row was changed, so an id with no matching row gives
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
			
			StringBuilder strSql=new StringBuilder();
			// Works only from the id argument and neither reads nor clears this object's fields.
			strSql.Append("delete from [Tbmsglog] ");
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
			// Repeats the constructor's loading on an existing instance; when no row matches, the
			// fields keep whatever values they already held.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,发送日期,操作员,计算机,IP,短信内容,成功条数,类别 ");
			strSql.Append(" FROM [Tbmsglog] ");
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
				if(ds.Tables[0].Rows[0]["发送日期"]!=null && ds.Tables[0].Rows[0]["发送日期"].ToString()!="")
				{
					_发送日期=DateTime.Parse(ds.Tables[0].Rows[0]["发送日期"].ToString());
				}
				if(ds.Tables[0].Rows[0]["操作员"]!=null)
				{
					_操作员=ds.Tables[0].Rows[0]["操作员"].ToString();
				}
				if(ds.Tables[0].Rows[0]["计算机"]!=null)
				{
					_计算机=ds.Tables[0].Rows[0]["计算机"].ToString();
				}
				if(ds.Tables[0].Rows[0]["IP"]!=null)
				{
					_ip=ds.Tables[0].Rows[0]["IP"].ToString();
				}
				if(ds.Tables[0].Rows[0]["短信内容"]!=null)
				{
					_短信内容=ds.Tables[0].Rows[0]["短信内容"].ToString();
				}
				if(ds.Tables[0].Rows[0]["成功条数"]!=null && ds.Tables[0].Rows[0]["成功条数"].ToString()!="")
				{
					_成功条数=int.Parse(ds.Tables[0].Rows[0]["成功条数"].ToString());
				}
				if(ds.Tables[0].Rows[0]["类别"]!=null)
				{
                    _类别 = ds.Tables[0].Rows[0]["类别"].ToString();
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
			strSql.Append(" FROM [Tbmsglog] ");
			// The condition text is appended as given after "where"; an empty or whitespace-only
			// string returns every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetTopList(string strWhere,string strTop)
		{
			StringBuilder strSql=new StringBuilder();
			// An empty string or "0" means no row limit; otherwise the trimmed text is parsed, so
			// "10" yields "select top 10 *" and the rows come newest send date first.
			if(strTop!="" && strTop!="0")
			{
			    strSql.Append("select top "+int.Parse(strTop.Trim())+" * ");
			}
			else
			{
                strSql.Append("select * ");
			}
			strSql.Append(" FROM [Tbmsglog] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by 发送日期 desc");
			return DbHelperSQL.Query(strSql.ToString());
		}
        /// <summary>
        /// 按发送日期获得数据列表
        /// </summary>
        public DataSet GetList(string cxdate, string cxfs)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns only the display columns, without id or 类别, and always sorts newest id
            // first.
            strSql.Append("select 发送日期,操作员,计算机,IP,短信内容,成功条数 ");
            strSql.Append(" FROM Tbmsglog ");
            string strWhere="";
            SqlParameter[] parameters = new SqlParameter[0];
            // An empty date string adds no filter and passes an empty parameter array.
            if(cxdate!="")
				{
					// Any operator outside the six listed ones falls back to "=".
					if(cxfs!="=" && cxfs!=">" && cxfs!="<" && cxfs!=">=" && cxfs!="<=" && cxfs!="<>")
					{
						cxfs="=";
					}
					if(cxfs!="=")
					{
						// A non-equality operator is compared against midnight of the given day,
						// so ">" with a date string d keeps rows after "d 00:00:00".
						strWhere=" where 发送日期"+cxfs+"@begin";
						parameters = new SqlParameter[] {
								new SqlParameter("@begin", SqlDbType.VarChar,100)};
						parameters[0].Value = cxdate+" 00:00:00";
					}
					else
					{
						// Equality is widened to the whole day: for a date string d the bounds are
						// "d 00:00:00" and "d 23:59:59".
						strWhere=" where 发送日期>=@begin and 发送日期<@end";
						parameters = new SqlParameter[] {
								new SqlParameter("@begin", SqlDbType.VarChar,100),
								new SqlParameter("@end", SqlDbType.VarChar,100)};
						parameters[0].Value = cxdate+" 00:00:00";
						parameters[1].Value = cxdate+" 23:59:59";
					}
				}
            if(strWhere!="")
			{
				strSql.Append(strWhere);
			}
            strSql.Append(" order by id desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        /// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add()
		{
            // Records the local host name and one of its resolved addresses on this object before
            // inserting.
            string Name = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(Name);
            String strIP = "";
            try
            {
                // The second resolved address is used when there is one; with only one address the
                // index fails and the catch takes the first.
                strIP = ipEntry.AddressList[1].ToString();
            }
            catch (Exception)
            {
                strIP = ipEntry.AddressList[0].ToString();
            }

            // Setting these properties means the object holds the machine name and address after
            // Add returns.
            计算机 = Name;
            IP = strIP; 
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into [Tbmsglog] (");
            strSql.Append("发送日期,操作员,计算机,IP,短信内容,类别,成功条数)");
			strSql.Append(" values (");
            // The send date is taken from the server's getdate(), so the 发送日期 field is neither
            // written nor refreshed here.
            strSql.Append("getdate(),@操作员,@计算机,@IP,@短信内容,@类别,@成功条数)");
			// The trailing select returns the identity value generated for the inserted row.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {					
					new SqlParameter("@操作员", SqlDbType.VarChar,50),
					new SqlParameter("@计算机", SqlDbType.VarChar,100),
					new SqlParameter("@IP", SqlDbType.VarChar,50),
					new SqlParameter("@短信内容", SqlDbType.VarChar,200),
					new SqlParameter("@类别", SqlDbType.VarChar,50),
					new SqlParameter("@成功条数", SqlDbType.Int,4)};
			parameters[0].Value = 操作员;
			parameters[1].Value = 计算机;
			parameters[2].Value = IP;
			parameters[3].Value = 短信内容;
			parameters[4].Value = 类别;
			parameters[5].Value = 成功条数;
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			// Returns that new identity converted to int, or 0 when nothing is returned.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		#endregion  Method
	}
}
