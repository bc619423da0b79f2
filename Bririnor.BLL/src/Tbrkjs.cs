/*
 * Stores and edits teaching assignments in the Tbrkjs table, each linking a term, cohort, grade,
 * class and subject to a teacher. Writes take one of two paths. Add and Update run parameterized
 * statements at once, while GetAddSql and GetUpdateSql only return literal SQL text, with single
 * quotes doubled by SqlText, for the caller to execute. On both paths a null property is written
 * as an empty string. Rows are loaded by id into the properties, deleted one at a time by id, or
 * deleted together by term.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbrkjs:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Tbrkjs
	{
		public Tbrkjs()
		{}
		#region Model
		private int _id;
		private string _学期;
		private string _届别;
		private string _年级;
		private string _班级;
		private string _科目;
		private string _任课教师;
		/// <summary>
		/// id
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 学期
		/// </summary>
		public string 学期
		{
			set{ _学期=value;}
			get{return _学期;}
		}
		/// <summary>
		/// 届别
		/// </summary>
		public string 届别
		{
			set{ _届别=value;}
			get{return _届别;}
		}
		/// <summary>
		/// 年级
		/// </summary>
		public string 年级
		{
			set{ _年级=value;}
			get{return _年级;}
		}
		/// <summary>
		/// 班级
		/// </summary>
		public string 班级
		{
			set{ _班级=value;}
			get{return _班级;}
		}
		/// <summary>
		/// 科目
		/// </summary>
		public string 科目
		{
			set{ _科目=value;}
			get{return _科目;}
		}
		/// <summary>
		/// 任课教师
		/// </summary>
		public string 任课教师
		{
			set{ _任课教师=value;}
			get{return _任课教师;}
		}
		#endregion Model

        /// <summary>
        /// Loads the row with this id. No match leaves id at 0 and the strings null; a match turns
        /// NULL columns into empty strings.
        /// </summary>
        public Tbrkjs(int id)//查询记录初始化
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append("id,学期,届别,年级,班级,科目,任课教师 ");
            strSql.Append(" from Tbrkjs ");
            strSql.Append(" where id=" + id );
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                this.届别 = ds.Tables[0].Rows[0]["届别"].ToString();
                this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                this.班级 = ds.Tables[0].Rows[0]["班级"].ToString();
                this.科目 = ds.Tables[0].Rows[0]["科目"].ToString();
                this.任课教师 = ds.Tables[0].Rows[0]["任课教师"].ToString();
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            // The id is an int, so concatenating it adds only digits. The count query goes to
            // DbHelperSQL.Exists for the answer.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbrkjs where id="+ id  );
            return DbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            // Inserts the six text properties and returns the identity generated for the new row,
            // or 1 when GetSingle returns null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbrkjs](");
            strSql.Append("学期,届别,年级,班级,科目,任课教师");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("@学期,@届别,@年级,@班级,@科目,@任课教师");
            strSql.Append(")");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar),
					new SqlParameter("@届别", SqlDbType.VarChar),
					new SqlParameter("@年级", SqlDbType.VarChar),
					new SqlParameter("@班级", SqlDbType.VarChar),
					new SqlParameter("@科目", SqlDbType.VarChar),
					new SqlParameter("@任课教师", SqlDbType.VarChar)};
            // ?? turns a null property into an empty string, so the column receives an empty
            // string rather than a null.
            parameters[0].Value = 学期 ?? "";
            parameters[1].Value = 届别 ?? "";
            parameters[2].Value = 年级 ?? "";
            parameters[3].Value = 班级 ?? "";
            parameters[4].Value = 科目 ?? "";
            parameters[5].Value = 任课教师 ?? "";

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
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
        /// 增加一条数据
        /// </summary>
        public string GetAddSql()
        {
            // Builds the same insert as Add in literal text, without running it and without
            // selecting the new id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbrkjs](");
            strSql.Append("学期,届别,年级,班级,科目,任课教师");
            strSql.Append(")");
            strSql.Append(" values (");
            // SqlText doubles quotes so each value stays inside its literal: a'b becomes 'a''b'. A
            // null property makes SqlText return null, which string concatenation treats as empty,
            // giving '' just as Add would.
            strSql.Append("'" + SqlText(学期) + "',");
            strSql.Append("'" + SqlText(届别) + "',");
            strSql.Append("'" + SqlText(年级) + "',");
            strSql.Append("'" + SqlText(班级) + "',");
            strSql.Append("'" + SqlText(科目) + "',");
            strSql.Append("'" + SqlText(任课教师) + "'");
            strSql.Append(")");
            return strSql.ToString();
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update()
        {
            // Overwrites all six text columns of the row whose id equals this.id, writing null
            // properties as empty strings.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbrkjs set ");
            strSql.Append("学期=@学期,");
            strSql.Append("届别=@届别,");
            strSql.Append("年级=@年级,");
            strSql.Append("班级=@班级,");
            strSql.Append("科目=@科目,");
            strSql.Append("任课教师=@任课教师");
            strSql.Append(" where id=" + id + " ");
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar),
					new SqlParameter("@届别", SqlDbType.VarChar),
					new SqlParameter("@年级", SqlDbType.VarChar),
					new SqlParameter("@班级", SqlDbType.VarChar),
					new SqlParameter("@科目", SqlDbType.VarChar),
					new SqlParameter("@任课教师", SqlDbType.VarChar)};
            parameters[0].Value = 学期 ?? "";
            parameters[1].Value = 届别 ?? "";
            parameters[2].Value = 年级 ?? "";
            parameters[3].Value = 班级 ?? "";
            parameters[4].Value = 科目 ?? "";
            parameters[5].Value = 任课教师 ?? "";
            // The count of affected rows is discarded, so an id that matches no row goes
            // unreported.
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public string GetUpdateSql()
        {
            // The literal-text form of Update, quoted and escaped as in GetAddSql and keyed on
            // this.id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbrkjs set ");
            strSql.Append("学期='" + SqlText(学期) + "',");
            strSql.Append("届别='" + SqlText(届别) + "',");
            strSql.Append("年级='" + SqlText(年级) + "',");
            strSql.Append("班级='" + SqlText(班级) + "',");
            strSql.Append("科目='" + SqlText(科目) + "',");
            strSql.Append("任课教师='" + SqlText(任课教师) + "'");
            strSql.Append(" where id=" + id + " ");
            return strSql.ToString();
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {

            // Deletes the row with the argument id, not this.id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Tbrkjs ");
            strSql.Append(" where id="+ id );
            DbHelperSQL.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {

            // Refills this instance from the row with the given id, by the same rules as the
            // loading constructor.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1  ");
            strSql.Append(" id,学期,届别,年级,班级,科目,任课教师 ");
            strSql.Append(" from Tbrkjs ");
            strSql.Append(" where id=" + id + " ");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                this.届别 = ds.Tables[0].Rows[0]["届别"].ToString();
                this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                this.班级 = ds.Tables[0].Rows[0]["班级"].ToString();
                this.科目 = ds.Tables[0].Rows[0]["科目"].ToString();
                this.任课教师 = ds.Tables[0].Rows[0]["任课教师"].ToString();
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all columns for every row, or for those that pass the raw condition appended
            // after where. A null strWhere throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM Tbrkjs ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 清除一个学期的授课信息
        /// </summary>
        public void Delete(string xq)
        {

            // Removes every assignment whose term equals xq. A null xq is sent as an empty string
            // and so removes the rows with an empty term.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Tbrkjs ");
            strSql.Append(" where 学期=@学期");
            SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar)
			};
            parameters[0].Value = xq ?? "";
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // SQL Server reads a doubled single quote as one quote inside a string literal. A null
            // value passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
