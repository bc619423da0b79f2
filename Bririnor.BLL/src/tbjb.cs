/*
 * Maps rows of the [tbjb] table to and from this object. Every query passes its values as
 * SqlParameter objects through DbHelperSQL. The id constructor and GetModel fill the properties
 * from one row. Add and Update write those properties back, and Update matches the row on id, so
 * id must be loaded or set before calling it. The remaining methods are lookups by 名称 or by id
 * that read the table without touching the instance's state.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Holds one [tbjb] row in memory, and the same object also runs the statements that read and
    /// write that table.
    /// </summary>
    [Serializable]
    public class Tbjb
    {
        /// <summary>
        /// Backing fields for the properties below, one per column of the same name. _顺序 is
        /// nullable, so a NULL order column can stay null instead of becoming 0.
        /// </summary>
        private string _名称;
        private string _代码;
        private string _是否毕业;
        private int _id;
        private string _新生年级;
        private string _当前年级;
        private int? _顺序;

        public Tbjb()
        {
        }

        /// <summary>
        /// Loads the row whose id matches. If no row matches, the fields keep their defaults: id 0,
        /// 顺序 null, strings null.
        /// </summary>
        public Tbjb(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select id,顺序,代码,名称,当前年级,新生年级,是否毕业 ");
            builder.Append(" FROM [tbjb] ");
            builder.Append(" where id=@id ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            cmdParms[0].Value = id;
            // The select lists its columns by name, so every index into the row below relies on
            // these exact column names.
            DataSet set = DbHelperSQL.Query(builder.ToString(), cmdParms);
            // Only the first row is read; id is matched exactly, so at most one row is expected.
            if (set.Tables[0].Rows.Count > 0)
            {
                // A NULL column comes back as DBNull, whose ToString is "", so each guard skips
                // NULL and empty columns and leaves that field unchanged.
                if (((set.Tables[0].Rows[0]["id"] != null) && (set.Tables[0].Rows[0]["id"].ToString() != "")) && (set.Tables[0].Rows[0]["id"].ToString() != ""))
                {
                    this.id = int.Parse(set.Tables[0].Rows[0]["id"].ToString());
                }
                if (((set.Tables[0].Rows[0]["顺序"] != null) && (set.Tables[0].Rows[0]["顺序"].ToString() != "")) && (set.Tables[0].Rows[0]["顺序"].ToString() != ""))
                {
                    // int.Parse on the text form works because the column is read as an integer;
                    // 12 becomes new int?(12).
                    this.顺序 = new int?(int.Parse(set.Tables[0].Rows[0]["顺序"].ToString()));
                }
                if (((set.Tables[0].Rows[0]["代码"] != null) && (set.Tables[0].Rows[0]["名称"].ToString() != "")) && (set.Tables[0].Rows[0]["名称"].ToString() != ""))
                {
                    this.代码 = set.Tables[0].Rows[0]["代码"].ToString();
                }
                if (((set.Tables[0].Rows[0]["名称"] != null) && (set.Tables[0].Rows[0]["名称"].ToString() != "")) && (set.Tables[0].Rows[0]["名称"].ToString() != ""))
                {
                    this.名称 = set.Tables[0].Rows[0]["名称"].ToString();
                }
                if (((set.Tables[0].Rows[0]["当前年级"] != null) && (set.Tables[0].Rows[0]["当前年级"].ToString() != "")) && (set.Tables[0].Rows[0]["当前年级"].ToString() != ""))
                {
                    this.当前年级 = set.Tables[0].Rows[0]["当前年级"].ToString();
                }
                if (((set.Tables[0].Rows[0]["新生年级"] != null) && (set.Tables[0].Rows[0]["新生年级"].ToString() != "")) && (set.Tables[0].Rows[0]["新生年级"].ToString() != ""))
                {
                    this.新生年级 = set.Tables[0].Rows[0]["新生年级"].ToString();
                }
                if (((set.Tables[0].Rows[0]["是否毕业"] != null) && (set.Tables[0].Rows[0]["是否毕业"].ToString() != "")) && (set.Tables[0].Rows[0]["是否毕业"].ToString() != ""))
                {
                    this.是否毕业 = set.Tables[0].Rows[0]["是否毕业"].ToString();
                }
            }
        }

        /// <summary>
        /// Inserts every column except id, and returns the identity that SQL Server generated for
        /// the new row.
        /// </summary>
        public int Add()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into [tbjb] (");
            builder.Append("顺序,代码,名称,当前年级,新生年级,是否毕业)");
            builder.Append(" values (");
            builder.Append("@顺序,@代码,@名称,@当前年级,@新生年级,@是否毕业)");
            // "select @@IDENTITY" runs in the same batch, so GetSingle receives the new id; for
            // example, a new row numbered 42 makes Add return 42.
            builder.Append(";select @@IDENTITY");
            // The parameter sizes must match the column widths: 新生年级 and 是否毕业 are VarChar(2), and
            // 代码, 名称 and 当前年级 are VarChar(50).
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@顺序", SqlDbType.Int, 4), new SqlParameter("@代码", SqlDbType.VarChar, 50), new SqlParameter("@名称", SqlDbType.VarChar, 50), new SqlParameter("@当前年级", SqlDbType.VarChar, 50), new SqlParameter("@新生年级", SqlDbType.VarChar, 2), new SqlParameter("@是否毕业", SqlDbType.VarChar, 2) };
            cmdParms[0].Value = this.顺序;
            cmdParms[1].Value = this.代码;
            cmdParms[2].Value = this.名称;
            cmdParms[3].Value = this.当前年级;
            cmdParms[4].Value = this.新生年级;
            cmdParms[5].Value = this.是否毕业;
            object single = DbHelperSQL.GetSingle(builder.ToString(), cmdParms);
            if (single == null)
            {
                // The caller receives 0 when GetSingle gives null, so 0 means no id was returned.
                return 0;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Returns true when at least one row has this 名称, has 新生年级 marked '√', and does not have
        /// 是否毕业 equal to '√'.
        /// </summary>
        public bool boolxslj(string jb)
        {
            bool flag = false;
            // In SQL, 是否毕业<>'√' is not true when 是否毕业 is NULL, so rows with a NULL 是否毕业 are not
            // counted.
            string strSql = "select count(*) from tbjb where 名称=@名称 and 新生年级='√' and 是否毕业<>'√'";
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@名称", SqlDbType.VarChar, 50) };
            // A null name is sent as DBNull; 名称=NULL matches nothing, so the count is 0 and the
            // method returns false.
            cmdParms[0].Value = (object)jb ?? DBNull.Value;
            DataSet set = DbHelperSQL.Query(strSql, cmdParms);
            if (set.Tables[0].Rows.Count > 0)
            {
                // The count comes back as one row and one column; a text value of "0" means no
                // match, and any other value means a match.
                if (set.Tables[0].Rows[0][0].ToString() == "0")
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Deletes by id and reports true only when the database says at least one row was
        /// affected; an unknown id returns false.
        /// </summary>
        public bool Delete(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from [tbjb] ");
            builder.Append(" where id=@id ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            cmdParms[0].Value = id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), cmdParms);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks whether any row has this exact name. The parameter here is declared VarChar(200),
        /// wider than the 50 used by the other name lookups.
        /// </summary>
        public bool Existsjb(string jbname)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from Tbjb");
            builder.Append(" where 名称=@名称");
            SqlParameter[] cmdParms = new SqlParameter[1];
            cmdParms[0] = new SqlParameter("@名称", SqlDbType.VarChar, 200);
            cmdParms[0].Value = jbname;
            return DbHelperSQL.Exists(builder.ToString(), cmdParms);
        }

        /// <summary>
        /// Returns the 代码 of the row with the given 名称, or "" when GetSingle gives null; if several
        /// rows share the name, GetSingle decides which one is used.
        /// </summary>
        public string Getjbdm(string jb)
        {
            string strSql = "select 代码 from tbjb where 名称=@名称";
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@名称", SqlDbType.VarChar, 50) };
            cmdParms[0].Value = (object)jb ?? DBNull.Value;
            object single = DbHelperSQL.GetSingle(strSql, cmdParms);
            if (single == null)
            {
                return "";
            }
            return single.ToString();
        }

        /// <summary>
        /// Works like Getjbdm but returns id as text, with "0" instead of "" when GetSingle gives
        /// null. Callers parsing the result therefore always get a number.
        /// </summary>
        public string Getjbid(string jb)
        {
            string strSql = "select id from tbjb where 名称=@名称";
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@名称", SqlDbType.VarChar, 50) };
            cmdParms[0].Value = (object)jb ?? DBNull.Value;
            object single = DbHelperSQL.GetSingle(strSql, cmdParms);
            if (single == null)
            {
                return "0";
            }
            return single.ToString();
        }

        /// <summary>
        /// Suggests the next order number. When the largest 顺序 is 5, the result is "6".
        /// </summary>
        public string Getmaxsx()
        {
            string strSql = "select max(顺序)+1 from tbjb";
            // On an empty table, or when every 顺序 is NULL, max is NULL and NULL+1 stays NULL; the
            // DBNull then turns into "".
            return DbHelperSQL.Query(strSql).Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Repeats the id constructor's loading on an existing instance. When no row matches, the
        /// instance keeps whatever values it already had.
        /// </summary>
        public void GetModel(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select id,顺序,代码,名称,当前年级,新生年级,是否毕业 ");
            builder.Append(" FROM [tbjb] ");
            builder.Append(" where id=@id ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int, 4) };
            cmdParms[0].Value = id;
            DataSet set = DbHelperSQL.Query(builder.ToString(), cmdParms);
            if (set.Tables[0].Rows.Count > 0)
            {
                if (((set.Tables[0].Rows[0]["id"] != null) && (set.Tables[0].Rows[0]["id"].ToString() != "")) && (set.Tables[0].Rows[0]["id"].ToString() != ""))
                {
                    this.id = int.Parse(set.Tables[0].Rows[0]["id"].ToString());
                }
                if (((set.Tables[0].Rows[0]["顺序"] != null) && (set.Tables[0].Rows[0]["顺序"].ToString() != "")) && (set.Tables[0].Rows[0]["顺序"].ToString() != ""))
                {
                    this.顺序 = new int?(int.Parse(set.Tables[0].Rows[0]["顺序"].ToString()));
                }
                if (((set.Tables[0].Rows[0]["代码"] != null) && (set.Tables[0].Rows[0]["名称"].ToString() != "")) && (set.Tables[0].Rows[0]["名称"].ToString() != ""))
                {
                    this.代码 = set.Tables[0].Rows[0]["代码"].ToString();
                }
                if (((set.Tables[0].Rows[0]["名称"] != null) && (set.Tables[0].Rows[0]["名称"].ToString() != "")) && (set.Tables[0].Rows[0]["名称"].ToString() != ""))
                {
                    this.名称 = set.Tables[0].Rows[0]["名称"].ToString();
                }
                if (((set.Tables[0].Rows[0]["当前年级"] != null) && (set.Tables[0].Rows[0]["当前年级"].ToString() != "")) && (set.Tables[0].Rows[0]["当前年级"].ToString() != ""))
                {
                    this.当前年级 = set.Tables[0].Rows[0]["当前年级"].ToString();
                }
                if (((set.Tables[0].Rows[0]["新生年级"] != null) && (set.Tables[0].Rows[0]["新生年级"].ToString() != "")) && (set.Tables[0].Rows[0]["新生年级"].ToString() != ""))
                {
                    this.新生年级 = set.Tables[0].Rows[0]["新生年级"].ToString();
                }
                if (((set.Tables[0].Rows[0]["是否毕业"] != null) && (set.Tables[0].Rows[0]["是否毕业"].ToString() != "")) && (set.Tables[0].Rows[0]["是否毕业"].ToString() != ""))
                {
                    this.是否毕业 = set.Tables[0].Rows[0]["是否毕业"].ToString();
                }
            }
        }

        /// <summary>
        /// Returns id, 名称, 代码, 当前年级, 是否毕业, 新生年级 and 顺序 for the rows that match, sorted by 顺序.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select id,名称,代码,当前年级,是否毕业,新生年级,顺序");
            builder.Append(" FROM [tbjb] ");
            // strWhere must not be null because Trim is called on it; an empty or all-blank string
            // means no filter.
            if (strWhere.Trim() != "")
            {
                // The filter text is appended as SQL after "where", so it must already be valid
                // SQL for this table.
                builder.Append(" where " + strWhere);
            }
            // In SQL Server, rows with a NULL 顺序 sort before all numbered rows in ascending order.
            builder.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(builder.ToString());
        }

        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public int? 顺序
        {
            get
            {
                return this._顺序;
            }
            set
            {
                this._顺序 = value;
            }
        }

        public string 代码
        {
            get
            {
                return this._代码;
            }
            set
            {
                this._代码 = value;
            }
        }

        public string 名称
        {
            get
            {
                return this._名称;
            }
            set
            {
                this._名称 = value;
            }
        }

        public string 当前年级
        {
            get
            {
                return this._当前年级;
            }
            set
            {
                this._当前年级 = value;
            }
        }

        public string 新生年级
        {
            get
            {
                return this._新生年级;
            }
            set
            {
                this._新生年级 = value;
            }
        }

        public string 是否毕业
        {
            get
            {
                return this._是否毕业;
            }
            set
            {
                this._是否毕业 = value;
            }
        }

        /// <summary>
        /// Writes all six columns back to the row whose id equals this.id. It returns true when the
        /// database reports a changed row, and false when no row has that id.
        /// </summary>
        public bool Update()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update [tbjb] set ");
            builder.Append("顺序=@顺序,");
            builder.Append("代码=@代码,");
            builder.Append("名称=@名称,");
            builder.Append("当前年级=@当前年级,");
            builder.Append("新生年级=@新生年级,");
            builder.Append("是否毕业=@是否毕业");
            builder.Append(" where id=@id ");
            SqlParameter[] cmdParms = new SqlParameter[] { new SqlParameter("@顺序", SqlDbType.Int, 4), new SqlParameter("@代码", SqlDbType.VarChar, 50), new SqlParameter("@名称", SqlDbType.VarChar, 50), new SqlParameter("@当前年级", SqlDbType.VarChar, 50), new SqlParameter("@新生年级", SqlDbType.VarChar, 2), new SqlParameter("@是否毕业", SqlDbType.VarChar, 2), new SqlParameter("@id", SqlDbType.Int, 4) };
            cmdParms[0].Value = this.顺序;
            cmdParms[1].Value = this.代码;
            cmdParms[2].Value = this.名称;
            cmdParms[3].Value = this.当前年级;
            cmdParms[4].Value = this.新生年级;
            cmdParms[5].Value = this.是否毕业;
            // id is the last parameter because it is used only in the where clause and is never
            // written.
            cmdParms[6].Value = this.id;
            int num = DbHelperSQL.ExecuteSql(builder.ToString(), cmdParms);
            if (num > 0)
            {
                return true;
            }
            return false;
        }
    }
}
