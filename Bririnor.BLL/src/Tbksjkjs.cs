/*
 * Maps one row of table Tbksjkjs onto a serializable object whose ten properties mirror the
 * columns. The id constructor and GetModel copy a row into the properties, Add inserts the current
 * values and returns the generated id, and Update writes the values back to the row named by the
 * id property. Every statement except GetList binds its values through SqlParameter instead of
 * splicing them into the SQL text. Rows sharing a 父id form a group that DeleteJkjs removes in one
 * statement. Update, Delete and DeleteJkjs return whether any row was affected, and GetList
 * returns raw rows filtered by a caller-supplied condition.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbksjkjs
	/// </summary>
	[Serializable]
    public class Tbksjkjs
    {
        /// <summary>
        /// Empty instance whose properties are meant to be set before calling Add.
        /// </summary>
        public Tbksjkjs()
        {
        }

        #region Model
        /// <summary>
        /// Database key. Add leaves it out so the database assigns it, and Update and the loaders
        /// match rows on it.
        /// </summary>
        private int _id;
        /// <summary>
        /// Group key shared by every row that DeleteJkjs removes together.
        /// </summary>
        private int? _父id;
        private string _监考教师;
        private string _任教年级;
        private string _任教科目;
        /// <summary>
        /// Add and Update declare this column and 不监考设置 as VarChar(500), against VarChar(50) for
        /// the other text columns.
        /// </summary>
        private string _必监考设置;
        private string _不监考设置;
        /// <summary>
        /// The three counters are nullable, so a NULL column leaves them null after a load instead
        /// of 0.
        /// </summary>
        private int? _拟监次数;
        private int? _实监次数;
        private int? _监考时间;
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? 父id
        {
            set { _父id = value; }
            get { return _父id; }
        }
        public string 监考教师
        {
            set { _监考教师 = value; }
            get { return _监考教师; }
        }
        public string 任教年级
        {
            set { _任教年级 = value; }
            get { return _任教年级; }
        }
        public string 任教科目
        {
            set { _任教科目 = value; }
            get { return _任教科目; }
        }
        public string 必监考设置
        {
            set { _必监考设置 = value; }
            get { return _必监考设置; }
        }
        public string 不监考设置
        {
            set { _不监考设置 = value; }
            get { return _不监考设置; }
        }
        public int? 拟监次数
        {
            set { _拟监次数 = value; }
            get { return _拟监次数; }
        }
        public int? 实监次数
        {
            set { _实监次数 = value; }
            get { return _实监次数; }
        }
        public int? 监考时间
        {
            set { _监考时间 = value; }
            get { return _监考时间; }
        }
        #endregion Model





        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Tbksjkjs(int id)
        {
            // Loads the row whose id matches the argument, with the id bound as @id. When no row
            // matches, every property keeps its default: id stays 0 and the rest stay null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,父id,监考教师,任教年级,任教科目,必监考设置,不监考设置,拟监次数,实监次数,监考时间 ");
            strSql.Append(" FROM [Tbksjkjs] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // For a NULL column the DataRow indexer yields DBNull, whose ToString is empty.
                // The empty-string test is therefore what keeps int.Parse from throwing, and id or
                // 父id then stays unset.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                // Text columns are copied whether or not they are NULL, so a NULL column becomes
                // "" instead of null.
                if (ds.Tables[0].Rows[0]["监考教师"] != null)
                {
                    this.监考教师 = ds.Tables[0].Rows[0]["监考教师"].ToString();
                }
                if (ds.Tables[0].Rows[0]["任教年级"] != null)
                {
                    this.任教年级 = ds.Tables[0].Rows[0]["任教年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["任教科目"] != null)
                {
                    this.任教科目 = ds.Tables[0].Rows[0]["任教科目"].ToString();
                }
                if (ds.Tables[0].Rows[0]["必监考设置"] != null)
                {
                    this.必监考设置 = ds.Tables[0].Rows[0]["必监考设置"].ToString();
                }
                if (ds.Tables[0].Rows[0]["不监考设置"] != null)
                {
                    this.不监考设置 = ds.Tables[0].Rows[0]["不监考设置"].ToString();
                }
                // A stored 拟监次数 of 3 arrives as the string "3" and parses to 3. A NULL column
                // leaves the property null.
                if (ds.Tables[0].Rows[0]["拟监次数"] != null && ds.Tables[0].Rows[0]["拟监次数"].ToString() != "")
                {
                    this.拟监次数 = int.Parse(ds.Tables[0].Rows[0]["拟监次数"].ToString());
                }
                if (ds.Tables[0].Rows[0]["实监次数"] != null && ds.Tables[0].Rows[0]["实监次数"].ToString() != "")
                {
                    this.实监次数 = int.Parse(ds.Tables[0].Rows[0]["实监次数"].ToString());
                }
                if (ds.Tables[0].Rows[0]["监考时间"] != null && ds.Tables[0].Rows[0]["监考时间"].ToString() != "")
                {
                    this.监考时间 = int.Parse(ds.Tables[0].Rows[0]["监考时间"].ToString());
                }
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the rows with this id, and DbHelperSQL.Exists turns that count into the
            // result.
            strSql.Append("select count(1) from [Tbksjkjs]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbksjkjs] (");
            // id is not in the column list. The trailing select @@IDENTITY returns the value the
            // insert produced within the same batch.
            strSql.Append("父id,监考教师,任教年级,任教科目,必监考设置,不监考设置,拟监次数,实监次数,监考时间)");
            strSql.Append(" values (");
            strSql.Append("@父id,@监考教师,@任教年级,@任教科目,@必监考设置,@不监考设置,@拟监次数,@实监次数,@监考时间)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@监考教师", SqlDbType.VarChar,50),
					new SqlParameter("@任教年级", SqlDbType.VarChar,50),
					new SqlParameter("@任教科目", SqlDbType.VarChar,50),
					new SqlParameter("@必监考设置", SqlDbType.VarChar,500),
					new SqlParameter("@不监考设置", SqlDbType.VarChar,500),
					new SqlParameter("@拟监次数", SqlDbType.Int,4),
					new SqlParameter("@实监次数", SqlDbType.Int,4),
					new SqlParameter("@监考时间", SqlDbType.Int,4)};
            // Each value is bound to the parameter at the same index as declared above, from @父id
            // at index 0 to @监考时间 at index 8.
            parameters[0].Value = 父id;
            parameters[1].Value = 监考教师;
            parameters[2].Value = 任教年级;
            parameters[3].Value = 任教科目;
            parameters[4].Value = 必监考设置;
            parameters[5].Value = 不监考设置;
            parameters[6].Value = 拟监次数;
            parameters[7].Value = 实监次数;
            parameters[8].Value = 监考时间;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // A null scalar yields 0. Otherwise the identity is converted; for example, a returned
            // 42 becomes 42.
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
            StringBuilder strSql = new StringBuilder();
            // Every column except id is overwritten with the current property values.
            strSql.Append("update [Tbksjkjs] set ");
            strSql.Append("父id=@父id,");
            strSql.Append("监考教师=@监考教师,");
            strSql.Append("任教年级=@任教年级,");
            strSql.Append("任教科目=@任教科目,");
            strSql.Append("必监考设置=@必监考设置,");
            strSql.Append("不监考设置=@不监考设置,");
            strSql.Append("拟监次数=@拟监次数,");
            strSql.Append("实监次数=@实监次数,");
            strSql.Append("监考时间=@监考时间");
            // The row is chosen by the id property, which is bound last as parameters[9].
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@监考教师", SqlDbType.VarChar,50),
					new SqlParameter("@任教年级", SqlDbType.VarChar,50),
					new SqlParameter("@任教科目", SqlDbType.VarChar,50),
					new SqlParameter("@必监考设置", SqlDbType.VarChar,500),
					new SqlParameter("@不监考设置", SqlDbType.VarChar,500),
					new SqlParameter("@拟监次数", SqlDbType.Int,4),
					new SqlParameter("@实监次数", SqlDbType.Int,4),
					new SqlParameter("@监考时间", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 父id;
            parameters[1].Value = 监考教师;
            parameters[2].Value = 任教年级;
            parameters[3].Value = 任教科目;
            parameters[4].Value = 必监考设置;
            parameters[5].Value = 不监考设置;
            parameters[6].Value = 拟监次数;
            parameters[7].Value = 实监次数;
            parameters[8].Value = 监考时间;
            parameters[9].Value = id;

            // ExecuteSql reports the affected-row count: 1 when the id matches, which returns
            // true, and 0 when no row has that id, which returns false.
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

            // Deletes by the id argument, not by the id property. Returns true only when a row was
            // removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbksjkjs] ");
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
            // Uses the same mapping as the id constructor but on an existing instance. If no row
            // matches, the properties keep whatever they held before the call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,父id,监考教师,任教年级,任教科目,必监考设置,不监考设置,拟监次数,实监次数,监考时间 ");
            strSql.Append(" FROM [Tbksjkjs] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["监考教师"] != null)
                {
                    this.监考教师 = ds.Tables[0].Rows[0]["监考教师"].ToString();
                }
                if (ds.Tables[0].Rows[0]["任教年级"] != null)
                {
                    this.任教年级 = ds.Tables[0].Rows[0]["任教年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["任教科目"] != null)
                {
                    this.任教科目 = ds.Tables[0].Rows[0]["任教科目"].ToString();
                }
                if (ds.Tables[0].Rows[0]["必监考设置"] != null)
                {
                    this.必监考设置 = ds.Tables[0].Rows[0]["必监考设置"].ToString();
                }
                if (ds.Tables[0].Rows[0]["不监考设置"] != null)
                {
                    this.不监考设置 = ds.Tables[0].Rows[0]["不监考设置"].ToString();
                }
                if (ds.Tables[0].Rows[0]["拟监次数"] != null && ds.Tables[0].Rows[0]["拟监次数"].ToString() != "")
                {
                    this.拟监次数 = int.Parse(ds.Tables[0].Rows[0]["拟监次数"].ToString());
                }
                if (ds.Tables[0].Rows[0]["实监次数"] != null && ds.Tables[0].Rows[0]["实监次数"].ToString() != "")
                {
                    this.实监次数 = int.Parse(ds.Tables[0].Rows[0]["实监次数"].ToString());
                }
                if (ds.Tables[0].Rows[0]["监考时间"] != null && ds.Tables[0].Rows[0]["监考时间"].ToString() != "")
                {
                    this.监考时间 = int.Parse(ds.Tables[0].Rows[0]["监考时间"].ToString());
                }
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbksjkjs] ");
            // strWhere is placed verbatim after where; for example, "父id=7" yields select * FROM
            // [Tbksjkjs] where 父id=7. A blank string selects all rows, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 根据考试id删除监考教师的记录
        /// </summary>
        public bool DeleteJkjs(string ksid)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbksjkjs] ");
            // Matches on 父id, so all rows of one group are removed at once.
            strSql.Append(" where 父id=@id ");
            SqlParameter[] parameters = {new SqlParameter("@id", SqlDbType.Int,4)	};
            // ksid is bound to an Int parameter, so it must be numeric text such as "12".
            parameters[0].Value = ksid;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns true when at least one row was deleted and false when no row had that 父id.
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
