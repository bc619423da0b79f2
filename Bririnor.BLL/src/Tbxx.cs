/*
 * Maps rows of the [Tbxx] table onto a serializable object with one backing field per column, and
 * reads and writes them through the DbHelperSQL helpers using named SqlParameters. An instance is
 * filled either by the id constructor or by GetModel, which run the same select and copy only
 * non-empty columns. Add and Update then send the current property values back, so properties are
 * loaded or set before those calls. Exists, ExistsXx and Getxxdm answer lookups by id or by 名称,
 * and GetList returns filtered rows ordered by 父id then 顺序. boolzxxsh first checks a name against
 * tbjb and then checks a 父id/名称 pair in tbxx.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// 数据访问类:Tbxx
	/// </summary>
	[Serializable]
	public class Tbxx
	{
		/// <summary>
		/// Leaves id at 0, the nullable ints null and every string null; Add and Update send
		/// whatever the fields hold, so they need setting first.
		/// </summary>
		public Tbxx()
		{}
		#region Model
		/// <summary>
		/// Add never sends _id because the database assigns it; Update uses it as the where key.
		/// </summary>
		private int _id;
		/// <summary>
		/// _父id and _顺序 are nullable so that a NULL column can stay null after loading; GetList
		/// sorts by both.
		/// </summary>
		private int? _父id;
		private int? _顺序;
		private string _代码;
		private string _名称;
		private string _地址;
		private string _联系电话;
		private string _中心校;
		/// <summary>
		/// _幼儿园 through _职高 and _中心校 go out as VarChar of size 2 in Add and Update, against 50 for
		/// _代码, _名称 and _联系电话 and 200 for _地址 and _备注.
		/// </summary>
		private string _幼儿园;
		private string _小学;
		private string _初中;
		private string _高中;
		private string _职高;
		private string _备注;

		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? 父id
		{
			set{ _父id=value;}
			get{return _父id;}
		}
		public int? 顺序
		{
			set{ _顺序=value;}
			get{return _顺序;}
		}
		public string 代码
		{
			set{ _代码=value;}
			get{return _代码;}
		}
		public string 名称
		{
			set{ _名称=value;}
			get{return _名称;}
		}
		public string 地址
		{
			set{ _地址=value;}
			get{return _地址;}
		}
		public string 中心校
		{
			set{ _中心校=value;}
			get{return _中心校;}
		}
		public string 联系电话
		{
			set{ _联系电话=value;}
			get{return _联系电话;}
		}
		public string 幼儿园
		{
			set{ _幼儿园=value;}
			get{return _幼儿园;}
		}
		public string 小学
		{
			set{ _小学=value;}
			get{return _小学;}
		}
		public string 初中
		{
			set{ _初中=value;}
			get{return _初中;}
		}
		public string 高中
		{
			set{ _高中=value;}
			get{return _高中;}
		}
		public string 职高
		{
			set{ _职高=value;}
			get{return _职高;}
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
		public Tbxx(int id)
		{
			// When no row matches, every field keeps its default, so id staying 0 is the only sign
			// that nothing was found.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,顺序,代码,名称,地址,联系电话,幼儿园,中心校,小学,初中,高中,职高,备注 ");
			strSql.Append(" FROM [Tbxx] ");
			strSql.Append(" where id=@id ");
			// The id is bound as an Int parameter rather than written into the text.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only Rows[0] is copied, even if several rows come back.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Each column is copied only when its string form is non-empty; a DBNull converts
				// to "" and is skipped, so for example a NULL 父id leaves 父id null.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
				// For string columns the same check skips a stored empty string as well as NULL,
				// so on a fresh instance the property stays null rather than "".
				if(ds.Tables[0].Rows[0]["代码"]!=null && ds.Tables[0].Rows[0]["代码"].ToString()!="")
				{
					代码=ds.Tables[0].Rows[0]["代码"].ToString();
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null && ds.Tables[0].Rows[0]["名称"].ToString()!="")
				{
					名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["地址"]!=null && ds.Tables[0].Rows[0]["地址"].ToString()!="")
				{
					地址=ds.Tables[0].Rows[0]["地址"].ToString();
				}
				if(ds.Tables[0].Rows[0]["联系电话"]!=null && ds.Tables[0].Rows[0]["联系电话"].ToString()!="")
				{
					联系电话=ds.Tables[0].Rows[0]["联系电话"].ToString();
				}
				if(ds.Tables[0].Rows[0]["幼儿园"]!=null && ds.Tables[0].Rows[0]["幼儿园"].ToString()!="")
				{
					幼儿园=ds.Tables[0].Rows[0]["幼儿园"].ToString();
				}
				if(ds.Tables[0].Rows[0]["小学"]!=null && ds.Tables[0].Rows[0]["小学"].ToString()!="")
				{
					小学=ds.Tables[0].Rows[0]["小学"].ToString();
				}
				if(ds.Tables[0].Rows[0]["初中"]!=null && ds.Tables[0].Rows[0]["初中"].ToString()!="")
				{
					初中=ds.Tables[0].Rows[0]["初中"].ToString();
				}
				if(ds.Tables[0].Rows[0]["高中"]!=null && ds.Tables[0].Rows[0]["高中"].ToString()!="")
				{
					高中=ds.Tables[0].Rows[0]["高中"].ToString();
				}
				if(ds.Tables[0].Rows[0]["职高"]!=null && ds.Tables[0].Rows[0]["职高"].ToString()!="")
				{
					职高=ds.Tables[0].Rows[0]["职高"].ToString();
				}
				if(ds.Tables[0].Rows[0]["备注"]!=null && ds.Tables[0].Rows[0]["备注"].ToString()!="")
				{
					备注=ds.Tables[0].Rows[0]["备注"].ToString();
				}
                if (ds.Tables[0].Rows[0]["中心校"] != null && ds.Tables[0].Rows[0]["中心校"].ToString() != "")
				{
                    中心校 = ds.Tables[0].Rows[0]["中心校"].ToString();
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts rows with the given id and returns DbHelperSQL.Exists's answer unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbxx]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

        /// <summary>
        /// 根据学校名称得到学校代码
        /// </summary>
        public string Getxxdm(string xx)
        {

            // Finds 代码 by an exact match on 名称.
            string strSql = "select 代码 from tbxx where 名称=@名称";
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar)	};
            // A null argument is replaced by "", so the parameter is given a value instead of
            // null.
            parameters[0].Value = xx ?? "";
            object obj = DbHelperSQL.GetSingle(strSql, parameters);
            // A null from GetSingle becomes "", so callers always get a string back.
            if (obj == null)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add()
		{
			// Inserts every column except id and appends select @@IDENTITY to the same batch, so
			// one GetSingle call both inserts the row and returns its new identity.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbxx] (");
            strSql.Append("父id,顺序,代码,名称,地址,联系电话,幼儿园,小学,初中,高中,职高,备注,中心校)");
            strSql.Append(" values (");
            strSql.Append("@父id,@顺序,@代码,@名称,@地址,@联系电话,@幼儿园,@小学,@初中,@高中,@职高,@备注,@中心校)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@地址", SqlDbType.VarChar,200),
					new SqlParameter("@联系电话", SqlDbType.VarChar,50),
					new SqlParameter("@幼儿园", SqlDbType.VarChar,2),
					new SqlParameter("@小学", SqlDbType.VarChar,2),
					new SqlParameter("@初中", SqlDbType.VarChar,2),
					new SqlParameter("@高中", SqlDbType.VarChar,2),
					new SqlParameter("@职高", SqlDbType.VarChar,2),
                    new SqlParameter("@备注", SqlDbType.VarChar, 200),
                    new SqlParameter("@中心校", SqlDbType.VarChar, 2)};
			parameters[0].Value = 父id;
			parameters[1].Value = 顺序;
			parameters[2].Value = 代码;
			parameters[3].Value = 名称;
			parameters[4].Value = 地址;
			parameters[5].Value = 联系电话;
			parameters[6].Value = 幼儿园;
			parameters[7].Value = 小学;
			parameters[8].Value = 初中;
			parameters[9].Value = 高中;
			parameters[10].Value = 职高;
            parameters[11].Value = 备注;
            parameters[12].Value = 中心校;

            // @@IDENTITY comes back as a numeric value, which Convert.ToInt32 narrows to int; a
            // null result is reported as 0.
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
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
			// Overwrites every column except id in the row whose id equals this.id, so any field
			// not loaded or set beforehand is written as whatever it holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbxx] set ");
			strSql.Append("父id=@父id,");
			strSql.Append("顺序=@顺序,");
			strSql.Append("代码=@代码,");
			strSql.Append("名称=@名称,");
			strSql.Append("地址=@地址,");
			strSql.Append("联系电话=@联系电话,");
			strSql.Append("幼儿园=@幼儿园,");
			strSql.Append("小学=@小学,");
			strSql.Append("初中=@初中,");
			strSql.Append("高中=@高中,");
            strSql.Append("职高=@职高,");
            strSql.Append("备注=@备注,");
            strSql.Append("中心校=@中心校");
			strSql.Append(" where id=@id ");
			// @id sits before @中心校 here, unlike in the SET list; SqlClient binds text-command
			// parameters by name, so this order works as long as index 12 gets id and 13 gets 中心校.
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@地址", SqlDbType.VarChar,200),
					new SqlParameter("@联系电话", SqlDbType.VarChar,50),
					new SqlParameter("@幼儿园", SqlDbType.VarChar,2),
					new SqlParameter("@小学", SqlDbType.VarChar,2),
					new SqlParameter("@初中", SqlDbType.VarChar,2),
					new SqlParameter("@高中", SqlDbType.VarChar,2),
					new SqlParameter("@职高", SqlDbType.VarChar,2),
                    new SqlParameter("@备注", SqlDbType.VarChar, 200),
					new SqlParameter("@id", SqlDbType.Int,4),
                    new SqlParameter("@中心校", SqlDbType.VarChar, 2)};
			parameters[0].Value = 父id;
			parameters[1].Value = 顺序;
			parameters[2].Value = 代码;
			parameters[3].Value = 名称;
			parameters[4].Value = 地址;
			parameters[5].Value = 联系电话;
			parameters[6].Value = 幼儿园;
			parameters[7].Value = 小学;
			parameters[8].Value = 初中;
			parameters[9].Value = 高中;
			parameters[10].Value = 职高;
            parameters[11].Value = 备注;
            parameters[12].Value = id;
            parameters[13].Value = 中心校;
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // True when at least one row changed, false when no row has this id.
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
			
			// Uses the id argument, not this.id, and leaves the instance's fields untouched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbxx] ");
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
			
			// Runs the same query as the id constructor but fills an existing instance, and empty
			// columns are skipped. Loading row A with 地址 set and then row B with a NULL 地址
			// therefore leaves A's 地址 in place.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,顺序,代码,名称,地址,联系电话,幼儿园,小学,初中,高中,职高,备注,中心校 ");
			strSql.Append(" FROM [Tbxx] ");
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
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
				if(ds.Tables[0].Rows[0]["代码"]!=null && ds.Tables[0].Rows[0]["代码"].ToString()!="")
				{
					代码=ds.Tables[0].Rows[0]["代码"].ToString();
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null && ds.Tables[0].Rows[0]["名称"].ToString()!="")
				{
					名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["地址"]!=null && ds.Tables[0].Rows[0]["地址"].ToString()!="")
				{
					地址=ds.Tables[0].Rows[0]["地址"].ToString();
				}
				if(ds.Tables[0].Rows[0]["联系电话"]!=null && ds.Tables[0].Rows[0]["联系电话"].ToString()!="")
				{
					联系电话=ds.Tables[0].Rows[0]["联系电话"].ToString();
				}
				if(ds.Tables[0].Rows[0]["幼儿园"]!=null && ds.Tables[0].Rows[0]["幼儿园"].ToString()!="")
				{
					幼儿园=ds.Tables[0].Rows[0]["幼儿园"].ToString();
				}
				if(ds.Tables[0].Rows[0]["小学"]!=null && ds.Tables[0].Rows[0]["小学"].ToString()!="")
				{
					小学=ds.Tables[0].Rows[0]["小学"].ToString();
				}
				if(ds.Tables[0].Rows[0]["初中"]!=null && ds.Tables[0].Rows[0]["初中"].ToString()!="")
				{
					初中=ds.Tables[0].Rows[0]["初中"].ToString();
				}
				if(ds.Tables[0].Rows[0]["高中"]!=null && ds.Tables[0].Rows[0]["高中"].ToString()!="")
				{
					高中=ds.Tables[0].Rows[0]["高中"].ToString();
				}
				if(ds.Tables[0].Rows[0]["职高"]!=null && ds.Tables[0].Rows[0]["职高"].ToString()!="")
				{
					职高=ds.Tables[0].Rows[0]["职高"].ToString();
				}
				if(ds.Tables[0].Rows[0]["备注"]!=null && ds.Tables[0].Rows[0]["备注"].ToString()!="")
				{
					备注=ds.Tables[0].Rows[0]["备注"].ToString();
				}
                if (ds.Tables[0].Rows[0]["中心校"] != null && ds.Tables[0].Rows[0]["中心校"].ToString() != "")
				{
                    中心校 = ds.Tables[0].Rows[0]["中心校"].ToString();
				}
			}
		}
        /// <summary>
        /// 是否存在该学校记录
        /// </summary>
        public bool ExistsXx(string xxname)
        {
            // Counts rows whose 名称 equals xxname exactly, as the database compares it, and passes
            // the count to DbHelperSQL.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbxx");
            strSql.Append(" where 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,200)	};
            parameters[0].Value = xxname;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended verbatim after "where", so it must be a complete SQL condition;
			// an empty or whitespace-only string returns every row, and a null one throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbxx] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // In SQL Server ascending order, NULL 父id or 顺序 values sort first.
            strSql.Append(" order by 父id asc,顺序 asc");
			return DbHelperSQL.Query(strSql.ToString());
		}
        public bool boolzxxsh(string xzid, string qxxx, string jb)
        {
            string qxjb = jb;

            // Only the text before the first '(' is looked up: "ABC(12)" splits into "ABC" and
            // "12)", and "ABC" is searched. A jb with no '(' is used whole, and a null jb throws
            // here.
            string[] jbarry = qxjb.Split('(');
            // The match is limited to tbjb rows with 类别 '小学', and only whether any row exists
            // decides the next step.
            string strsql = "select id from tbjb where 类别='小学' and 名称=@名称";
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar)	};
            parameters[0].Value = jbarry[0];

            DataSet ds = DbHelperSQL.Query(strsql, parameters);
            if (ds.Tables[0].Rows.Count == 0)
            {//如果教办不对，返回假。
                return false;
            }
            else
            {//如果教办正常，则查询选择的学校是不是该街道的学校
                // Counts tbxx rows that have both 父id equal to xzid and 名称 equal to qxxx. xzid is
                // passed as text and left to the database to compare with 父id.
                strsql = "select count(*) from tbxx where 父id=@父id and 名称=@名称";
                SqlParameter[] xxparameters = {
					new SqlParameter("@父id", SqlDbType.VarChar),
					new SqlParameter("@名称", SqlDbType.VarChar)	};
                xxparameters[0].Value = xzid;
                xxparameters[1].Value = qxxx ?? "";
                ds = DbHelperSQL.Query(strsql, xxparameters);
                // count(*) always yields one row, so the Rows.Count test is a guard; a count of 0
                // means the pair is absent and false is returned.
                if (ds.Tables[0].Rows.Count == 0 || Convert.ToInt32(ds.Tables[0].Rows[0][0]) == 0)
                {//如果学校不属于该街道，返回假。
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion  BasicMethod
    }
}
