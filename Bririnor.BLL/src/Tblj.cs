/*
 * Maps one row of the tblj table onto an object whose four properties carry id, order, code and
 * name, and reaches SQL Server through DbHelperSQL. A row is loaded by passing an id to the
 * constructor or by calling GetModel, and both copy the first matching row into the properties.
 * Add and Update read the current property values, so a caller sets those properties first. For
 * Update, id must also hold the key of an existing row. Exists, Existslj, Delete and GetList take
 * their keys as arguments and leave the instance untouched, while Getmaxsx suggests the next order
 * value.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.BLL
{
	/// <summary>
	/// Tblj:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Tblj
	{
		public Tblj()
		{}
		#region Model
		private int _id;
		private int? _顺序;
		private string _代码;
		private string _名称;
		/// <summary>
		/// id
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 顺序
		/// </summary>
		public int? 顺序
		{
			set{ _顺序=value;}
			get{return _顺序;}
		}
		/// <summary>
		/// 代码
		/// </summary>
		public string 代码
		{
			set{ _代码=value;}
			get{return _代码;}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string 名称
		{
			set{ _名称=value;}
			get{return _名称;}
		}
		#endregion Model

        /// <summary>
        /// Loads the row with the given id into this instance. When no row matches, every property
        /// keeps its default: id stays 0 and the rest stay null.
        /// </summary>
        public Tblj(int id)//查询记录初始化
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,顺序,代码,名称,开设科目 ");
            strSql.Append(" FROM [tblj] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first returned row is read. A database NULL arrives as DBNull, whose
                // text is empty, so this emptiness test is what skips NULL columns and leaves the
                // matching property as it was.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"] != null && ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    // The order value is parsed from its text form, so any non-empty value that is
                    // not a valid integer string makes int.Parse throw.
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["代码"] != null && ds.Tables[0].Rows[0]["代码"].ToString() != "")
                {
                    this.代码 = ds.Tables[0].Rows[0]["代码"].ToString();
                }
                if (ds.Tables[0].Rows[0]["名称"] != null && ds.Tables[0].Rows[0]["名称"].ToString() != "")
                {
                    this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                }
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            // Counts the rows with this id and passes the count query to DbHelperSQL.Exists, which
            // gives the true or false answer.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [tblj]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
            parameters[0].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }
       
         /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Existslj(string ljname)
        {
            // Looks for an exact match on name, sent as a varchar of up to 50 characters.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tblj");
            strSql.Append(" where 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50)
			};
            parameters[0].Value = ljname;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            // Inserts the current order, code and name. The id is not sent, because the trailing
            // select @@IDENTITY returns the value the database generates for the new row in the
            // same batch.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [tblj] (");
            strSql.Append("顺序,代码,名称)");
            strSql.Append(" values (");
            strSql.Append("@顺序,@代码,@名称)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            parameters[0].Value = 顺序;
            parameters[1].Value = 代码;
            parameters[2].Value = 名称;

            // The new identity comes back through GetSingle. A null result makes Add return 0;
            // otherwise Convert.ToInt32 turns the numeric @@IDENTITY value into an int, so a new
            // row given id 12 yields 12.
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
            // Writes all three editable properties onto the row whose id equals this.id. Returns
            // true only when at least one row changed, so an id of 0 from an unloaded instance
            // returns false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [tblj] set ");
            strSql.Append("顺序=@顺序,");
            strSql.Append("代码=@代码,");
            strSql.Append("名称=@名称");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 顺序;
            parameters[1].Value = 代码;
            parameters[2].Value = 名称;
            parameters[3].Value = id;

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

            // Removes the row identified by the argument, not by this.id. True means at least one
            // row was deleted; false means none matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [tblj] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
            parameters[0].Value = id;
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
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {

            // Refills this instance in place from the row with the given id, by the same rules as
            // the loading constructor. No match leaves the properties as they were, and empty
            // columns are skipped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,顺序,类别,代码,名称");
            strSql.Append(" FROM [tblj] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"] != null && ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
                if (ds.Tables[0].Rows[0]["代码"] != null && ds.Tables[0].Rows[0]["代码"].ToString() != "")
                {
                    this.代码 = ds.Tables[0].Rows[0]["代码"].ToString();
                }
                if (ds.Tables[0].Rows[0]["名称"] != null && ds.Tables[0].Rows[0]["名称"].ToString() != "")
                {
                    this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
                }
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns id, name, code and order for all rows, or for the rows that pass the
            // caller's condition, sorted by order ascending. A blank strWhere means no filter, and
            // a null one throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,代码,顺序 ");
            strSql.Append(" FROM [tblj] ");
            if (strWhere.Trim() != "")
            {
                // The condition text is inserted into the statement exactly as written, so it must
                // be valid SQL over the tblj columns.
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        
         /// <summary>
        /// 获取类别中的最大顺序值
        /// </summary>
        public string Getmaxsx()
        {
            // Computes one more than the highest order, so existing orders 1, 2 and 5 give "6". On
            // an empty table max yields NULL, NULL+1 stays NULL, and the DBNull that comes back
            // turns into an empty string.
            string strSql = "select max(顺序)+1 from tblj";
            DataSet ds = DbHelperSQL.Query(strSql);
            DataTable dt = ds.Tables[0];
            return dt.Rows[0][0].ToString();
        }
        
  }
}
