/*
 * Maps one row of the Tbbj table to an object and runs its SQL Server reads and writes through
 * DbHelperSQL. The fourteen model properties are shared state: the id constructor or GetModel
 * fills them, and Add and Update send them by position as typed parameters. Add returns the new
 * identity without storing it in id. Some methods read properties instead of arguments: GetBjCount
 * and Getmaxsx filter on 学期, and UpdateBj targets this.id, so those properties must be set before
 * the call. Delete is overloaded, so an int removes one row and a string removes a whole 学期.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;

namespace Bririnor.BLL
{
    /// <summary>
    /// 班级设置
    /// </summary>
    [Serializable]
    public class Tbbj
    {
        #region Model
        /// <summary>
        /// id is the key in the where clauses of Update and UpdateBj; Add leaves it out of the
        /// insert.
        /// </summary>
        private int _id;
        /// <summary>
        /// Nullable int fields stay null when the loaded column is NULL, because the loaders assign
        /// them only from non-empty text.
        /// </summary>
        private int? _父id;
        private string _班级代码;
        private string _班级名称;
        /// <summary>
        /// Add and Update send this as VarChar of size 255; the other text fields except 不参与统计排名 go
        /// with size 50.
        /// </summary>
        private string _组合班级;
        /// <summary>
        /// Held as text, not as a bool, and sent as VarChar of size 4.
        /// </summary>
        private string _不参与统计排名;
        private string _班级类别;
        private string _班级属性;
        /// <summary>
        /// 学期 is also the filter for GetBjCount and Getmaxsx, where a null value is sent as an
        /// empty string.
        /// </summary>
        private string _学期;
        private int? _班级人数;
        private int? _目标数一;
        private int? _目标数二;
        private int? _目标数三;
        /// <summary>
        /// GetList orders rows by 顺序, and Getmaxsx proposes its next value within one 学期.
        /// </summary>
        private int? _顺序;
        /// <summary>
        /// ID
        /// </summary>
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 父ID
        /// </summary>
        public int? 父id
        {
            set { _父id = value; }
            get { return _父id; }
        }
        /// <summary>
        /// 班代号
        /// </summary>
        public string 班级代码
        {
            set { _班级代码 = value; }
            get { return _班级代码; }
        }
        /// <summary>
        /// 班级名称
        /// </summary>
        public string 班级名称
        {
            set { _班级名称 = value; }
            get { return _班级名称; }
        }
        /// <summary>
        /// 组合班级
        /// </summary>
        public string 组合班级
        {
            set { _组合班级 = value; }
            get { return _组合班级; }
        }
        /// <summary>
        /// 是否参加统计
        /// </summary>
        public string 不参与统计排名
        {
            set { _不参与统计排名 = value; }
            get { return _不参与统计排名; }
        }
        /// <summary>
        /// 班级类别
        /// </summary>
        public string 班级类别
        {
            set { _班级类别 = value; }
            get { return _班级类别; }
        }
        /// <summary>
        /// 班级属性
        /// </summary>
        public string 班级属性
        {
            set { _班级属性 = value; }
            get { return _班级属性; }
        }
        /// <summary>
        /// 学期
        /// </summary>
        public string 学期
        {
            set { _学期 = value; }
            get { return _学期; }
        }
        /// <summary>
        /// 班级人数
        /// </summary>
        public int? 班级人数
        {
            set { _班级人数 = value; }
            get { return _班级人数; }
        }
        /// <summary>
        /// 目标数一
        /// </summary>
        public int? 目标数一
        {
            set { _目标数一 = value; }
            get { return _目标数一; }
        }
        /// <summary>
        /// 目标数二
        /// </summary>
        public int? 目标数二
        {
            set { _目标数二 = value; }
            get { return _目标数二; }
        }
        /// <summary>
        /// 目标数三
        /// </summary>
        public int? 目标数三
        {
            set { _目标数三 = value; }
            get { return _目标数三; }
        }
        /// <summary>
        /// 顺序
        /// </summary>
        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }
        #endregion Model
        /// <summary>
        /// Leaves every property at its default (id 0, the rest null); set 学期 before calling
        /// GetBjCount or Getmaxsx.
        /// </summary>
        public Tbbj()
        { }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Tbbj(int id)
        {
            // Loads the row with this id into the properties; when no row matches, the object
            // keeps its defaults.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,父id,班级代码,班级名称,组合班级,不参与统计排名,班级类别,班级属性,学期,班级人数,目标数一,目标数二,目标数三,顺序 ");
            strSql.Append(" FROM [Tbbj] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only row 0 is read; an empty result skips every assignment.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column comes back as DBNull, whose text is empty, so the empty-string
                // test leaves the int? unset; text such as "45" parses to 45.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                // Text columns have only the null test, so a NULL column is stored as an empty
                // string rather than staying null.
                if (ds.Tables[0].Rows[0]["班级代码"] != null)
                {
                    this.班级代码 = ds.Tables[0].Rows[0]["班级代码"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级名称"] != null)
                {
                    this.班级名称 = ds.Tables[0].Rows[0]["班级名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["组合班级"] != null)
                {
                    this.组合班级 = ds.Tables[0].Rows[0]["组合班级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["不参与统计排名"] != null)
                {
                    this.不参与统计排名 = ds.Tables[0].Rows[0]["不参与统计排名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级类别"] != null)
                {
                    this.班级类别 = ds.Tables[0].Rows[0]["班级类别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级属性"] != null)
                {
                    this.班级属性 = ds.Tables[0].Rows[0]["班级属性"].ToString();
                }
                if (ds.Tables[0].Rows[0]["学期"] != null)
                {
                    this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级人数"] != null && ds.Tables[0].Rows[0]["班级人数"].ToString() != "")
                {
                    this.班级人数 = int.Parse(ds.Tables[0].Rows[0]["班级人数"].ToString());
                }
                if (ds.Tables[0].Rows[0]["目标数一"] != null && ds.Tables[0].Rows[0]["目标数一"].ToString() != "")
                {
                    this.目标数一 = int.Parse(ds.Tables[0].Rows[0]["目标数一"].ToString());
                }
                if (ds.Tables[0].Rows[0]["目标数二"] != null && ds.Tables[0].Rows[0]["目标数二"].ToString() != "")
                {
                    this.目标数二 = int.Parse(ds.Tables[0].Rows[0]["目标数二"].ToString());
                }
                if (ds.Tables[0].Rows[0]["目标数三"] != null && ds.Tables[0].Rows[0]["目标数三"].ToString() != "")
                {
                    this.目标数三 = int.Parse(ds.Tables[0].Rows[0]["目标数三"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"] != null && ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            // Counts rows with this id, and DbHelperSQL.Exists turns that count into the bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [Tbbj]");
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
            // Inserts every model column except id, then selects @@IDENTITY in the same batch so
            // the new key comes back at once.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbbj] (");
            strSql.Append("父id,班级代码,班级名称,组合班级,不参与统计排名,班级类别,班级属性,学期,班级人数,目标数一,目标数二,目标数三,顺序)");
            strSql.Append(" values (");
            strSql.Append("@父id,@班级代码,@班级名称,@组合班级,@不参与统计排名,@班级类别,@班级属性,@学期,@班级人数,@目标数一,@目标数二,@目标数三,@顺序)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@班级代码", SqlDbType.VarChar,50),
					new SqlParameter("@班级名称", SqlDbType.VarChar,50),
					new SqlParameter("@组合班级", SqlDbType.VarChar,255),
					new SqlParameter("@不参与统计排名", SqlDbType.VarChar,4),
					new SqlParameter("@班级类别", SqlDbType.VarChar,50),
					new SqlParameter("@班级属性", SqlDbType.VarChar,50),
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@班级人数", SqlDbType.Int,4),
					new SqlParameter("@目标数一", SqlDbType.Int,4),
					new SqlParameter("@目标数二", SqlDbType.Int,4),
					new SqlParameter("@目标数三", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4)};
            // Values are assigned by index, so their order must match the parameter array and the
            // column list above.
            parameters[0].Value = 父id;
            parameters[1].Value = 班级代码;
            parameters[2].Value = 班级名称;
            parameters[3].Value = 组合班级;
            parameters[4].Value = 不参与统计排名;
            parameters[5].Value = 班级类别;
            parameters[6].Value = 班级属性;
            parameters[7].Value = 学期;
            parameters[8].Value = 班级人数;
            parameters[9].Value = 目标数一;
            parameters[10].Value = 目标数二;
            parameters[11].Value = 目标数三;
            parameters[12].Value = 顺序;

            // A null result gives 0; otherwise the identity, for example 203, is converted to int.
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
            // Overwrites all thirteen non-key columns of the row whose id equals this.id with the
            // current properties; true when at least one row changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Tbbj] set ");
            strSql.Append("父id=@父id,");
            strSql.Append("班级代码=@班级代码,");
            strSql.Append("班级名称=@班级名称,");
            strSql.Append("组合班级=@组合班级,");
            strSql.Append("不参与统计排名=@不参与统计排名,");
            strSql.Append("班级类别=@班级类别,");
            strSql.Append("班级属性=@班级属性,");
            strSql.Append("学期=@学期,");
            strSql.Append("班级人数=@班级人数,");
            strSql.Append("目标数一=@目标数一,");
            strSql.Append("目标数二=@目标数二,");
            strSql.Append("目标数三=@目标数三,");
            strSql.Append("顺序=@顺序");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@班级代码", SqlDbType.VarChar,50),
					new SqlParameter("@班级名称", SqlDbType.VarChar,50),
					new SqlParameter("@组合班级", SqlDbType.VarChar,255),
					new SqlParameter("@不参与统计排名", SqlDbType.VarChar,4),
					new SqlParameter("@班级类别", SqlDbType.VarChar,50),
					new SqlParameter("@班级属性", SqlDbType.VarChar,50),
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@班级人数", SqlDbType.Int,4),
					new SqlParameter("@目标数一", SqlDbType.Int,4),
					new SqlParameter("@目标数二", SqlDbType.Int,4),
					new SqlParameter("@目标数三", SqlDbType.Int,4),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = 父id;
            parameters[1].Value = 班级代码;
            parameters[2].Value = 班级名称;
            parameters[3].Value = 组合班级;
            parameters[4].Value = 不参与统计排名;
            parameters[5].Value = 班级类别;
            parameters[6].Value = 班级属性;
            parameters[7].Value = 学期;
            parameters[8].Value = 班级人数;
            parameters[9].Value = 目标数一;
            parameters[10].Value = 目标数二;
            parameters[11].Value = 目标数三;
            parameters[12].Value = 顺序;
            // The key goes last, matching the @id parameter at the end of the array.
            parameters[13].Value = id;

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

            // Deletes by the passed id, not this.id; false means no row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from [Tbbj] ");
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

            // Runs the same query and mapping as the id constructor but on an existing instance.
            // Int properties whose columns are NULL keep their earlier values, and a missing row
            // leaves everything unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,父id,班级代码,班级名称,组合班级,不参与统计排名,班级类别,班级属性,学期,班级人数,目标数一,目标数二,目标数三,顺序 ");
            strSql.Append(" FROM [Tbbj] ");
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
                if (ds.Tables[0].Rows[0]["班级代码"] != null)
                {
                    this.班级代码 = ds.Tables[0].Rows[0]["班级代码"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级名称"] != null)
                {
                    this.班级名称 = ds.Tables[0].Rows[0]["班级名称"].ToString();
                }
                if (ds.Tables[0].Rows[0]["组合班级"] != null)
                {
                    this.组合班级 = ds.Tables[0].Rows[0]["组合班级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["不参与统计排名"] != null)
                {
                    this.不参与统计排名 = ds.Tables[0].Rows[0]["不参与统计排名"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级类别"] != null)
                {
                    this.班级类别 = ds.Tables[0].Rows[0]["班级类别"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级属性"] != null)
                {
                    this.班级属性 = ds.Tables[0].Rows[0]["班级属性"].ToString();
                }
                if (ds.Tables[0].Rows[0]["学期"] != null)
                {
                    this.学期 = ds.Tables[0].Rows[0]["学期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["班级人数"] != null && ds.Tables[0].Rows[0]["班级人数"].ToString() != "")
                {
                    this.班级人数 = int.Parse(ds.Tables[0].Rows[0]["班级人数"].ToString());
                }
                if (ds.Tables[0].Rows[0]["目标数一"] != null && ds.Tables[0].Rows[0]["目标数一"].ToString() != "")
                {
                    this.目标数一 = int.Parse(ds.Tables[0].Rows[0]["目标数一"].ToString());
                }
                if (ds.Tables[0].Rows[0]["目标数二"] != null && ds.Tables[0].Rows[0]["目标数二"].ToString() != "")
                {
                    this.目标数二 = int.Parse(ds.Tables[0].Rows[0]["目标数二"].ToString());
                }
                if (ds.Tables[0].Rows[0]["目标数三"] != null && ds.Tables[0].Rows[0]["目标数三"].ToString() != "")
                {
                    this.目标数三 = int.Parse(ds.Tables[0].Rows[0]["目标数三"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"] != null && ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is added verbatim after " where " and must be a full SQL condition. Blank
            // text returns every row, and a null strWhere throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbbj] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // No direction is given, so SQL sorts by 顺序 ascending.
            strSql.Append(" order by 顺序");
            return DbHelperSQL.Query(strSql.ToString());
        }

        #region 
        /// <summary>
        /// 统计本学期的班级数
        /// </summary>
        public int GetBjCount(string jbid)
        {
            // Always filters on this.学期, and a non-empty jbid narrows the count to that 父id. A
            // null jbid also differs from "", so it adds the 父id clause with an empty-string
            // value.
            string strWhere = " where 学期=@xq";
            if (jbid != "")
            {
                strWhere = strWhere + " and 父id=@jbid";
            }
            string strSql = "select count(*) from tbbj " + strWhere;
            // Both parameters are always sent; when the 父id clause is absent, the query simply
            // does not reference @jbid.
            SqlParameter[] parameters = {
					new SqlParameter("@xq", (object)this.学期 ?? ""),
					new SqlParameter("@jbid", (object)jbid ?? "")};
            DataSet ds = new DataSet();

            ds= DbHelperSQL.Query(strSql, parameters);
            DataTable dt = ds.Tables[0];
            // count(*) always yields one row, so Rows[0][0] holds the total, e.g. 12 classes in
            // the 学期.
            return Convert.ToInt32(dt.Rows[0][0]);

        }

        /// <summary>
        /// 增加顺序序号
        /// </summary>
        public string Getmaxsx()
        {
            // Proposes the next 顺序 for the current 学期: with a largest value of 7 the result is
            // "8". If the 学期 has no rows, or only NULL 顺序, max gives NULL, whose DBNull text is
            // empty, so callers must handle "".
            string strSql = "select max(顺序)+1 from tbbj where 学期=@xq";
            SqlParameter[] parameters = {
					new SqlParameter("@xq", (object)this.学期 ?? "")};
            DataSet ds = new DataSet();

            ds = DbHelperSQL.Query(strSql, parameters);
            DataTable dt = ds.Tables[0];
            return dt.Rows[0][0].ToString();

        }
        #endregion


        #region 
        

        /// <summary>
        /// 更新一个字段
        /// </summary>
        public bool UpdateBj(string zd,string z,string lx)
        {
            // Sets one column, zd, of the row whose id is this.id to z; lx chooses how z is sent.
            string strSql= "update tbbj set ";
            // QuoteColumn writes zd as one bracketed identifier, e.g. 班级人数 becomes [班级人数].
            string column = QuoteColumn(zd);
            object value = z;
            // When lx is "数值型", an empty z sets the column to NULL instead of sending an empty
            // string.
            if (lx =="数值型")
            {
                if (z=="")
                {
                    strSql = strSql + " " + column + "=null where id=" + this.id.ToString();
                }
                else
                {
                    // A z that parses as decimal, e.g. "42.5", is sent as a number; text that does
                    // not parse is still sent as the original string.
                    decimal number;
                    if (decimal.TryParse(z, out number))
                    {
                        value = number;
                    }
                    strSql = strSql + " " + column + "=@z where id=" + this.id.ToString();
                }
                
            }
            else
            {
                // For any other lx, z is sent as text, and an empty z stays an empty string.
                strSql = strSql + " " + column + "=@z where id=" + this.id.ToString();
            }
            // In the NULL branch the statement has no @z, so this parameter goes unused; a null z
            // is sent as an empty string.
            SqlParameter[] parameters = {
					new SqlParameter("@z", value ?? "")};
            // true when a row with this.id was updated.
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
        /// 删除一个学期的数据
        /// </summary>
        public bool Delete(string xq)
        {
            // Deletes every row of 学期 xq, with null sent as an empty string; true when at least
            // one row was removed. This overload is chosen for a string argument, the other for an
            // int.
            string strSql = "delete from tbbj where 学期=@xq";
            SqlParameter[] parameters = {
					new SqlParameter("@xq", (object)xq ?? "")};

            int rows = DbHelperSQL.ExecuteSql(strSql, parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// SqlCommandBuilder.QuoteIdentifier wraps the name in square brackets and doubles any
        /// closing bracket inside it, e.g. a]b becomes [a]]b].
        /// </summary>
        private static string QuoteColumn(string name)
        {
            // The builder is used only for quoting and is disposed right after.
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                return builder.QuoteIdentifier(name);
            }
        }

        #region 存储过程
        #endregion
    }
}
