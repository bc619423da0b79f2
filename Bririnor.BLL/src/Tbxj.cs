/*
 * Holds one row of the Tbxj table in properties and reads, inserts, updates and deletes rows
 * through DbHelperSQL. The int constructor and both GetModel overloads copy the first matching row
 * into the properties. Add, Update, blslj and updatebyxx write those same properties back, so an
 * instance is normally loaded or filled before they are called. Update, Delete(), updatefx, the
 * two-argument updatebdc and the four-argument updatebdzb pick their row by the id property, which
 * only a loader or the caller sets. The other methods take keys and values as arguments, and some
 * change every row of one 届别 or 学籍号 at once.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// 数据访问类:Tbxj
	/// </summary>
	[Serializable]
	public class Tbxj
	{
		#region Model
     

		/// <summary>
		/// Row key used by Update, Delete() and the id-based status updates; it stays 0 until a
		/// loader or the caller sets it.
		/// </summary>
		private int _id;
		private int? _审核;
		/// <summary>
		/// 在籍 and 毕业 are status codes written by the update methods: 在籍 becomes 0, 2 or 3, and 毕业
		/// becomes 0 in updatefx or any given value in UpdateBy.
		/// </summary>
		private int? _在籍;
		private int? _毕业;
		private string _学期;
		private string _变动;
		private string _届别;
		private string _年级;
		private string _班级;
		/// <summary>
		/// Second key: Update needs it to match along with id, and many methods select or change
		/// rows by it alone.
		/// </summary>
		private string _学籍号;
		private string _姓名;
		private string _性别;
		/// <summary>
		/// Only the GetModel overloads read this column into the object, and only Add writes it
		/// from the object; GetSfz and the password reset use the stored column directly.
		/// </summary>
		private string _身份证件号;
		/// <summary>
		/// Image bytes; the loaders cast the column value to byte[] and store it here.
		/// </summary>
		private byte[] _照片;
		private string _毕业去向;
		private string _毕业证编号;
		/// <summary>
		/// Leaves id at 0 and every other field null, so a caller must set or load values before
		/// using the writing methods.
		/// </summary>
		public Tbxj()
		{}
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? 审核
		{
			set{ _审核=value;}
			get{return _审核;}
		}
		public int? 在籍
		{
			set{ _在籍=value;}
			get{return _在籍;}
		}
		public int? 毕业
		{
			set{ _毕业=value;}
			get{return _毕业;}
		}
		public string 学期
		{
			set{ _学期=value;}
			get{return _学期;}
		}
		public string 变动
		{
			set{ _变动=value;}
			get{return _变动;}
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
		public string 学籍号
		{
			set{ _学籍号=value;}
			get{return _学籍号;}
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
        public string 身份证件号
        {
            set { _身份证件号 = value; }
            get { return _身份证件号; }
        }
		public byte[] 照片
		{
			set{ _照片=value;}
			get{return _照片;}
		}
		public string 毕业去向
		{
			set{ _毕业去向=value;}
			get{return _毕业去向;}
		}
		public string 毕业证编号
		{
			set{ _毕业证编号=value;}
			get{return _毕业证编号;}
		}
		#endregion Model

        #region Method
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Tbxj(int id)
        {
            // Loads the row whose id equals the argument, with the same checks as GetModel(int).
            // Its select list has no 身份证件号, so that property stays null after this constructor.
            // With no matching row every property keeps its default.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,审核,在籍,毕业,学期,变动,届别,年级,班级,学籍号,姓名,性别,照片,毕业去向,毕业证编号");
            strSql.Append(" FROM [Tbxj] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column arrives as DBNull, which is not null but prints as an empty
                // string, so the second test is what skips NULLs before int.Parse; a stored 3
                // becomes "3" and then 3.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["审核"] != null && ds.Tables[0].Rows[0]["审核"].ToString() != "")
                {
                    审核 = int.Parse(ds.Tables[0].Rows[0]["审核"].ToString());
                }
                if (ds.Tables[0].Rows[0]["在籍"] != null && ds.Tables[0].Rows[0]["在籍"].ToString() != "")
                {
                    在籍 = int.Parse(ds.Tables[0].Rows[0]["在籍"].ToString());
                }
                if (ds.Tables[0].Rows[0]["毕业"] != null && ds.Tables[0].Rows[0]["毕业"].ToString() != "")
                {
                    毕业 = int.Parse(ds.Tables[0].Rows[0]["毕业"].ToString());
                }
                // String columns get only the null test, which DBNull always passes, so a NULL
                // column becomes "" rather than null.
                if (ds.Tables[0].Rows[0]["学期"] != null)
                {
                    学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["变动"] != null)
                {
                    变动 = ds.Tables[0].Rows[0]["变动"].ToString();
                }
                if (ds.Tables[0].Rows[0]["届别"] != null)
                {
                    届别 = ds.Tables[0].Rows[0]["届别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["年级"] != null)
                {
                    年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级"] != null)
                {
                    班级 = ds.Tables[0].Rows[0]["班级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["学籍号"] != null)
                {
                    学籍号 = ds.Tables[0].Rows[0]["学籍号"].ToString();
                }
                if (ds.Tables[0].Rows[0]["姓名"] != null)
                {
                    姓名 = ds.Tables[0].Rows[0]["姓名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["性别"] != null)
                {
                    性别 = ds.Tables[0].Rows[0]["性别"].ToString();
                }
                // DBNull prints as empty and is skipped, while a real byte array prints as its
                // type name, so any stored image passes the test and is cast back to byte[].
                if (ds.Tables[0].Rows[0]["照片"] != null && ds.Tables[0].Rows[0]["照片"].ToString() != "")
                {
                    照片 = (byte[])ds.Tables[0].Rows[0]["照片"];
                }
                if (ds.Tables[0].Rows[0]["毕业去向"] != null)
                {
                    毕业去向 = ds.Tables[0].Rows[0]["毕业去向"].ToString();
                }
                if (ds.Tables[0].Rows[0]["毕业证编号"] != null)
                {
                    毕业证编号 = ds.Tables[0].Rows[0]["毕业证编号"].ToString();
                }
            }
        }
        /// <summary>
        /// Counts the rows with the given 学籍号 and lets DbHelperSQL.Exists turn the count into a
        /// bool; it does not look at this object's properties.
        /// </summary>
        public bool Exists(string xjh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [Tbxj]");
            strSql.Append(" where  学籍号=@学籍号 ");
            SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar,50)			};
            parameters[0].Value = xjh;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            // Inserts every property except id and reads back @@IDENTITY in the same batch. The
            // new key is returned, or 0 if nothing came back; it is not stored in the id property.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbxj] (");
            strSql.Append("审核,在籍,毕业,学期,变动,届别,年级,班级,学籍号,姓名,性别,身份证件号,照片,毕业去向,毕业证编号)");
            strSql.Append(" values (");
            strSql.Append("@审核,@在籍,@毕业,@学期,@变动,@届别,@年级,@班级,@学籍号,@姓名,@性别,@身份证件号,@照片,@毕业去向,@毕业证编号)");
            strSql.Append(";select @@IDENTITY");
            // Parameters bind by name, so this array need not follow the column order above. Each
            // index set below must still match the position of its name here: index 11 is @照片 and
            // 14 is @身份证件号.
            SqlParameter[] parameters = {
					new SqlParameter("@审核", SqlDbType.Int,4),
					new SqlParameter("@在籍", SqlDbType.Int,4),
					new SqlParameter("@毕业", SqlDbType.Int,4),
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@变动", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@性别", SqlDbType.VarChar,50),
					new SqlParameter("@照片", SqlDbType.Image),
					new SqlParameter("@毕业去向", SqlDbType.VarChar,200),
					new SqlParameter("@毕业证编号", SqlDbType.VarChar,200),
					new SqlParameter("@身份证件号", SqlDbType.VarChar,50)};
            parameters[0].Value = 审核;
            parameters[1].Value = 在籍;
            parameters[2].Value = 毕业;
            parameters[3].Value = 学期;
            parameters[4].Value = 变动;
            parameters[5].Value = 届别;
            parameters[6].Value = 年级;
            parameters[7].Value = 班级;
            parameters[8].Value = 学籍号;
            parameters[9].Value = 姓名;
            parameters[10].Value = 性别;
            parameters[11].Value = 照片;
            parameters[12].Value = 毕业去向;
            parameters[13].Value = 毕业证编号;
            parameters[14].Value = 身份证件号;

            // GetSingle returns the scalar from the trailing select, and Convert.ToInt32 turns the
            // decimal-typed identity value into an int.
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
            // Writes the properties back to the row matching both id and 学籍号, so a wrong id or a
            // changed 学籍号 touches nothing and returns false. 学籍号 and 身份证件号 are not in the set list
            // and keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbxj] set ");
            strSql.Append("审核=@审核,");
            strSql.Append("在籍=@在籍,");
            strSql.Append("毕业=@毕业,");
            strSql.Append("学期=@学期,");
            strSql.Append("变动=@变动,");
            strSql.Append("届别=@届别,");
            strSql.Append("年级=@年级,");
            strSql.Append("班级=@班级,");
            strSql.Append("姓名=@姓名,");
            strSql.Append("性别=@性别,");
            strSql.Append("照片=@照片,");
            strSql.Append("毕业去向=@毕业去向,");
            strSql.Append("毕业证编号=@毕业证编号");
            strSql.Append(" where id=@id and 学籍号=@学籍号 ");
            SqlParameter[] parameters = {
					new SqlParameter("@审核", SqlDbType.Int,4),
					new SqlParameter("@在籍", SqlDbType.Int,4),
					new SqlParameter("@毕业", SqlDbType.Int,4),
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@变动", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@姓名", SqlDbType.VarChar,50),
					new SqlParameter("@性别", SqlDbType.VarChar,50),
					new SqlParameter("@照片", SqlDbType.Image),
					new SqlParameter("@毕业去向", SqlDbType.VarChar,200),
					new SqlParameter("@毕业证编号", SqlDbType.VarChar,200),
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50)};
            // Indices 0 to 12 follow the set list in order; 13 is @id and 14 is @学籍号, the two keys
            // of the where clause.
            parameters[0].Value = 审核;
            parameters[1].Value = 在籍;
            parameters[2].Value = 毕业;
            parameters[3].Value = 学期;
            parameters[4].Value = 变动;
            parameters[5].Value = 届别;
            parameters[6].Value = 年级;
            parameters[7].Value = 班级;
            parameters[8].Value = 姓名;
            parameters[9].Value = 性别;
            parameters[10].Value = 照片;
            parameters[11].Value = 毕业去向;
            parameters[12].Value = 毕业证编号;
            parameters[13].Value = id;
            parameters[14].Value = 学籍号;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // ExecuteSql's row count decides the result, as in the other update and delete
            // methods: true when at least one row changed, false when the keys matched nothing.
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
        public bool Delete()
        {

            // Removes the row whose id equals the id property, so the object must be loaded or
            // given an id first; the default 0 is sent as it is.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbxj] ");
            strSql.Append(" where id=@id");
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

            // Fills this instance from the row with the given id and also reads 身份证件号. id, the
            // three int? columns and 照片 keep their previous values when the column is NULL, so
            // reloading a reused object can leave old values in them.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,审核,在籍,毕业,学期,变动,届别,年级,班级,学籍号,姓名,性别,身份证件号,照片,毕业去向,毕业证编号 ");
            strSql.Append(" FROM [Tbxj] ");
            strSql.Append(" where id=@id");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first row is read. With no match the method returns without changing
            // anything and gives no result, so a caller can only tell by looking at a property
            // such as id.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["审核"] != null && ds.Tables[0].Rows[0]["审核"].ToString() != "")
                {
                    审核 = int.Parse(ds.Tables[0].Rows[0]["审核"].ToString());
                }
                if (ds.Tables[0].Rows[0]["在籍"] != null && ds.Tables[0].Rows[0]["在籍"].ToString() != "")
                {
                    在籍 = int.Parse(ds.Tables[0].Rows[0]["在籍"].ToString());
                }
                if (ds.Tables[0].Rows[0]["毕业"] != null && ds.Tables[0].Rows[0]["毕业"].ToString() != "")
                {
                    毕业 = int.Parse(ds.Tables[0].Rows[0]["毕业"].ToString());
                }
                if (ds.Tables[0].Rows[0]["学期"] != null)
                {
                    学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["变动"] != null)
                {
                    变动 = ds.Tables[0].Rows[0]["变动"].ToString();
                }
                if (ds.Tables[0].Rows[0]["届别"] != null)
                {
                    届别 = ds.Tables[0].Rows[0]["届别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["年级"] != null)
                {
                    年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级"] != null)
                {
                    班级 = ds.Tables[0].Rows[0]["班级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["学籍号"] != null)
                {
                    学籍号 = ds.Tables[0].Rows[0]["学籍号"].ToString();
                }
                if (ds.Tables[0].Rows[0]["姓名"] != null)
                {
                    姓名 = ds.Tables[0].Rows[0]["姓名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["性别"] != null)
                {
                    性别 = ds.Tables[0].Rows[0]["性别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["身份证件号"] != null)
                {
                    身份证件号 = ds.Tables[0].Rows[0]["身份证件号"].ToString();
                }
                if (ds.Tables[0].Rows[0]["照片"] != null && ds.Tables[0].Rows[0]["照片"].ToString() != "")
                {
                    照片 = (byte[])ds.Tables[0].Rows[0]["照片"];
                }
                if (ds.Tables[0].Rows[0]["毕业去向"] != null)
                {
                    毕业去向 = ds.Tables[0].Rows[0]["毕业去向"].ToString();
                }
                if (ds.Tables[0].Rows[0]["毕业证编号"] != null)
                {
                    毕业证编号 = ds.Tables[0].Rows[0]["毕业证编号"].ToString();
                }
            }
        }
        /// <summary>
        /// Loads the same way as GetModel(int) but keyed by 学籍号. If several rows share the number,
        /// only the first one the query returns is used, and SQL does not fix that order without an
        /// order by.
        /// </summary>
        public void GetModel(string xjh)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,审核,在籍,毕业,学期,变动,届别,年级,班级,学籍号,姓名,性别,身份证件号,照片,毕业去向,毕业证编号 ");
            strSql.Append(" FROM [Tbxj] ");
            strSql.Append(" where 学籍号=@学籍号 ");
            SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar,50)			};
            parameters[0].Value = xjh;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["审核"] != null && ds.Tables[0].Rows[0]["审核"].ToString() != "")
                {
                    审核 = int.Parse(ds.Tables[0].Rows[0]["审核"].ToString());
                }
                if (ds.Tables[0].Rows[0]["在籍"] != null && ds.Tables[0].Rows[0]["在籍"].ToString() != "")
                {
                    在籍 = int.Parse(ds.Tables[0].Rows[0]["在籍"].ToString());
                }
                if (ds.Tables[0].Rows[0]["毕业"] != null && ds.Tables[0].Rows[0]["毕业"].ToString() != "")
                {
                    毕业 = int.Parse(ds.Tables[0].Rows[0]["毕业"].ToString());
                }
                if (ds.Tables[0].Rows[0]["学期"] != null)
                {
                    学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["变动"] != null)
                {
                    变动 = ds.Tables[0].Rows[0]["变动"].ToString();
                }
                if (ds.Tables[0].Rows[0]["届别"] != null)
                {
                    届别 = ds.Tables[0].Rows[0]["届别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["年级"] != null)
                {
                    年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级"] != null)
                {
                    班级 = ds.Tables[0].Rows[0]["班级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["学籍号"] != null)
                {
                    学籍号 = ds.Tables[0].Rows[0]["学籍号"].ToString();
                }
                if (ds.Tables[0].Rows[0]["姓名"] != null)
                {
                    姓名 = ds.Tables[0].Rows[0]["姓名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["性别"] != null)
                {
                    性别 = ds.Tables[0].Rows[0]["性别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["身份证件号"] != null)
                {
                    身份证件号 = ds.Tables[0].Rows[0]["身份证件号"].ToString();
                }
                if (ds.Tables[0].Rows[0]["照片"] != null && ds.Tables[0].Rows[0]["照片"].ToString() != "")
                {
                    照片 = (byte[])ds.Tables[0].Rows[0]["照片"];
                }
                if (ds.Tables[0].Rows[0]["毕业去向"] != null)
                {
                    毕业去向 = ds.Tables[0].Rows[0]["毕业去向"].ToString();
                }
                if (ds.Tables[0].Rows[0]["毕业证编号"] != null)
                {
                    毕业证编号 = ds.Tables[0].Rows[0]["毕业证编号"].ToString();
                }
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all columns of Tbxj, filtered by strWhere when it is not blank. The text
            // goes after where exactly as given, so it must be a whole SQL condition; a null
            // strWhere throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbxj] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Returns the 在籍 value of the first row with the given 学籍号 as text, such as "3". A missing
        /// row and a NULL 在籍 both give "".
        /// </summary>
        public string Getxsydzt(string xjh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 在籍 ");
            strSql.Append(" FROM [Tbxj] where 学籍号=@学籍号");
            SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar)			};
            parameters[0].Value = xjh ?? "";
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            System.Data.DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            else
                return "";
            
        }

        /// <summary>
        /// 复学时更新学生信息
        /// </summary>
        public bool updatefx(string jb, string lj, string bj,string xq)
        {
            // Marks the row whose id equals the id property as 复学. 学期, 届别, 班级 and 年级 take the
            // arguments; 毕业, 在籍 and 变动 get the fixed values 0, 2 and '复学'. Arguments map as jb to
            // 届别, lj to 年级, bj to 班级 and xq to 学期, and a null argument is stored as an empty
            // string.
            string sql = "";
            // id is an int written into the text as its digits, for example "where id=42", so an
            // unloaded object targets id 0.
            sql = "update tbxj set 学期=@学期,届别=@届别,班级=@班级,年级=@年级, 毕业=0,在籍=2,变动='复学' where id=" + id ;
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar),
					new SqlParameter("@届别", SqlDbType.VarChar),
					new SqlParameter("@班级", SqlDbType.VarChar),
					new SqlParameter("@年级", SqlDbType.VarChar)};
            parameters[0].Value = xq ?? "";
            parameters[1].Value = jb ?? "";
            parameters[2].Value = bj ?? "";
            parameters[3].Value = lj ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// 更新学籍变动学生
        /// </summary>
        public bool updatebdc(string bdlx,string xq,string xjh)
        {
            // Records a status change by 学籍号 for every row carrying that number: 学期 takes xq, 变动
            // takes bdlx, and 在籍 becomes 3.
            string sql = "update tbxj set 学期=@学期, 在籍=3,变动=@变动 where 学籍号=@学籍号";
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar),
					new SqlParameter("@变动", SqlDbType.VarChar),
					new SqlParameter("@学籍号", SqlDbType.VarChar)};
            parameters[0].Value = xq ?? "";
            parameters[1].Value = bdlx ?? "";
            parameters[2].Value = xjh ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// Same change as the three-argument overload, but only on the row whose id equals the id
        /// property.
        /// </summary>
        public bool updatebdc(string bdlx, string xq)
        {
            string sql = "update tbxj set 学期=@学期, 在籍=3,变动=@变动 where id=" + id ;
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar),
					new SqlParameter("@变动", SqlDbType.VarChar)};
            parameters[0].Value = xq ?? "";
            parameters[1].Value = bdlx ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// Sets 在籍 to 3 and 变动 to '休学' for the rows with the given 学籍号, and leaves 学期 as it is.
        /// </summary>
        public bool updatebdqxfx(string xjh)
        {
            string sql = "";
            sql = "update tbxj set 在籍=3,变动='休学' where 学籍号=@学籍号";
            SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar)			};
            parameters[0].Value = xjh ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// Clears a recorded change: 学期 and 变动 become NULL and 在籍 becomes 0. A reloaded object then
        /// shows 学期 and 变动 as "", because the loaders turn NULL text into empty strings.
        /// </summary>
        public bool updatebdqx(string xjh)
        {
            string sql = "";
            sql = "update tbxj set 学期=null, 在籍=0,变动=null where 学籍号=@学籍号";
            SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar)			};
            parameters[0].Value = xjh ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// 学生转班时更新信息
        /// </summary>
        public bool updatebdzb(string jb, string lj, string bj, string xq)
        {
            // Moves the row with the id property to another class, with the same argument mapping
            // as updatefx. 变动 becomes '转班', while 在籍 and 毕业 are left unchanged.
            string sql = "";
            sql = "update tbxj set 学期=@学期,届别=@届别,班级=@班级,年级=@年级,变动='转班' where id=" + id ;
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar),
					new SqlParameter("@届别", SqlDbType.VarChar),
					new SqlParameter("@班级", SqlDbType.VarChar),
					new SqlParameter("@年级", SqlDbType.VarChar)};
            parameters[0].Value = xq ?? "";
            parameters[1].Value = jb ?? "";
            parameters[2].Value = bj ?? "";
            parameters[3].Value = lj ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// Same class move keyed by the 学籍号 argument instead of the id property, so it needs no
        /// loaded object.
        /// </summary>
        public bool updatebdzb(string jb, string lj, string bj, string xq,string xjh)
        {
            string sql = "";
            sql = "update tbxj set 学期=@学期,届别=@届别,班级=@班级,年级=@年级,变动='转班' where 学籍号=@学籍号";
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar),
					new SqlParameter("@届别", SqlDbType.VarChar),
					new SqlParameter("@班级", SqlDbType.VarChar),
					new SqlParameter("@年级", SqlDbType.VarChar),
					new SqlParameter("@学籍号", SqlDbType.VarChar)};
            parameters[0].Value = xq ?? "";
            parameters[1].Value = jb ?? "";
            parameters[2].Value = bj ?? "";
            parameters[3].Value = lj ?? "";
            parameters[4].Value = xjh ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// 学生升班时更新信息
        /// </summary>
        public bool blslj()
        {

            // Copies the in-memory 年级, 届别 and 班级 to the rows with the in-memory 学籍号, so all four
            // properties must be set first; no other column changes.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbxj] set ");
            strSql.Append("年级=@年级,");
            strSql.Append("届别=@届别,");
            strSql.Append("班级=@班级");
            strSql.Append(" where 学籍号=@学籍号 ");
            SqlParameter[] parameters = {
					new SqlParameter("@年级", SqlDbType.VarChar,50),
					new SqlParameter("@届别", SqlDbType.VarChar,50),
					new SqlParameter("@班级", SqlDbType.VarChar,50),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50)};
            parameters[0].Value =年级;
            parameters[1].Value = 届别;
            parameters[2].Value = 班级;
            parameters[3].Value = 学籍号;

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

        public bool UpdateZd(string id, string zd, string zdz, string zdlx)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tbxj set ");
            switch (zdlx)
            {
                case "文本型":
                    // A null zdz is not equal to "", so it takes this branch, and the binding
                    // below sends it as an empty string.
                    if (zdz != "")
                    {
                        strSql.Append(zd + "=@zdz");
                    }
                    else
                    {
                        strSql.Append(zd + "=''");
                    }
                    break;
                case "选择型":
                    if (zdz != "")
                    {
                        strSql.Append(zd + "=@zdz");
                    }
                    else
                    {
                        strSql.Append(zd + "=''");
                    }
                    break;
                case "日期型":
                    if (zdz != "")
                    {
                        strSql.Append(zd + "=@zdz");
                    }
                    else
                    {
                        strSql.Append(zd + "=null");
                    }
                    break;
                case "数值型":
                    if (zdz != "")
                    {
                        strSql.Append(zd + "=@zdz");
                    }
                    else
                    {
                        strSql.Append(zd + "=null");
                    }
                    break;
                // Any other zdlx appends nothing, so no assignment follows set.
                default:
                    break;
            }
            strSql.Append(" where id=@id");
            // Both values are sent as VarChar, and the server converts them to the column types,
            // so a date or number in zdz has to be text the server can convert.
            SqlParameter[] parameters = {
					new SqlParameter("@zdz", SqlDbType.VarChar),
					new SqlParameter("@id", SqlDbType.VarChar)};
            parameters[0].Value = zdz ?? "";
            parameters[1].Value = id;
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
        /// Sets 年级 to lj on every row of the given 届别, not just one student.
        /// </summary>
        public bool UpdateLj(string lj, string jb)
        {
            string sql = "";
            sql = "update tbxj set 年级=@年级 where 届别=@届别" ;
            SqlParameter[] parameters = {
					new SqlParameter("@年级", SqlDbType.VarChar),
					new SqlParameter("@届别", SqlDbType.VarChar)};
            parameters[0].Value = lj ?? "";
            parameters[1].Value = jb ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// Sets 毕业 to by on every row of the given 届别; unlike jb, by has no null fallback to "".
        /// </summary>
        public bool UpdateBy(string by, string jb)
        {
            string sql = "";
            sql = "update tbxj set 毕业=@毕业 where 届别=@届别";
            SqlParameter[] parameters = {
					new SqlParameter("@毕业", SqlDbType.VarChar),
					new SqlParameter("@届别", SqlDbType.VarChar)};
            parameters[0].Value = by;
            parameters[1].Value = jb ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// 更新毕业信息
        /// </summary>
        public bool updatebyxx()
        {

            // Writes the in-memory 毕业证编号 and 毕业去向 to the rows with the in-memory 学籍号; the rest of
            // each row is unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbxj] set ");
            strSql.Append("毕业证编号=@毕业证编号,");
            strSql.Append("毕业去向=@毕业去向");
            strSql.Append(" where 学籍号=@学籍号 ");
            SqlParameter[] parameters = {
					new SqlParameter("@毕业证编号", SqlDbType.VarChar,50),
					new SqlParameter("@毕业去向", SqlDbType.VarChar,100),
					new SqlParameter("@学籍号", SqlDbType.VarChar,50)};
            parameters[0].Value = 毕业证编号;
            parameters[1].Value = 毕业去向;
            parameters[2].Value = 学籍号;
           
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
        /// Finds a student holding ID number sfz within the group of 届别 linked to xsjb, and returns
        /// the first one as 届别年级(班级)姓名, or "" if none. The group comes from tbjb: the inner query
        /// takes the 类别 of the row named xsjb, the outer one collects every 名称 with that 类别, and a
        /// tbxj row must have its 届别 in that list.
        /// </summary>
        public string GetSfz(string sfz, string xjh, string xsjb)
        {
            string sqljb = "select 类别 from tbjb where 名称=@名称";
            sqljb = "select 名称 from tbjb where 类别 in(" + sqljb + ")";
            string sql = "select 届别,年级,班级,姓名 from tbxj where 身份证件号=@身份证件号" ;
            // A non-empty xjh excludes that student's own rows so a record does not match itself.
            // A null xjh also passes this test and is then bound as "".
            if (xjh != "")
            {
                sql = sql + " and 学籍号<>@学籍号";
            }
            sql = sql + " and 届别 in(" + sqljb + ")";
            SqlParameter[] parameters = {
					new SqlParameter("@身份证件号", SqlDbType.VarChar),
					new SqlParameter("@学籍号", SqlDbType.VarChar),
					new SqlParameter("@名称", SqlDbType.VarChar)};
            parameters[0].Value = sfz ?? "";
            parameters[1].Value = xjh ?? "";
            parameters[2].Value = xsjb ?? "";
            DataSet ds = DbHelperSQL.Query(sql, parameters);
            System.Data.DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // With 届别 "A", 年级 "B", 班级 "C" and 姓名 "D", the result is "AB(C)D".
                return dt.Rows[0][0].ToString() + dt.Rows[0][1].ToString() + "(" + dt.Rows[0][2].ToString() + ")" + dt.Rows[0][3].ToString();
            }
            else
                return "";
        }
        #endregion Method

        #region ExtensionMethod
        /// <summary>
        /// 根据学籍号删除一条数据
        /// </summary>
        public bool Delete(string 学籍号)
        {

            // Removes every row with the given 学籍号 and returns true if any row was removed; it
            // ignores the id property.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbxj] ");
            strSql.Append(" where 学籍号=@学籍号 ");
            SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar)			};
            parameters[0].Value = 学籍号;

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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string zd)
        {
            // Works like GetList(string), but a non-empty zd replaces * with the given column list
            // text, such as "姓名,班级". Both zd and strWhere go into the statement as written, and a
            // null strWhere throws at Trim.
            StringBuilder strSql = new StringBuilder();
            if (zd == "")
            {
                strSql.Append("select * ");
            }
            else
                strSql.Append("select  " + zd + " ");
            strSql.Append(" FROM [Tbxj] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 批量导入招生信息
        /// </summary>
        public int drqgmbxj(string sql)
        {
            // Runs the whole statement passed in sql with no parameters and returns its first
            // value as an int, or 0 when GetSingle returns null.
            object obj = DbHelperSQL.GetSingle(sql);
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
        /// 获取学籍信息
        /// </summary>
        public string GetXjh(string xjh)
        {
            // Describes the first row with the given 学籍号 in the same 届别年级(班级)姓名 form as GetSfz, or
            // returns "" when no row has that number.
            string sql = "select 届别,年级,班级,姓名 from tbxj where 学籍号=@学籍号";
            SqlParameter[] parameters = {
					new SqlParameter("@学籍号", SqlDbType.VarChar)			};
            parameters[0].Value = xjh ?? "";
            DataSet ds = DbHelperSQL.Query(sql, parameters);
            System.Data.DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString()+dt.Rows[0][1].ToString() + "(" + dt.Rows[0][2].ToString() + ")" + dt.Rows[0][3].ToString();
            }
            else
                return "";
        }
        #endregion  ExtensionMethod

        /// <summary>
        /// 更新学生登录密码
        /// </summary>
        public bool updatexsdlmm(string id,string mm)
        {
            // Sets 查询密码 on the row whose id equals the string argument. A non-empty mm is stored
            // as given; an empty one resets the password to the last six characters of that row's
            // 身份证件号 through right(...,6).
            string sql = "";
            // A null mm is not equal to "", so it takes this branch and stores an empty string
            // through the fallback below.
            if (mm != "")
            {
                sql = "update tbxj set 查询密码=@查询密码 where id=@id";
            }
            else
                sql = "update tbxj set 查询密码=right(身份证件号,6)  where id=@id";
            // Both parameters are always declared; in the reset branch @查询密码 is sent but the
            // statement does not use it.
            SqlParameter[] parameters = {
					new SqlParameter("@查询密码", SqlDbType.VarChar),
					new SqlParameter("@id", SqlDbType.VarChar)};
            parameters[0].Value = mm ?? "";
            parameters[1].Value = id;
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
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
        /// 更新学生登录密码
        /// </summary>
        public bool updatexsdlmmxjh(string xjh, string mm)
        {
            // Same password update as updatexsdlmm, but it picks rows by 学籍号, so every row
            // carrying that number changes. A null mm again takes the first branch and stores "".
            string sql = "";
            if (mm != "")
            {
                sql = "update tbxj set 查询密码=@查询密码 where 学籍号=@学籍号";
            }
            else
                sql = "update tbxj set 查询密码=right(身份证件号,6)  where 学籍号=@学籍号";
            SqlParameter[] parameters = {
					new SqlParameter("@查询密码", SqlDbType.VarChar),
					new SqlParameter("@学籍号", SqlDbType.VarChar)};
            parameters[0].Value = mm ?? "";
            parameters[1].Value = xjh ?? "";
            int rows = DbHelperSQL.ExecuteSql(sql, parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
