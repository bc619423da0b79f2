/*
 * Reads and writes rows of the Tbxxbj table through the static DbHelperSQL helper, mapping them to
 * and from Bririnor.Model.Tbxxbj objects. Rows are grouped by their 父id column. Queries with 父id=0
 * pick out one level, and other lookups take a parent id to list, count or check that parent's
 * children, optionally filtered by 学期. Each method builds its SQL in a StringBuilder, binds values
 * as SqlParameters where it can, and returns a row-count bool, a new identity, a model or a
 * DataSet. The class keeps no per-instance state; the only shared data is the column whitelist,
 * which only updatezd reads.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.DAL
{
	/// <summary>
	/// 数据访问类:Tbxxbj
	/// </summary>
	public class Tbxxbj
	{
		/// <summary>
		/// Whitelist of column names that updatezd may place into its UPDATE text, so any column
		/// not listed, including id, cannot be changed through that method. Matching is
		/// case-insensitive, and the spelling stored here is what reaches the SQL.
		/// </summary>
		private static readonly string[] UpdatableColumns = { "父id", "代码", "名称", "地址", "学期", "任课教师", "电话", "备注", "顺序", "年级" };

		public Tbxxbj()
		{

		}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			// Delegates to DbHelperSQL.GetMaxID with the key column and table name; what an empty
			// table yields is decided by that helper.
			return DbHelperSQL.GetMaxID("id", "Tbxxbj"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts rows with the given id, and DbHelperSQL.Exists turns that count into the
			// bool, so a missing id gives false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Tbxxbj");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

        /// <summary>
        /// 学校判重
        /// </summary>
        /// <param name="xxname">学校名称</param>
        public bool ExistsXx(string xxname)
        {
            // Duplicate check for a name only among rows whose 父id is 0; the same name under
            // another parent does not count. Equality follows the column's collation in SQL
            // Server.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbxxbj");
            strSql.Append(" where 名称=@名称 and 父id=0");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,200)			};
            parameters[0].Value = xxname;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 级部判重
        /// </summary>
        /// <param name="Jbname">级部名称</param>
        /// <param name="id">父id</param>
        public bool ExistsJb(string Jbname, int id)
        {
            // Same check as ExistsXx but scoped to the given parent. The int id is appended as
            // plain digits, e.g. 父id=12, while the name is bound as a parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbxxbj");
            strSql.Append(" where 名称=@名称 and 父id=" + id);
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,200)			};
            parameters[0].Value = Jbname;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Bririnor.Model.Tbxxbj model)
		{
			// The insert and a select of @@IDENTITY are sent as one batch, so the key of the new
			// row comes back from the same GetSingle call.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Tbxxbj(");
			strSql.Append("父id,代码,名称,地址,学期,任课教师,电话,备注,顺序,年级)");
			strSql.Append(" values (");
			strSql.Append("@父id,@代码,@名称,@地址,@学期,@任课教师,@电话,@备注,@顺序,@年级)");
			strSql.Append(";select @@IDENTITY");
			// Values are assigned by index below, so this array's order must stay in step with
			// those assignments. SqlClient binds by parameter name, so the order inside the SQL
			// text does not matter.
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.Int,4),
					new SqlParameter("@名称", SqlDbType.VarChar,200),
					new SqlParameter("@地址", SqlDbType.VarChar,50),
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@任课教师", SqlDbType.VarChar,50),
					new SqlParameter("@电话", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@年级",SqlDbType.VarChar,50)
                     };
			parameters[0].Value = model.父id;
			parameters[1].Value = model.代码;
			parameters[2].Value = model.名称;
			parameters[3].Value = model.地址;
			parameters[4].Value = model.学期;
			parameters[5].Value = model.任课教师;
			parameters[6].Value = model.电话;
			parameters[7].Value = model.备注;
			parameters[8].Value = model.顺序;
            parameters[9].Value = model.年级;

            // When GetSingle gives null the method returns 0, so callers should treat 0 as no new
            // id. Otherwise the identity, which SQL Server returns as a numeric value, is
            // converted to int.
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
		public bool Update(Bririnor.Model.Tbxxbj model)
		{
			// Overwrites every column from the model, keyed by model.id. Fields left at their
			// defaults on the model are written too, so to change only some fields a caller should
			// load the row first, for example with GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Tbxxbj set ");
			strSql.Append("父id=@父id,");
			strSql.Append("代码=@代码,");
			strSql.Append("名称=@名称,");
			strSql.Append("地址=@地址,");
			strSql.Append("学期=@学期,");
			strSql.Append("任课教师=@任课教师,");
			strSql.Append("电话=@电话,");
			strSql.Append("备注=@备注,");
			strSql.Append("顺序=@顺序,");
            strSql.Append("年级=@年级");
			strSql.Append(" where id=@id");
			// Here @id sits at index 9 and @年级 at index 10, unlike in Add, so the assignments
			// below follow this array rather than Add's.
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.Int,4),
					new SqlParameter("@名称", SqlDbType.VarChar,200),
					new SqlParameter("@地址", SqlDbType.VarChar,50),
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@任课教师", SqlDbType.VarChar,50),
					new SqlParameter("@电话", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4),
                     new SqlParameter("@年级", SqlDbType.VarChar,200)};
			parameters[0].Value = model.父id;
			parameters[1].Value = model.代码;
			parameters[2].Value = model.名称;
			parameters[3].Value = model.地址;
			parameters[4].Value = model.学期;
			parameters[5].Value = model.任课教师;
			parameters[6].Value = model.电话;
			parameters[7].Value = model.备注;
			parameters[8].Value = model.顺序;
			parameters[9].Value = model.id;
            parameters[10].Value = model.年级;
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
			// True when at least one row matched model.id; an id that does not exist gives false
			// rather than an exception.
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
        /// 更新一个字段
        /// </summary>
        /// <param name="zdname">字段名</param>
        /// <param name="zdz">字段值</param>
        /// <param name="bjid">班级id</param>
        /// <returns>真假</returns>
        public bool updatezd(string zdname,string zdz,string bjid)
        {
            // zdname is trimmed and compared case-insensitively against UpdatableColumns. The
            // matched whitelist entry, not the caller's string, is spliced into the SQL, because a
            // column name cannot be passed as a parameter. For example ' 备注 ' matches and produces
            // 备注=@更新值, while 'id' or a null zdname matches nothing and throws ArgumentException.
            string column = null;
            foreach (string name in UpdatableColumns)
            {
                if (string.Equals(name, zdname == null ? null : zdname.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    column = name;
                    break;
                }
            }
            if (column == null)
            {
                throw new ArgumentException("Unknown column name.", "zdname");
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbxxbj set ");
            strSql.Append(column + "=@更新值");
            strSql.Append(" where id=@id");
            // The new value is always bound as VarChar(200), even for int columns such as 顺序 or
            // 代码, so SQL Server does the conversion and non-numeric text for those columns fails
            // when the statement runs.
            SqlParameter[] parameters = {
					new SqlParameter("@更新值", SqlDbType.VarChar,200),
					new SqlParameter("@id", SqlDbType.Int,4),};
            parameters[0].Value = zdz;
            // Convert.ToInt32 throws FormatException for a non-numeric bjid before any SQL runs. A
            // null bjid becomes 0, which updates nothing unless a row has id 0.
            parameters[1].Value = Convert.ToInt32(bjid);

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
			
			// Removes the row with this key and returns true only if a row was actually deleted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Tbxxbj ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			int rows = DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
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
        public bool Delete(int fid,string name)
        {

            // Deletes by parent and name instead of by key, so every child of fid with that exact
            // name is removed. That can be more than one row if duplicates exist.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Tbxxbj ");
            strSql.Append(" where 父id=@id and 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
			        new SqlParameter("@名称",SqlDbType.VarChar,200)};
            parameters[0].Value = fid;
            parameters[1].Value = name;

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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Tbxxbj ");
			// Each comma-separated piece is parsed as an int and written back, so the IN list
			// holds only numbers. '3, 5 ,8' becomes '3,5,8', while an empty piece such as a
			// trailing comma makes int.Parse throw FormatException before anything is deleted.
			string[] ids = idlist.Split(',');
			for (int i = 0; i < ids.Length; i++)
			{
				ids[i] = int.Parse(ids[i].Trim()).ToString();
			}
			strSql.Append(" where id in ("+string.Join(",", ids) + ")  ");
			// Runs without parameters because the list was already reduced to numbers above.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// <param name="id">编号</param>
		public Bririnor.Model.Tbxxbj GetModel(int id)
		{
			
			// top 1 together with the key filter returns at most one row. In the checks below, a
			// DBNull column becomes an empty string through ToString, so that model field keeps
			// its default value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,父id,代码,名称,年级,地址,学期,任课教师,电话,备注,顺序 from Tbxxbj ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			Bririnor.Model.Tbxxbj model=new Bririnor.Model.Tbxxbj();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no row is found the method returns null rather than an empty model, so callers
			// must check the result.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					model.父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["代码"]!=null && ds.Tables[0].Rows[0]["代码"].ToString()!="")
				{
					model.代码=int.Parse(ds.Tables[0].Rows[0]["代码"].ToString());
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null && ds.Tables[0].Rows[0]["名称"].ToString()!="")
				{
					model.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
                if (ds.Tables[0].Rows[0]["年级"] != null && ds.Tables[0].Rows[0]["年级"].ToString() != "")
                {
                    model.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                }
				if(ds.Tables[0].Rows[0]["地址"]!=null && ds.Tables[0].Rows[0]["地址"].ToString()!="")
				{
					model.地址=ds.Tables[0].Rows[0]["地址"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学期"]!=null && ds.Tables[0].Rows[0]["学期"].ToString()!="")
				{
					model.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["任课教师"]!=null && ds.Tables[0].Rows[0]["任课教师"].ToString()!="")
				{
					model.任课教师=ds.Tables[0].Rows[0]["任课教师"].ToString();
				}
				if(ds.Tables[0].Rows[0]["电话"]!=null && ds.Tables[0].Rows[0]["电话"].ToString()!="")
				{
					model.电话=ds.Tables[0].Rows[0]["电话"].ToString();
				}
				if(ds.Tables[0].Rows[0]["备注"]!=null && ds.Tables[0].Rows[0]["备注"].ToString()!="")
				{
					model.备注=ds.Tables[0].Rows[0]["备注"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					model.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// 查询学校
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>学校数据集</returns>
        public DataSet GetXx(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,代码,名称,地址,电话,备注,顺序 ");
            strSql.Append(" FROM Tbxxbj ");
            // strWhere is appended as raw SQL text and ANDed with 父id=0, and a blank string leaves
            // only the parent filter. A null strWhere throws at Trim. Because AND binds tighter
            // than OR, 'a=1 or b=2' becomes a=1 or (b=2 and 父id=0), so a condition containing OR
            // needs parentheses from the caller.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere + " and 父id=0");
            }
            else
            {
                strSql.Append(" where 父id=0");
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 查询级部
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="id">父id</param>
        /// <returns>级部数据集</returns>
        public DataSet GetJb(string strWhere, int id)
        {
            // Returns only 名称 and id for the children of the given parent, building the condition
            // in the same raw-text way as GetXx.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 名称,id");
            strSql.Append(" FROM Tbxxbj ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere + " and 父id=" + id );
            }
            else
            {
                strSql.Append(" where 父id=" + id );
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 查询班级
        /// </summary>
        /// <param name="xq">学期</param>
        /// <param name="id">父id</param>
        /// <returns>班级数据集</returns>
        public DataSet Getbj(string xq, int id)
        {
            // Children of parent id in semester xq. 学期 is bound as a parameter, while the int id
            // is appended as digits.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,名称,年级,地址,学期,任课教师");
            strSql.Append(" FROM Tbxxbj ");
                strSql.Append(" where 学期=@学期 and 父id=" + id);
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50)			};
            parameters[0].Value = xq;

            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 查询班级数量加1
        /// </summary>
        /// <param name="xq">学期</param>
        /// <param name="id">父id</param>
        /// <returns>班级数量加1</returns>
        public int Getbjcount(string xq, int id)
        {
            StringBuilder strSql = new StringBuilder();
            // count(*)+1 is computed in SQL, so the result is the next ordinal for this parent and
            // semester: three matching rows give 4, and none gives 1. count(*) always yields a
            // value, so the fallback of 1 applies only when GetSingle itself returns null.
            strSql.Append("select count(*)+1");
            strSql.Append(" FROM Tbxxbj ");
            strSql.Append(" where 学期=@学期 and 父id=" + id);
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50)			};
            parameters[0].Value = xq;

           object obj= DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Selects all mapped columns and adds strWhere as the WHERE clause only when it is not
			// blank; a blank string returns the whole table.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,父id,代码,名称,年级,地址,学期,任课教师,电话,备注,顺序 ");
			strSql.Append(" FROM Tbxxbj ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// A Top of 0 or less leaves out TOP and returns every matching row. 'order by' is
			// always appended, so filedOrder must name at least one column, or SQL Server rejects
			// the statement.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
            strSql.Append(" id,父id,代码,名称,年级,地址,学期,任课教师,电话,备注,顺序 ");
			strSql.Append(" FROM Tbxxbj ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
