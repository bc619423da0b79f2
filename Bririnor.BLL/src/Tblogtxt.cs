/*
 * Records log entries in the Tblogtxt table, each holding a category, a date, a time, a school, an
 * operator, a computer name, an IP address, a description and a remark. Add stamps each entry with
 * the local host's name, an address from DNS and the server's current time, and inserts only the
 * properties that are not null. Loading, existence tests and deletes find an entry by id together
 * with its date. The two GetList overloads return result sets filtered either by raw SQL text or
 * by one day and a comparison operator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
using System.Net;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tblogtxt:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Tblogtxt
	{
		public Tblogtxt()
		{}
		#region Model
		private int _id;
		private string _分类;
		private DateTime _日期;
		private DateTime? _时间;
		private string _学校;
		private string _操作员;
		private string _计算机;
		private string _ip;
		private string _描述;
		private string _备注;
		/// <summary>
		/// id
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 分类
		/// </summary>
		public string 分类
		{
			set{ _分类=value;}
			get{return _分类;}
		}
		/// <summary>
		/// 日期
		/// </summary>
		public DateTime 日期
		{
			set{ _日期=value;}
			get{return _日期;}
		}
		/// <summary>
		/// 时间
		/// </summary>
		public DateTime? 时间
		{
			set{ _时间=value;}
			get{return _时间;}
		}
		/// <summary>
		/// 学校
		/// </summary>
		public string 学校
		{
			set{ _学校=value;}
			get{return _学校;}
		}
		/// <summary>
		/// 操作员
		/// </summary>
		public string 操作员
		{
			set{ _操作员=value;}
			get{return _操作员;}
		}
		/// <summary>
		/// 计算机
		/// </summary>
		public string 计算机
		{
			set{ _计算机=value;}
			get{return _计算机;}
		}
		/// <summary>
		/// ip
		/// </summary>
		public string IP
		{
			set{ _ip=value;}
			get{return _ip;}
		}
		/// <summary>
		/// 描述
		/// </summary>
		public string 描述
		{
			set{ _描述=value;}
			get{return _描述;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string 备注
		{
			set{ _备注=value;}
			get{return _备注;}
		}
		#endregion Model

        /// <summary>
        /// Loads the entry that matches both id and date. With no match, every property keeps its
        /// default.
        /// </summary>
        public Tblogtxt(int id, DateTime 日期)//查询记录初始化
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append("id,分类,日期,时间,学校,操作员,计算机,IP,描述,备注 ");
            strSql.Append(" from Tblogtxt ");
            // Both keys are spliced into the text. The date uses DateTime's default ToString,
            // which follows the current culture and includes the time of day, so a row matches
            // only when SQL Server reads that text back as the stored value.
            strSql.Append(" where id=" + id + " and 日期='" + 日期 + "'");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                // String columns are copied without the emptiness test used for id and the two
                // dates, so a NULL column becomes an empty string, not null.
                this.分类 = ds.Tables[0].Rows[0]["分类"].ToString();
                if (ds.Tables[0].Rows[0]["日期"].ToString() != "")
                {
                    this.日期 = DateTime.Parse(ds.Tables[0].Rows[0]["日期"].ToString());
                }
                if (ds.Tables[0].Rows[0]["时间"].ToString() != "")
                {
                    this.时间 = DateTime.Parse(ds.Tables[0].Rows[0]["时间"].ToString());
                }
                this.学校 = ds.Tables[0].Rows[0]["学校"].ToString();
                this.操作员 = ds.Tables[0].Rows[0]["操作员"].ToString();
                this.计算机 = ds.Tables[0].Rows[0]["计算机"].ToString();
                this.IP = ds.Tables[0].Rows[0]["IP"].ToString();
                this.描述 = ds.Tables[0].Rows[0]["描述"].ToString();
                this.备注 = ds.Tables[0].Rows[0]["备注"].ToString();
            }
        }
       
         /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id, DateTime 日期)
        {
            // Uses the same key and the same date-to-text rule as the constructor, and passes the
            // count query to DbHelperSQL.Exists for the answer.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tblogtxt where id=" + id + " and 日期='" + 日期 + "'");

            return DbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            //获取计算机信息
            string name = Dns.GetHostName();
            // The host name and its addresses are looked up on the machine running this code.
            // These values overwrite whatever 计算机 and IP held before.
            IPHostEntry ipEntry = Dns.GetHostEntry(name);
            string ip = "";
            try 
	        {	        
                // Prefers the second address. When the list holds only one, the index throws and
                // the catch falls back to the first; an empty list makes that fallback throw as
                // well.
                ip = ipEntry.AddressList[1].ToString();
	         }
	        catch (Exception)
	        {

		        ip = ipEntry.AddressList[0].ToString();
	        }
           
            string computername = name;

            计算机 = computername;
            IP = ip;

            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // The column list and the value list are built in step, each entry ending in a comma.
            // A property joins the insert only when it is not null: an empty string still counts
            // as a value, while null leaves the column to its database default.
            if (分类 != null)
            {
                strSql1.Append("分类,");
                strSql2.Append("@分类,");
                parameters.Add(new SqlParameter("@分类", SqlDbType.VarChar) { Value = 分类 });
            }
            strSql1.Append("日期,");
            // 日期 is always inserted from getdate(), the server clock, so the 日期 property is
            // ignored here. This fixed entry also keeps both lists non-empty for the Remove calls
            // below. 时间 never appears in the insert.
            strSql2.Append("getdate()" + ",");
            if (学校 != null)
            {
                strSql1.Append("学校,");
                strSql2.Append("@学校,");
                parameters.Add(new SqlParameter("@学校", SqlDbType.VarChar) { Value = 学校 });
            }
            if (操作员 != null)
            {
                strSql1.Append("操作员,");
                strSql2.Append("@操作员,");
                parameters.Add(new SqlParameter("@操作员", SqlDbType.VarChar) { Value = 操作员 });
            }
            if (计算机 != null)
            {
                strSql1.Append("计算机,");
                strSql2.Append("@计算机,");
                parameters.Add(new SqlParameter("@计算机", SqlDbType.VarChar) { Value = 计算机 });
            }
            if (IP != null)
            {
                strSql1.Append("IP,");
                strSql2.Append("@IP,");
                parameters.Add(new SqlParameter("@IP", SqlDbType.VarChar) { Value = IP });
            }
            if (描述 != null)
            {
                strSql1.Append("描述,");
                strSql2.Append("@描述,");
                parameters.Add(new SqlParameter("@描述", SqlDbType.VarChar) { Value = 描述 });
            }
            if (备注 != null)
            {
                strSql1.Append("备注,");
                strSql2.Append("@备注,");
                parameters.Add(new SqlParameter("@备注", SqlDbType.VarChar) { Value = 备注 });
            }
            strSql.Append("insert into Tblogtxt(");
            // Remove drops the final comma, so "分类,日期," becomes "分类,日期".
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            strSql.Append(";select @@IDENTITY");

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters.ToArray());
            // A null result from GetSingle makes Add return 1. Otherwise it returns the new
            // identity from select @@IDENTITY.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id, DateTime 日期)
        {

            // Deletes by id and date, using the same date-to-text rule, and discards the count of
            // affected rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Tblogtxt ");
            strSql.Append(" where id=" + id + " and 日期='" + 日期 + "'");
            DbHelperSQL.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id, DateTime 日期)
        {

            // Refills this instance from the first entry that matches id and date, by the same
            // field rules as the loading constructor.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1  ");
            strSql.Append(" id,分类,日期,时间,学校,操作员,计算机,IP,描述,备注 ");
            strSql.Append(" from Tblogtxt ");
            strSql.Append(" where id=" + id + " and 日期='" + 日期 + "' ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                this.分类 = ds.Tables[0].Rows[0]["分类"].ToString();
                if (ds.Tables[0].Rows[0]["日期"].ToString() != "")
                {
                    this.日期 = DateTime.Parse(ds.Tables[0].Rows[0]["日期"].ToString());
                }
                if (ds.Tables[0].Rows[0]["时间"].ToString() != "")
                {
                    this.时间 = DateTime.Parse(ds.Tables[0].Rows[0]["时间"].ToString());
                }
                this.学校 = ds.Tables[0].Rows[0]["学校"].ToString();
                this.操作员 = ds.Tables[0].Rows[0]["操作员"].ToString();
                this.计算机 = ds.Tables[0].Rows[0]["计算机"].ToString();
                this.IP = ds.Tables[0].Rows[0]["IP"].ToString();
                this.描述 = ds.Tables[0].Rows[0]["描述"].ToString();
                this.备注 = ds.Tables[0].Rows[0]["备注"].ToString();
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns every column, unsorted, for all entries or for those that pass the raw
            // caller condition. A null strWhere throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM Tblogtxt ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
       /// 获得数据列表
       /// </summary>
        public DataSet GetList(string cxdate,string cxfs)
        {
            // Filters entries by one day string and one operator, newest id first. An empty cxdate
            // returns every entry and cxfs is then not examined.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 分类,日期,操作员,计算机,IP,描述,备注 ");
            strSql.Append(" FROM Tblogtxt ");
            SqlParameter[] parameters = {
					new SqlParameter("@日期1", SqlDbType.VarChar,50),
					new SqlParameter("@日期2", SqlDbType.VarChar,50)};
            // The day bounds are sent as text and converted by SQL Server when compared with 日期.
            // For a cxdate of D they are "D 00:00:00" and "D 23:59:59".
            parameters[0].Value = cxdate + " 00:00:00";
            parameters[1].Value = cxdate + " 23:59:59";
            string where = "";
            if (cxdate != "")
            {
                // Any operator other than "=" compares 日期 with the start of the day, so "<"
                // selects entries before that day and ">=" selects entries from it onward.
                if (cxfs != "=")//追加条件
                {
                    // The operator is written into the SQL text, so only the listed comparison
                    // operators get through, checked after trimming. A null cxfs or any other
                    // value throws ArgumentException.
                    switch (cxfs == null ? null : cxfs.Trim())
                    {
                        case ">":
                        case "<":
                        case ">=":
                        case "<=":
                        case "<>":
                        case "!=":
                        case "!<":
                        case "!>":
                            break;
                        default:
                            throw new ArgumentException("不支持的比较运算符", "cxfs");
                    }
                    // where is still empty at this point, so the result is " where 日期" followed by
                    // the operator and "@日期1".
                    if (where != "")
                    {
                        where = where + " and 日期" + cxfs + "@日期1";
                    }
                    else
                    {
                        where = " where 日期" + cxfs + "@日期1";
                    }
                }
                else//相等时取一天时间
                {
                    // Equality means the whole day: from 00:00:00 inclusive up to, but not
                    // including, 23:59:59.
                    if (where != "")
                    {
                        where = where + " and  日期" + ">=@日期1 and 日期" + "<@日期2";
                    }
                    else
                    {
                        where = " where 日期" + ">=@日期1 and 日期" + "<@日期2";
                    }
                }
            }

            if (where != "")
            {
                strSql.Append(where);
            }
            // Both parameters are always passed, even when the statement uses neither of them.
            strSql.Append(" order by id desc");
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
	}
}
