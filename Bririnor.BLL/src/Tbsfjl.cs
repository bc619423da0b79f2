/*
 * Maps rows of the [Tbsfjl] table onto one object. Private fields behind plain properties hold the
 * column values, and instance methods read, insert, update and delete rows through the DbHelperSQL
 * helper. The int constructor and GetModel run the same select by id and copy the first returned
 * row into the properties. Add and Update take their values from the current properties, so
 * callers fill the properties first; Add returns the new identity and Update matches on id. The
 * list, sum and delete helpers append caller-supplied where text to their SQL, and Getsfbh works
 * out the next 编号 for a 收费教师编号, 性质 and 年级 combination.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbsfjl
	/// </summary>
	[Serializable]
	public class Tbsfjl
	{
        /// <summary>
        /// Leaves every field at its default: id is 0, strings are null and the nullable numbers
        /// and date are null. This is the starting point for building a record before calling Add.
        /// </summary>
        public Tbsfjl()
		{}
        #region Model
		/// <summary>
		/// Key column. Add does not send it. Update uses it in its where clause, and a successful
		/// load overwrites it.
		/// </summary>
		private int _id;
		private string _学期;
		private string _类别;
		private string _性质;
		private string _单位;
		private string _收款人;
		/// <summary>
		/// Nullable so that a NULL column can stay null. The loaders assign this field and the
		/// other nullable fields only when the column text is non-empty.
		/// </summary>
		private DateTime? _收费日期;
		private string _年级;
		private string _班级;
		private string _姓名;
		private string _学籍号;
		private string _学生类型;
		private string _收费名称;
		private int? _数量;
		private decimal? _单价;
		private decimal? _收费标准;
		private int? _编号;
		private string _收费教师编号;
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
		public string 类别
		{
			set{ _类别=value;}
			get{return _类别;}
		}
		public string 性质
		{
			set{ _性质=value;}
			get{return _性质;}
		}
		public string 单位
		{
			set{ _单位=value;}
			get{return _单位;}
		}
		public string 收款人
		{
			set{ _收款人=value;}
			get{return _收款人;}
		}
		public DateTime? 收费日期
		{
			set{ _收费日期=value;}
			get{return _收费日期;}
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
		public string 姓名
		{
			set{ _姓名=value;}
			get{return _姓名;}
		}
		public string 学籍号
		{
			set{ _学籍号=value;}
			get{return _学籍号;}
		}
		public string 学生类型
		{
			set{ _学生类型=value;}
			get{return _学生类型;}
		}
		public string 收费名称
		{
			set{ _收费名称=value;}
			get{return _收费名称;}
		}
		public int? 数量
		{
			set{ _数量=value;}
			get{return _数量;}
		}
		public decimal? 单价
		{
			set{ _单价=value;}
			get{return _单价;}
		}
		public decimal? 收费标准
		{
			set{ _收费标准=value;}
			get{return _收费标准;}
		}
		public int? 编号
		{
			set{ _编号=value;}
			get{return _编号;}
		}
		public string 收费教师编号
		{
			set{ _收费教师编号=value;}
			get{return _收费教师编号;}
		}
		#endregion Model

		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbsfjl(int id)
		{
			// Loads the row whose id matches. If no row matches, the new object keeps the defaults
			// of the parameterless constructor, so id stays 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学期,类别,性质,单位,收款人,收费日期,年级,班级,姓名,学籍号,学生类型,收费名称,数量,单价,收费标准,编号,收费教师编号 ");
            strSql.Append(" FROM [Tbsfjl] ");
			strSql.Append(" where id=@id ");
			// The single typed parameter keeps the id out of the SQL text. The same @id pattern is
			// repeated in Exists, Delete and GetModel.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Only row 0 is read, so if several rows share an id, the extra rows are ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A SQL NULL comes back as DBNull rather than null, and its text form is empty.
				// The empty-string test is therefore the check that filters NULLs before
				// int.Parse.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				// String columns skip the empty test, so a NULL 学期 is stored as an empty string,
				// not null.
				if(ds.Tables[0].Rows[0]["学期"]!=null)
				{
					this.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["类别"]!=null)
				{
					this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["性质"]!=null)
				{
					this.性质=ds.Tables[0].Rows[0]["性质"].ToString();
				}
				if(ds.Tables[0].Rows[0]["单位"]!=null)
				{
					this.单位=ds.Tables[0].Rows[0]["单位"].ToString();
				}
				if(ds.Tables[0].Rows[0]["收款人"]!=null)
				{
					this.收款人=ds.Tables[0].Rows[0]["收款人"].ToString();
				}
				// The date goes through its string form and back with DateTime.Parse, so both
				// conversions use the current culture.
				if(ds.Tables[0].Rows[0]["收费日期"]!=null && ds.Tables[0].Rows[0]["收费日期"].ToString()!="")
				{
					this.收费日期=DateTime.Parse(ds.Tables[0].Rows[0]["收费日期"].ToString());
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["班级"]!=null)
				{
					this.班级=ds.Tables[0].Rows[0]["班级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["姓名"]!=null)
				{
					this.姓名=ds.Tables[0].Rows[0]["姓名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					this.学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学生类型"]!=null)
				{
					this.学生类型=ds.Tables[0].Rows[0]["学生类型"].ToString();
				}
				if(ds.Tables[0].Rows[0]["收费名称"]!=null)
				{
					this.收费名称=ds.Tables[0].Rows[0]["收费名称"].ToString();
				}
				// The numeric columns follow the same NULL filter as id, so 数量, 单价, 收费标准 and 编号
				// stay null when the column is NULL.
				if(ds.Tables[0].Rows[0]["数量"]!=null && ds.Tables[0].Rows[0]["数量"].ToString()!="")
				{
					this.数量=int.Parse(ds.Tables[0].Rows[0]["数量"].ToString());
				}
				if(ds.Tables[0].Rows[0]["单价"]!=null && ds.Tables[0].Rows[0]["单价"].ToString()!="")
				{
					this.单价=decimal.Parse(ds.Tables[0].Rows[0]["单价"].ToString());
				}
				if(ds.Tables[0].Rows[0]["收费标准"]!=null && ds.Tables[0].Rows[0]["收费标准"].ToString()!="")
				{
					this.收费标准=decimal.Parse(ds.Tables[0].Rows[0]["收费标准"].ToString());
				}
				if(ds.Tables[0].Rows[0]["编号"]!=null && ds.Tables[0].Rows[0]["编号"].ToString()!="")
				{
					this.编号=int.Parse(ds.Tables[0].Rows[0]["编号"].ToString());
				}
				if(ds.Tables[0].Rows[0]["收费教师编号"]!=null)
				{
					this.收费教师编号=ds.Tables[0].Rows[0]["收费教师编号"].ToString();
				}
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts rows with this id. The true/false decision is left to DbHelperSQL.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbsfjl]");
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
			// Inserts every column except id, which the table generates, and returns the new key.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbsfjl] (");
			strSql.Append("学期,类别,性质,单位,收款人,收费日期,年级,班级,姓名,学籍号,学生类型,收费名称,数量,单价,收费标准,编号,收费教师编号)");
			strSql.Append(" values (");
			strSql.Append("@学期,@类别,@性质,@单位,@收款人,@收费日期,@年级,@班级,@姓名,@学籍号,@学生类型,@收费名称,@数量,@单价,@收费标准,@编号,@收费教师编号)");
            // Runs in the same batch as the insert, so the select returns the identity value just
            // generated in this session.
            strSql.Append(";select @@IDENTITY");//添加新记录后返回id
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@类别", SqlDbType.VarChar,50),
					new SqlParameter("@性质", SqlDbType.VarChar,50),
					new SqlParameter("@单位", SqlDbType.VarChar,50),
					new SqlParameter("@收款人", SqlDbType.VarChar,50),
					new SqlParameter("@收费日期", SqlDbType.DateTime),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@学生类型", SqlDbType.VarChar,50),
					new SqlParameter("@收费名称", SqlDbType.VarChar,50),
					new SqlParameter("@数量", SqlDbType.Int,4),
					new SqlParameter("@单价", SqlDbType.Decimal,9),
					new SqlParameter("@收费标准", SqlDbType.Decimal,9),
					new SqlParameter("@编号", SqlDbType.Int,4),
					new SqlParameter("@收费教师编号", SqlDbType.VarChar,50)};
			// Each index must match the position in the parameter array above. Adding a column
			// means changing the column list, the values list, the array and these assignments
			// together.
			parameters[0].Value = 学期;
			parameters[1].Value = 类别;
			parameters[2].Value = 性质;
			parameters[3].Value = 单位;
			parameters[4].Value = 收款人;
			parameters[5].Value = 收费日期;
			parameters[6].Value = 年级;
			parameters[7].Value = 班级;
			parameters[8].Value = 姓名;
			parameters[9].Value = 学籍号;
			parameters[10].Value = 学生类型;
			parameters[11].Value = 收费名称;
			parameters[12].Value = 数量;
			parameters[13].Value = 单价;
			parameters[14].Value = 收费标准;
			parameters[15].Value = 编号;
			parameters[16].Value = 收费教师编号;

            // A null result is returned as 0. Otherwise the identity value is converted to int, so
            // a key above int range would throw here.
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
			// Overwrites every column of the row with this.id from the current properties.
			// Properties never set write their default values over the stored data, so load the
			// row before changing part of it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbsfjl] set ");
			strSql.Append("学期=@学期,");
			strSql.Append("类别=@类别,");
			strSql.Append("性质=@性质,");
			strSql.Append("单位=@单位,");
			strSql.Append("收款人=@收款人,");
			strSql.Append("收费日期=@收费日期,");
			strSql.Append("年级=@年级,");
			strSql.Append("班级=@班级,");
			strSql.Append("姓名=@姓名,");
			strSql.Append("学籍号=@学籍号,");
			strSql.Append("学生类型=@学生类型,");
			strSql.Append("收费名称=@收费名称,");
			strSql.Append("数量=@数量,");
			strSql.Append("单价=@单价,");
			strSql.Append("收费标准=@收费标准,");
			strSql.Append("编号=@编号,");
			strSql.Append("收费教师编号=@收费教师编号");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@类别", SqlDbType.VarChar,50),
					new SqlParameter("@性质", SqlDbType.VarChar,50),
					new SqlParameter("@单位", SqlDbType.VarChar,50),
					new SqlParameter("@收款人", SqlDbType.VarChar,50),
					new SqlParameter("@收费日期", SqlDbType.DateTime),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@学生类型", SqlDbType.VarChar,50),
					new SqlParameter("@收费名称", SqlDbType.VarChar,50),
					new SqlParameter("@数量", SqlDbType.Int,4),
					new SqlParameter("@单价", SqlDbType.Decimal,9),
					new SqlParameter("@收费标准", SqlDbType.Decimal,9),
					new SqlParameter("@编号", SqlDbType.Int,4),
					new SqlParameter("@收费教师编号", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 学期;
			parameters[1].Value = 类别;
			parameters[2].Value = 性质;
			parameters[3].Value = 单位;
			parameters[4].Value = 收款人;
			parameters[5].Value = 收费日期;
			parameters[6].Value = 年级;
			parameters[7].Value = 班级;
			parameters[8].Value = 姓名;
			parameters[9].Value = 学籍号;
			parameters[10].Value = 学生类型;
			parameters[11].Value = 收费名称;
			parameters[12].Value = 数量;
			parameters[13].Value = 单价;
			parameters[14].Value = 收费标准;
			parameters[15].Value = 编号;
			parameters[16].Value = 收费教师编号;
			// The key is the last parameter because @id appears last, in the where clause.
			parameters[17].Value = id;

			// Returns false when no row has this id, because nothing was updated.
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
			
			// Deletes by the argument, not by this.id, and leaves the object's fields untouched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbsfjl] ");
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
			
			// Same query and copying as the int constructor, but on an existing instance. When no
			// row matches, or a nullable column is NULL, the fields keep whatever they held before
			// the call, so reusing an instance can mix values from two records.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,学期,类别,性质,单位,收款人,收费日期,年级,班级,姓名,学籍号,学生类型,收费名称,数量,单价,收费标准,编号,收费教师编号 ");
            strSql.Append(" FROM [Tbsfjl] ");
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
				if(ds.Tables[0].Rows[0]["类别"]!=null)
				{
					this.类别=ds.Tables[0].Rows[0]["类别"].ToString();
				}
				if(ds.Tables[0].Rows[0]["性质"]!=null)
				{
					this.性质=ds.Tables[0].Rows[0]["性质"].ToString();
				}
				if(ds.Tables[0].Rows[0]["单位"]!=null)
				{
					this.单位=ds.Tables[0].Rows[0]["单位"].ToString();
				}
				if(ds.Tables[0].Rows[0]["收款人"]!=null)
				{
					this.收款人=ds.Tables[0].Rows[0]["收款人"].ToString();
				}
				if(ds.Tables[0].Rows[0]["收费日期"]!=null && ds.Tables[0].Rows[0]["收费日期"].ToString()!="")
				{
					this.收费日期=DateTime.Parse(ds.Tables[0].Rows[0]["收费日期"].ToString());
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["班级"]!=null)
				{
					this.班级=ds.Tables[0].Rows[0]["班级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["姓名"]!=null)
				{
					this.姓名=ds.Tables[0].Rows[0]["姓名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学籍号"]!=null)
				{
					this.学籍号=ds.Tables[0].Rows[0]["学籍号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["学生类型"]!=null)
				{
					this.学生类型=ds.Tables[0].Rows[0]["学生类型"].ToString();
				}
				if(ds.Tables[0].Rows[0]["收费名称"]!=null)
				{
					this.收费名称=ds.Tables[0].Rows[0]["收费名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["数量"]!=null && ds.Tables[0].Rows[0]["数量"].ToString()!="")
				{
					this.数量=int.Parse(ds.Tables[0].Rows[0]["数量"].ToString());
				}
				if(ds.Tables[0].Rows[0]["单价"]!=null && ds.Tables[0].Rows[0]["单价"].ToString()!="")
				{
					this.单价=decimal.Parse(ds.Tables[0].Rows[0]["单价"].ToString());
				}
				if(ds.Tables[0].Rows[0]["收费标准"]!=null && ds.Tables[0].Rows[0]["收费标准"].ToString()!="")
				{
					this.收费标准=decimal.Parse(ds.Tables[0].Rows[0]["收费标准"].ToString());
				}
				if(ds.Tables[0].Rows[0]["编号"]!=null && ds.Tables[0].Rows[0]["编号"].ToString()!="")
				{
					this.编号=int.Parse(ds.Tables[0].Rows[0]["编号"].ToString());
				}
				if(ds.Tables[0].Rows[0]["收费教师编号"]!=null)
				{
					this.收费教师编号=ds.Tables[0].Rows[0]["收费教师编号"].ToString();
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended as raw SQL after " where ". Empty or whitespace-only text
			// returns every row, and a null argument throws at Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
            strSql.Append(" FROM [Tbsfjl] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        /// <summary>
        /// zd is inserted as the select list. Only an exactly empty string is replaced by *.
        /// </summary>
        public DataSet GetList(string zd, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            if (zd == "")
            {
                zd = "*";
            }
            strSql.Append("select " + zd + " ");
            strSql.Append(" FROM [Tbsfjl] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// Returns the negated sum of 收费标准 over the matching rows as text. For example, rows of -50
        /// and -30 give -80, which becomes "80".
        /// </summary>
        public string Gettfsum(string strWhere)//查询某学生退费总额
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select sum(收费标准)*(-1) ");
            strSql.Append(" FROM [Tbsfjl] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // An aggregate without group by yields one row even when nothing matches, so Rows[0]
            // exists. With no matching rows the SUM is NULL and the method returns an empty
            // string.
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            DataTable data = ds.Tables[0];
            return data.Rows[0][0].ToString();
        }
        public string Getsfbh(string sfjsbh,string sfxz,string lj)//得到下个收费编号
        {
            string sql = "";
            // Adds one to every 编号 in the group and takes the maximum. For example, existing 编号 3
            // and 7 give 8. If no row matches the three values, or all 编号 are NULL, the result is
            // NULL.
            sql = "select max(编号+1) from tbsfjl where 收费教师编号=@收费教师编号 and 性质=@性质 and 年级=@年级";
            SqlParameter[] parameters = {
                    new SqlParameter("@收费教师编号", SqlDbType.VarChar,50),
                    new SqlParameter("@性质", SqlDbType.VarChar,50),
                    new SqlParameter("@年级", SqlDbType.VarChar,50)};
            // Null arguments become empty strings, so each parameter always carries a value and
            // matches only rows whose column is the empty string.
            parameters[0].Value = sfjsbh ?? "";
            parameters[1].Value = sfxz ?? "";
            parameters[2].Value = lj ?? "";
            DataSet ds = DbHelperSQL.Query(sql, parameters);
            DataTable dt = ds.Tables[0];
            // A NULL maximum reads as empty text, so the method returns "" when there is no
            // previous 编号. The caller has to choose the first number itself.
            if (dt.Rows[0][0].ToString() != "")
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Deletes every row matching the caller's where text and reports whether any row was
        /// removed.
        /// </summary>
        public bool deletesfjl(string sql)//按指定条件删除
        {
            string delsql = "delete from tbsfjl";
            // Only an exactly empty condition is refused, with false returned before any SQL runs.
            // This keeps the method from issuing a delete with no where clause in that case.
            if (sql == "")
                return false;
            else
                delsql = delsql + " where " + sql;
            // Runs without parameters, so any values in the condition must already be written into
            // the text.
            int rows = DbHelperSQL.ExecuteSql(delsql);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

		#endregion  BasicMethod
	}
}
