/*
 * Maps one row of the [异动表] table onto a serializable object and moves it to and from the database
 * through parameterized SQL run by DbHelperSQL. The object has sixteen private fields, one for
 * each selected column. The id constructor and GetModel copy the row with a matching id into those
 * fields. Exists and Update then act on the current id, and Add sends the fields as a new row.
 * Delete, GetList, shtg and shbtg work only from their arguments, so they need no prior load. Add
 * does not set id, so the new key exists only in its return value.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.BLL
{
	/// <summary>
	/// 异动表
	/// </summary>
	[Serializable]
	public class Tbydb
	{
		/// <summary>
		/// Leaves every field at its default (id 0, the strings null, 异动时间 null), ready for the
		/// caller to fill before Add.
		/// </summary>
		public Tbydb()
		{}
		#region Model
		/// <summary>
		/// The table key: set by the two loaders, read by Exists and Update, and never set by Add.
		/// </summary>
		private int _id;
		private string _学籍号;
		private string _学期;
		private string _异动类型;
		private string _异动原因;
		private string _姓名;
		private string _性别;
		private string _届别;
		private string _年级;
		private string _班级;
		private string _去向;
		private string _来源;
		/// <summary>
		/// Nullable so that a row whose 异动时间 is NULL can load without a value; the loaders skip
		/// this field in that case.
		/// </summary>
		private DateTime? _异动时间;
		private string _办理人;
		private string _变动区域;
		private string _备注;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string 学籍号
		{
			set{ _学籍号=value;}
			get{return _学籍号;}
		}
		public string 学期
		{
			set{ _学期=value;}
			get{return _学期;}
		}
		public string 异动类型
		{
			set{ _异动类型=value;}
			get{return _异动类型;}
		}
		public string 异动原因
		{
			set{ _异动原因=value;}
			get{return _异动原因;}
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
		public string 去向
		{
			set{ _去向=value;}
			get{return _去向;}
		}
		public string 来源
		{
			set{ _来源=value;}
			get{return _来源;}
		}
		public DateTime? 异动时间
		{
			set{ _异动时间=value;}
			get{return _异动时间;}
		}
		public string 办理人
		{
			set{ _办理人=value;}
			get{return _办理人;}
		}
		public string 变动区域
		{
			set{ _变动区域=value;}
			get{return _变动区域;}
		}
		public string 备注
		{
			set{ _备注=value;}
			get{return _备注;}
		}
		#endregion Model

		#region  Method

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbydb(int id)
		{
			// Runs the same query and copy as GetModel. If no row matches, every field keeps its
			// default, so id stays 0 on a miss.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学籍号,学期,异动类型,异动原因,姓名,性别,届别,年级,班级,去向,来源,异动时间,办理人,变动区域,备注 ");
			strSql.Append(" FROM [异动表] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// Only the first row of the first table is copied, however many rows come back.
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A SQL NULL arrives as DBNull, which is not null and whose ToString is an empty
				// string. The empty-string test is what keeps int.Parse from failing here. The
				// plain string columns below simply take that empty string as their value.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					this.学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学期"]!=null)
				{
					this.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["异动类型"]!=null)
				{
					this.异动类型=ds.Tables[0].Rows[0]["异动类型"].ToString();
				}
				if(ds.Tables[0].Rows[0]["异动原因"]!=null)
				{
					this.异动原因=ds.Tables[0].Rows[0]["异动原因"].ToString();
				}
				if(ds.Tables[0].Rows[0]["姓名"]!=null)
				{
					this.姓名=ds.Tables[0].Rows[0]["姓名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["性别"]!=null)
				{
					this.性别=ds.Tables[0].Rows[0]["性别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["届别"]!=null)
				{
					this.届别=ds.Tables[0].Rows[0]["届别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["班级"]!=null)
				{
					this.班级=ds.Tables[0].Rows[0]["班级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["去向"]!=null)
				{
					this.去向=ds.Tables[0].Rows[0]["去向"].ToString();
				}
				if(ds.Tables[0].Rows[0]["来源"]!=null)
				{
					this.来源=ds.Tables[0].Rows[0]["来源"].ToString();
				}
				// DateTime.Parse reads back the text form of the stored value, so it relies on
				// ToString and Parse using the same culture.
				if(ds.Tables[0].Rows[0]["异动时间"]!=null && ds.Tables[0].Rows[0]["异动时间"].ToString()!="")
				{
					this.异动时间=DateTime.Parse(ds.Tables[0].Rows[0]["异动时间"].ToString());
				}
				if(ds.Tables[0].Rows[0]["办理人"]!=null)
				{
					this.办理人=ds.Tables[0].Rows[0]["办理人"].ToString();
				}
				if(ds.Tables[0].Rows[0]["变动区域"]!=null)
				{
					this.变动区域=ds.Tables[0].Rows[0]["变动区域"].ToString();
				}
				if(ds.Tables[0].Rows[0]["备注"]!=null)
				{
					this.备注=ds.Tables[0].Rows[0]["备注"].ToString();
				}
			}
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists()
		{
			// Uses the current id field, not an argument, so id must be set by a loader or by hand
			// first. The count(1) result is turned into the bool by DbHelperSQL.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [异动表]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add()
		{
			StringBuilder strSql=new StringBuilder();
			// id is left out of both the column list and the values, so the table supplies it. The
			// trailing select @@IDENTITY returns that new value in the same batch.
			strSql.Append("insert into [异动表] (");
			strSql.Append("学籍号,学期,异动类型,异动原因,姓名,性别,届别,年级,班级,去向,来源,异动时间,办理人,变动区域,备注)");
			strSql.Append(" values (");
			strSql.Append("@学籍号,@学期,@异动类型,@异动原因,@姓名,@性别,@届别,@年级,@班级,@去向,@来源,@异动时间,@办理人,@变动区域,@备注)");
            strSql.Append(";select @@IDENTITY");
			// SqlClient binds these by name, so the array order only has to agree with the index
			// assignments below, not with the column list. Lengths are 255 for 异动原因, 150 for 去向
			// and 来源, 500 for 备注, and 50 for the other text.
			SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@异动类型", SqlDbType.VarChar,50),
					new SqlParameter("@异动原因", SqlDbType.VarChar,255),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@性别", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@去向", SqlDbType.VarChar,150),
					new SqlParameter("@来源", SqlDbType.VarChar,150),
					new SqlParameter("@异动时间", SqlDbType.DateTime),
					new SqlParameter("@办理人", SqlDbType.VarChar,50),
					new SqlParameter("@变动区域", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,500)};
			// Each index matches the parameter declared at the same position above; shifting one
			// without the other sends a value to the wrong column.
			parameters[0].Value = 学籍号;
			parameters[1].Value = 学期;
			parameters[2].Value = 异动类型;
			parameters[3].Value = 异动原因;
			parameters[4].Value = 姓名;
			parameters[5].Value = 性别;
			parameters[6].Value = 届别;
			parameters[7].Value = 年级;
			parameters[8].Value = 班级;
			parameters[9].Value = 去向;
			parameters[10].Value = 来源;
			parameters[11].Value = 异动时间;
			parameters[12].Value = 办理人;
			parameters[13].Value = 变动区域;
			parameters[14].Value = 备注;

			// @@IDENTITY comes back as a numeric value, so Convert.ToInt32 is used rather than a
			// cast. A null result gives 0, which callers can read as no insert. The new key is not
			// copied into this.id.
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
			// Writes every column except id and 学籍号, keyed on the current id field, so 学籍号 cannot
			// be changed through this method and id must already be set.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [异动表] set ");
			strSql.Append("学期=@学期,");
			strSql.Append("异动类型=@异动类型,");
			strSql.Append("异动原因=@异动原因,");
			strSql.Append("姓名=@姓名,");
			strSql.Append("性别=@性别,");
			strSql.Append("届别=@届别,");
			strSql.Append("年级=@年级,");
			strSql.Append("班级=@班级,");
			strSql.Append("去向=@去向,");
			strSql.Append("来源=@来源,");
			strSql.Append("异动时间=@异动时间,");
			strSql.Append("办理人=@办理人,");
			strSql.Append("变动区域=@变动区域,");
			strSql.Append("备注=@备注");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@异动类型", SqlDbType.VarChar,50),
					new SqlParameter("@异动原因", SqlDbType.VarChar,255),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@性别", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@去向", SqlDbType.VarChar,150),
					new SqlParameter("@来源", SqlDbType.VarChar,150),
					new SqlParameter("@异动时间", SqlDbType.DateTime),
					new SqlParameter("@办理人", SqlDbType.VarChar,50),
					new SqlParameter("@变动区域", SqlDbType.VarChar,50),
					new SqlParameter("@备注", SqlDbType.VarChar,500),
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50)};
			// id sits at index 14, after all the set columns, matching its place in the array
			// above.
			parameters[0].Value = 学期;
			parameters[1].Value = 异动类型;
			parameters[2].Value = 异动原因;
			parameters[3].Value = 姓名;
			parameters[4].Value = 性别;
			parameters[5].Value = 届别;
			parameters[6].Value = 年级;
			parameters[7].Value = 班级;
			parameters[8].Value = 去向;
			parameters[9].Value = 来源;
			parameters[10].Value = 异动时间;
			parameters[11].Value = 办理人;
			parameters[12].Value = 变动区域;
			parameters[13].Value = 备注;
			parameters[14].Value = id;
			parameters[15].Value = 学籍号;

			// True when at least one row had that id; a missing id yields false rather than an
			// exception.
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
			
			// Deletes by the id argument, which shadows the field. The instance's own id is not
			// used and its fields are left untouched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [异动表] ");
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
			// Fills this instance in place with the same copy rules as the id constructor. On a
			// miss nothing is reset, so values from an earlier load or assignment remain.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学籍号,学期,异动类型,异动原因,姓名,性别,届别,年级,班级,去向,来源,异动时间,办理人,变动区域,备注 ");
			strSql.Append(" FROM [异动表] ");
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
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					this.学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学期"]!=null)
				{
					this.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["异动类型"]!=null)
				{
					this.异动类型=ds.Tables[0].Rows[0]["异动类型"].ToString();
				}
				if(ds.Tables[0].Rows[0]["异动原因"]!=null)
				{
					this.异动原因=ds.Tables[0].Rows[0]["异动原因"].ToString();
				}
				if(ds.Tables[0].Rows[0]["姓名"]!=null)
				{
					this.姓名=ds.Tables[0].Rows[0]["姓名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["性别"]!=null)
				{
					this.性别=ds.Tables[0].Rows[0]["性别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["届别"]!=null)
				{
					this.届别=ds.Tables[0].Rows[0]["届别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["班级"]!=null)
				{
					this.班级=ds.Tables[0].Rows[0]["班级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["去向"]!=null)
				{
					this.去向=ds.Tables[0].Rows[0]["去向"].ToString();
				}
				if(ds.Tables[0].Rows[0]["来源"]!=null)
				{
					this.来源=ds.Tables[0].Rows[0]["来源"].ToString();
				}
				if(ds.Tables[0].Rows[0]["异动时间"]!=null && ds.Tables[0].Rows[0]["异动时间"].ToString()!="")
				{
					this.异动时间=DateTime.Parse(ds.Tables[0].Rows[0]["异动时间"].ToString());
				}
				if(ds.Tables[0].Rows[0]["办理人"]!=null)
				{
					this.办理人=ds.Tables[0].Rows[0]["办理人"].ToString();
				}
				if(ds.Tables[0].Rows[0]["变动区域"]!=null)
				{
					this.变动区域=ds.Tables[0].Rows[0]["变动区域"].ToString();
				}
				if(ds.Tables[0].Rows[0]["备注"]!=null)
				{
					this.备注=ds.Tables[0].Rows[0]["备注"].ToString();
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended verbatim after where, so it must be complete condition text. It
			// must not be null, since Trim is called on it. Blank or whitespace-only text returns
			// the whole table. Rows come back highest id first.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [异动表] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			strSql.Append(" order by id desc");
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 异动审核不通过
        /// </summary>
        public bool shbtg(string xsid)
        {
            // Sets the 审核 column, which is not among this class's fields, so a loaded instance
            // does not see the change. The id is sent as VarChar text; SQL Server converts it to
            // compare with the int id, and non-numeric text makes the statement fail.
            string sql = "update 异动表 set 审核='未通过' where id=@id";
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.VarChar,50)};
            // xsid must not be null, since ToString is called on it.
            parameters[0].Value = xsid.ToString();
             int rows = DbHelperSQL.ExecuteSql(sql, parameters);
            // True only when some row had that id.
            if (rows>0)
            {
                return true;
            }
            else
            {
                 return false;
            }
        }
        /// <summary>
        /// 异动审核通过
        /// </summary>
        public bool shtg(string xsid)
        {
            // Same shape as shbtg, but sets 审核 to '是' instead of '未通过'. It uses the same VarChar
            // id parameter and the same row-count result.
            string sql = "update 异动表 set 审核='是' where id=@id";
            SqlParameter[] parameters = {
                    new SqlParameter("@id", SqlDbType.VarChar,50)};
            parameters[0].Value = xsid.ToString();
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
            if (rows>0)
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
