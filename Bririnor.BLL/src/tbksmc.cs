/*
 * Maps rows of Tbksmc, a table holding only id and 名称, to and from this object. Statements are
 * built as SQL text, with single quotes in names doubled by SqlText. The id constructor and
 * GetModel fill the two properties, and Add, Update and Delete write them back.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    public class Tbksmc
    {
        private string _名称;
        private int _id;

        public Tbksmc()
        {
        }

        /// <summary>
        /// Loads id and 名称 for the given id; a NULL name becomes "". When no row matches, id stays
        /// 0 and 名称 stays null.
        /// </summary>
        public Tbksmc(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  ");
            builder.Append("id,名称 ");
            builder.Append(" from Tbksmc ");
            builder.Append(" where id=" + id);
            DataSet set = DbHelperSQL.Query(builder.ToString());
            if (set.Tables[0].Rows.Count > 0)
            {
                if (set.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(set.Tables[0].Rows[0]["id"].ToString());
                }
                this.名称 = set.Tables[0].Rows[0]["名称"].ToString();
            }
        }

        /// <summary>
        /// Inserts the name and reads the new identity in the same batch. It returns 1 when
        /// GetSingle gives null, and otherwise the new id.
        /// </summary>
        public int Add()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into [Tbksmc](");
            builder.Append("名称");
            builder.Append(")");
            builder.Append(" values (");
            // A null 名称 is inserted as '' because SqlText returns null and concatenation drops it.
            builder.Append("'" + SqlText(this.名称) + "'");
            builder.Append(")");
            builder.Append(";select @@IDENTITY");
            object single = DbHelperSQL.GetSingle(builder.ToString());
            if (single == null)
            {
                return 1;
            }
            return Convert.ToInt32(single);
        }

        /// <summary>
        /// Deletes by id without reporting whether a row was removed.
        /// </summary>
        public void Delete(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from Tbksmc ");
            builder.Append(" where id=" + id);
            DbHelperSQL.ExecuteSql(builder.ToString());
        }

        public bool Exists(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from Tbksmc where id=" + id);
            return DbHelperSQL.Exists(builder.ToString());
        }

        /// <summary>
        /// Checks for an exact name match; the name is quoted and SqlText doubles its single
        /// quotes.
        /// </summary>
        public bool Exists(string ksmc)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from Tbksmc where 名称='" + SqlText(ksmc) + "'");
            return DbHelperSQL.Exists(builder.ToString());
        }

        /// <summary>
        /// Works like the id constructor on an existing instance, so when no row matches, the
        /// current values stay.
        /// </summary>
        public void GetModel(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1  ");
            builder.Append(" id,名称 ");
            builder.Append(" from Tbksmc ");
            builder.Append(" where id=" + id + " ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            if (set.Tables[0].Rows.Count > 0)
            {
                if (set.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(set.Tables[0].Rows[0]["id"].ToString());
                }
                this.名称 = set.Tables[0].Rows[0]["名称"].ToString();
            }
        }

        /// <summary>
        /// Returns every column, in no fixed order. strWhere must not be null, and an all-blank
        /// string means no filter.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * ");
            builder.Append(" FROM Tbksmc ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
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

        /// <summary>
        /// Writes 名称 back to the row whose id equals this.id; the result of ExecuteSql is not
        /// returned.
        /// </summary>
        public void Update()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update Tbksmc set ");
            builder.Append("名称='" + SqlText(this.名称) + "' ");
            builder.Append(" where id=" + this.id + " ");
            DbHelperSQL.ExecuteSql(builder.ToString());
        }

        /// <summary>
        /// Doubles single quotes, so a value stays inside its quoted literal; for example, a'b
        /// becomes a''b. null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
    }
}
