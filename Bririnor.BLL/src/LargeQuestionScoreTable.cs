/*
 * Manages per-question score rows in Tbcjdt, keyed by 父id and 科目. GetColumn must run first: it
 * rebuilds ht with the writable columns and their types, using LargeQuestionSettings to count the
 * t columns, and sets every htdata key to null. Callers then fill htdata and call AddCj to insert
 * a row or xgCj to update one.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// 大题成绩(表 Tbcjdt：父id 为成绩表，科目，学生信息，t1..tn 各大题得分，总分，班名，校名)
    /// </summary>
    public class LargeQuestionScoreTable
    {
        /// <summary>
        /// 字段 → 类型(文本型、数值型…)，由 GetColumn 填写
        /// </summary>
        public Hashtable ht = new Hashtable();
        /// <summary>
        /// 字段 → 要写入的值；null 表示不写
        /// </summary>
        public Hashtable htdata = new Hashtable();

        public DataSet GetList(string strWhere)
        {
            return GetList(strWhere, "");
        }

        public DataSet GetList(string strWhere, string zd)
        {
            // An empty zd selects every column; otherwise zd is used as the column list as
            // written. No order by is added, so row order is not fixed.
            string sql = "select " + (zd == "" ? "*" : zd) + " FROM Tbcjdt";
            if (strWhere.Trim() != "")
            {
                sql += " where " + strWhere;
            }
            return DbHelperSQL.Query(sql);
        }

        /// <summary>
        /// 删除成绩表 fid 中一个科目的大题成绩
        /// </summary>
        public bool Delete(string fid, string km)
        {
            // fid is converted before any SQL runs, so a non-numeric fid throws. The result is
            // true only if at least one row was deleted.
            return DbHelperSQL.ExecuteSql("delete from Tbcjdt where 父id=@fid and 科目=@km",
                new SqlParameter("@fid", Convert.ToInt32(fid)), new SqlParameter("@km", km ?? "")) > 0;
        }

        /// <summary>
        /// 删除成绩表 fid 的全部大题成绩
        /// </summary>
        public bool DeleteCjb(string fid)
        {
            return DbHelperSQL.ExecuteSql("delete from Tbcjdt where 父id=@fid", new SqlParameter("@fid", Convert.ToInt32(fid))) > 0;
        }

        /// <summary>
        /// 在一个事务中执行一组 update 语句
        /// </summary>
        public int update(List<string> sqls)
        {
            // An empty list returns 0 without connecting. Otherwise all statements commit together
            // or roll back together.
            return sqls.Count == 0 ? 0 : DbHelperSQL.ExecuteSqlTran(sqls);
        }

        /// <summary>
        /// 取出可写的字段：学生信息字段(类型取自 tbcjglzd)、父id、科目、科目 km 的大题 t1..tn、总分
        /// </summary>
        public bool GetColumn(string km, string fid)
        {
            ht.Clear();
            htdata.Clear();
            DataTable dt = DbHelperSQL.Query("select 名称,类型 from tbcjglzd").Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                string mc = row["名称"].ToString();
                // Only the seven student columns listed here are taken from tbcjglzd. If a name
                // repeats, the first type read is kept.
                if (Array.IndexOf("学籍号,届别,班级,年级,姓名,考号,学生类别".Split(','), mc) >= 0 && !ht.ContainsKey(mc))
                {
                    ht.Add(mc, row["类型"].ToString());
                }
            }
            ht["父id"] = "数值型";
            ht["科目"] = "文本型";
            // The question count is the number of matching LargeQuestionSettings rows, so three
            // rows add t1, t2 and t3 as 数值型. Apostrophes in km are doubled, and int.Parse throws
            // on a non-numeric fid.
            int sl = new LargeQuestionSettings().GetListCount(" 科目='" + (km ?? "").Replace("'", "''") + "' and 父id=" + int.Parse(fid));
            for (int i = 1; i <= sl; i++)
            {
                ht["t" + i] = "数值型";
            }
            ht["总分"] = "数值型";
            foreach (object k in ht.Keys)
            {
                htdata[k] = null;
            }
            return true;
        }

        /// <summary>
        /// 插入一行：htdata 中非空的字段
        /// </summary>
        public int AddCj()
        {
            List<SqlParameter> plist = new List<SqlParameter>();
            string cols = "", vals = "";
            foreach (DictionaryEntry dic in htdata)
            {
                // Null and blank values are left out, so the insert names only filled columns. At
                // least one entry must be non-blank, because Substring(1) is taken on cols.
                if (dic.Value != null && dic.Value.ToString().Trim() != "")
                {
                    cols += "," + dic.Key;
                    vals += ",@p" + plist.Count;
                    // Each name uses the count before the add, so the first kept column is @p0 and
                    // the next is @p1, matching vals.
                    plist.Add(new SqlParameter("@p" + plist.Count, dic.Value.ToString()));
                }
            }
            return DbHelperSQL.ExecuteSql("insert into Tbcjdt (" + cols.Substring(1) + ") values (" + vals.Substring(1) + ")", plist.ToArray());
        }

        /// <summary>
        /// 修改行 id：htdata 中不为 null 的字段；数值型、日期型的空值存为 NULL
        /// </summary>
        public int xgCj(string id)
        {
            List<SqlParameter> plist = new List<SqlParameter>();
            string sets = "";
            foreach (DictionaryEntry dic in htdata)
            {
                if (dic.Value == null)
                {
                    continue;
                }
                string value = dic.Value.ToString().Trim();
                string lx = Convert.ToString(ht[dic.Key]);
                // Unlike AddCj, a blank value is written here: NULL for 数值型 and 日期型 columns by
                // their type in ht, and an empty string otherwise.
                if (value == "" && (lx == "数值型" || lx == "日期型"))
                {
                    sets += "," + dic.Key + "=null";
                }
                else
                {
                    sets += "," + dic.Key + "=@p" + plist.Count;
                    plist.Add(new SqlParameter("@p" + plist.Count, value));
                }
            }
            // When every entry is null, no statement is sent and 0 is returned.
            if (sets == "")
            {
                return 0;
            }
            plist.Add(new SqlParameter("@id", Convert.ToInt32(id)));
            return DbHelperSQL.ExecuteSql("update Tbcjdt set " + sets.Substring(1) + " where id=@id", plist.ToArray());
        }
    }
}
