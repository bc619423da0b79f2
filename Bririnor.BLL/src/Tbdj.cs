/*
 * Maps one row of the Tbdj table onto this object's properties and runs parameterized SQL through
 * DbHelperSQL to read, insert, update, delete and list those rows. A row is loaded either by the
 * id constructor or by GetModel on an existing instance. Add and Update send the current property
 * values. Delete and Exists take the id as an argument rather than reading the id property.
 * Exists(string,string) checks for duplicate names among rows whose 父id is 0.
 */
namespace Bririnor.BLL
{
	using System;
	using System.Data;
	using System.Text;
	using System.Data.SqlClient;
	using Bririnor.DBUtility;
	/// <summary>
	/// 数据访问类:Tbdj
	/// </summary>
	[Serializable]
	public class Tbdj
	{
		/// <summary>
		/// Leaves 父id at 0 and every other property at its default, so a caller sets the properties
		/// and then calls Add.
		/// </summary>
		public Tbdj()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// Starts at 0 rather than null, so a row added without setting 父id is stored with 父id 0,
		/// the value Exists(string,string) filters on.
		/// </summary>
		private int? _父id=0;
		private string _年级;
		private string _科目;
		private string _名称;
		private string _方式;
		private int? _内容;
		private string _备注;
		private int? _顺序;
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
		public string 年级
		{
			set{ _年级=value;}
			get{return _年级;}
		}
		public string 科目
		{
			set{ _科目=value;}
			get{return _科目;}
		}
		public string 名称
		{
			set{ _名称=value;}
			get{return _名称;}
		}
		public string 方式
		{
			set{ _方式=value;}
			get{return _方式;}
		}
		public int? 内容
		{
			set{ _内容=value;}
			get{return _内容;}
		}
		public string 备注
		{
			set{ _备注=value;}
			get{return _备注;}
		}
		public int? 顺序
		{
			set{ _顺序=value;}
			get{return _顺序;}
		}
		#endregion Model

		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbdj(int id)
		{
			// Loads the row with this id into the new object; if no row matches, the properties
			// keep their initial values (id 0, 父id 0, the rest null).
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,年级,科目,名称,方式,内容,备注,顺序 ");
			strSql.Append(" FROM [Tbdj] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// The query returns a single table, so only Tables[0] is read, and only its first row.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column is DBNull, whose ToString() is "", so NULL numeric columns are
				// skipped and the property keeps its current value instead of failing in
				// int.Parse.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					this.父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				// String columns are copied without the empty check, so a NULL 年级 becomes ""
				// rather than null; the same holds for 科目, 名称, 方式 and 备注.
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["科目"]!=null)
				{
					this.科目=ds.Tables[0].Rows[0]["科目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null)
				{
					this.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["方式"]!=null)
				{
					this.方式=ds.Tables[0].Rows[0]["方式"].ToString();
				}
				if(ds.Tables[0].Rows[0]["内容"]!=null && ds.Tables[0].Rows[0]["内容"].ToString()!="")
				{
					this.内容=int.Parse(ds.Tables[0].Rows[0]["内容"].ToString());
				}
				if(ds.Tables[0].Rows[0]["备注"]!=null)
				{
					this.备注=ds.Tables[0].Rows[0]["备注"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					this.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
			}
		}


        

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            // Inserts every column except id, which the table generates, and returns the new id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbdj] (");
            strSql.Append("父id,年级,科目,名称,方式,内容,备注,顺序)");
            strSql.Append(" values (");
            strSql.Append("@父id,@年级,@科目,@名称,@方式,@内容,@备注,@顺序)");
            // The appended select @@IDENTITY makes GetSingle return the identity value produced by
            // the insert in the same batch.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@科目", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@方式", SqlDbType.VarChar,50),
					new SqlParameter("@内容", SqlDbType.Int,4),
					new SqlParameter("@备注", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4)};
            parameters[0].Value = 父id;
            parameters[1].Value = 年级;
            parameters[2].Value = 科目;
            parameters[3].Value = 名称;
            parameters[4].Value = 方式;
            parameters[5].Value = 内容;
            parameters[6].Value = 备注;
            parameters[7].Value = 顺序;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // When GetSingle returns null, Add returns 0; otherwise the identity value, which may
            // arrive as a decimal, is converted to int.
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
            // Overwrites all eight data columns with the current property values in the row whose
            // id equals the id property, so load the row first or the unset properties will blank
            // its columns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbdj] set ");
            strSql.Append("父id=@父id,");
            strSql.Append("年级=@年级,");
            strSql.Append("科目=@科目,");
            strSql.Append("名称=@名称,");
            strSql.Append("方式=@方式,");
            strSql.Append("内容=@内容,");
            strSql.Append("备注=@备注,");
            strSql.Append("顺序=@顺序");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@科目", SqlDbType.VarChar,50),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@方式", SqlDbType.VarChar,50),
					new SqlParameter("@内容", SqlDbType.Int,4),
					new SqlParameter("@备注", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 父id;
            parameters[1].Value = 年级;
            parameters[2].Value = 科目;
            parameters[3].Value = 名称;
            parameters[4].Value = 方式;
            parameters[5].Value = 内容;
            parameters[6].Value = 备注;
            parameters[7].Value = 顺序;
            parameters[8].Value = id;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no row has that id, true when at least one row was changed.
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

            // Deletes by the id argument, not the id property, so it can be called on any
            // instance.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbdj] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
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
			// Runs the same query and mapping as the id constructor on an existing object; with no
			// matching row nothing changes, and NULL numeric columns leave the earlier values in
			// place.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,年级,科目,名称,方式,内容,备注,顺序 ");
			strSql.Append(" FROM [Tbdj] ");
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
					this.父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["科目"]!=null)
				{
					this.科目=ds.Tables[0].Rows[0]["科目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null)
				{
					this.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["方式"]!=null)
				{
					this.方式=ds.Tables[0].Rows[0]["方式"].ToString();
				}
				if(ds.Tables[0].Rows[0]["内容"]!=null && ds.Tables[0].Rows[0]["内容"].ToString()!="")
				{
					this.内容=int.Parse(ds.Tables[0].Rows[0]["内容"].ToString());
				}
				if(ds.Tables[0].Rows[0]["备注"]!=null)
				{
					this.备注=ds.Tables[0].Rows[0]["备注"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					this.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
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
			strSql.Append(" FROM [Tbdj] ");
			// strWhere is appended verbatim after "where" and must not be null, because Trim() is
			// called on it; "" or whitespace returns the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere,string zd)
        {
            StringBuilder strSql = new StringBuilder();
            // zd is a column list pasted into the select, for example "id,名称"; "" selects every
            // column.
            if (zd == "")
            {
                strSql.Append("select * ");
            }
            else
            {
                strSql.Append("select "+zd+" ");
            }
            
            strSql.Append(" FROM [Tbdj] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Unlike GetList(string), this overload always sorts ascending by 顺序.
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }

		#endregion  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) is nonzero only when a row with this id exists; DbHelperSQL.Exists turns
            // that count into the bool.
            strSql.Append("select count(1) from [Tbdj]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string mc,string id)
        {
            // Checks whether another top-level row (父id=0) already uses the name mc; a non-empty
            // id excludes that row, so editing a row does not match its own name, while "" checks
            // every row, as when adding.
            string sql = "";
            if (id != "")
            {
                sql = "select count(*) from tbdj where id<>@id and 父id=0 and 名称=@名称";
            }
            else
            {
                sql = "select count(*) from tbdj where 父id=0 and 名称=@名称";
            }
            // @id is supplied in both cases, but the second query text never references it.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.VarChar),
					new SqlParameter("@名称", SqlDbType.VarChar)};
            parameters[0].Value = id;
            // A null mc is sent as "", so it matches only rows whose 名称 is an empty string.
            parameters[1].Value = mc ?? "";
            return DbHelperSQL.Exists(sql, parameters);
        }
	}
}
