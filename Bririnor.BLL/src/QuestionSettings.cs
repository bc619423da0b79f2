/*
 * Holds the logic shared by the question settings tables, whose rows are keyed by 父id and 科目 and
 * ordered by id. A subclass supplies the table, the name column, the columns Copy carries and an
 * optional number column. Updatesl grows or trims the question list to a count, Copy replaces a
 * target's settings with a source's, and Updatezd edits the row whose id is set first.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// 成绩大题、小题设置表共用的操作(父id 为成绩表，科目，题目名称，满分)
    /// </summary>
    public abstract class QuestionSettings
    {
        private readonly string table;
        private readonly string mc;
        private readonly string zds;
        private readonly string th;

        /// <param name="table">设置表</param>
        /// <param name="mc">题目名称字段</param>
        /// <param name="zds">复制时带上的字段</param>
        /// <param name="th">题号字段(没有则为 null)</param>
        protected QuestionSettings(string table, string mc, string zds, string th = null)
        {
            this.table = table;
            this.mc = mc;
            this.zds = zds;
            this.th = th;
        }

        /// <summary>
        /// Must be set before Updatezd, which changes only the row with this id.
        /// </summary>
        public int id { get; set; }

        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select * FROM " + table + " ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by id asc");
            return DbHelperSQL.Query(builder.ToString());
        }

        public int GetListCount(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM " + table + " ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            object single = DbHelperSQL.GetSingle(builder.ToString());
            return single == null ? 0 : Convert.ToInt32(single);
        }

        /// <summary>
        /// 修改当前行(id)的一个字段，数值型的空值存为 NULL
        /// </summary>
        public void Updatezd(string zd, string nr, string lx)
        {
            SqlParameter p = new SqlParameter("@nr", SqlDbType.VarChar, 100);
            // Only 数值型 with an exactly empty nr becomes NULL. Other types keep the empty string.
            p.Value = (lx == "数值型" && nr == "") ? (object)DBNull.Value : nr;
            // The column name is bracketed with ] doubled, so a]b becomes [a]]b].
            DbHelperSQL.ExecuteSql("update " + table + " set [" + zd.Replace("]", "]]") + "]=@nr where id=" + this.id, p);
        }

        /// <summary>
        /// Returns new parameter objects on every call. Convert.ToInt32 throws on a non-numeric fid
        /// before any query runs.
        /// </summary>
        static SqlParameter[] Pars(string fid, string km)
        {
            return new SqlParameter[] {
                new SqlParameter("@父id", SqlDbType.Int) { Value = Convert.ToInt32(fid) },
                new SqlParameter("@科目", SqlDbType.VarChar, 50) { Value = km } };
        }

        /// <summary>
        /// 把成绩表 fid 科目 km 的题数设为 sl：补上"第n题"(有题号字段的记题号 n)，或删去最后的几题
        /// </summary>
        public void Updatesl(string fid, string km, int sl)
        {
            DataTable dt = DbHelperSQL.Query("select id from " + table + " where 父id=@父id and 科目=@科目 order by id", Pars(fid, km)).Tables[0];
            // Inserts from count+1 up to sl. With 3 rows and sl 5, it adds 第4题 and 第5题, and when
            // th is set it also stores 4 and 5 in that column.
            for (int n = dt.Rows.Count + 1; n <= sl; n++)
            {
                SqlParameter[] p = Pars(fid, km);
                DbHelperSQL.ExecuteSql("insert into " + table + "(父id,科目," + (th == null ? "" : th + ",") + mc + ") values(@父id,@科目," + (th == null ? "" : n + ",") + "@mc)",
                    p[0], p[1], new SqlParameter("@mc", SqlDbType.VarChar, 100) { Value = "第" + n + "题" });
            }
            // Deletes from the end of the id order down to index sl. With 5 rows and sl 2, indexes
            // 4, 3 and 2 go. A negative sl removes every row.
            for (int i = dt.Rows.Count - 1; i >= sl && i >= 0; i--)
            {
                DbHelperSQL.ExecuteSql("delete from " + table + " where id=" + Convert.ToInt32(dt.Rows[i]["id"]));
            }
        }

        /// <summary>
        /// 把成绩表 fromfid 中科目 km 的题目设置复制到成绩表 tofid(替换原有的)，返回复制的题数
        /// </summary>
        public int Copy(string fromfid, string tofid, string km)
        {
            DataTable dt = DbHelperSQL.Query("select " + zds + " from " + table + " where 父id=@父id and 科目=@科目 order by id", Pars(fromfid, km)).Tables[0];
            // An empty source leaves the target untouched and returns 0.
            if (dt.Rows.Count == 0)
            {
                return 0;
            }
            DbHelperSQL.ExecuteSql("delete from " + table + " where 父id=@父id and 科目=@科目", Pars(tofid, km));
            int n = dt.Columns.Count;
            foreach (DataRow row in dt.Rows)
            {
                SqlParameter[] p = new SqlParameter[n + 2];
                Pars(tofid, km).CopyTo(p, 0);
                string vals = "";
                for (int i = 0; i < n; i++)
                {
                    // Values follow the column order of zds, so @p0 binds to the first listed
                    // column.
                    p[i + 2] = new SqlParameter("@p" + i, row[i]);
                    vals += ",@p" + i;
                }
                DbHelperSQL.ExecuteSql("insert into " + table + "(父id,科目," + zds + ") values(@父id,@科目" + vals + ")", p);
            }
            return dt.Rows.Count;
        }
    }
}
