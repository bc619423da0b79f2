/*
 * Answers permission questions for the current user in PublicUser and for the score table held in
 * the static opencjb. The three fixed option lists come back as comma-separated strings. getdqxq
 * reads the current term from the database. jcqx checks a named right for the user's group.
 * getrkjskm, getcjqx, pdlrsj and Getlrsj all read opencjb, so it must be filled in before any of
 * them is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Bririnor.BLL;
namespace calnotra
{
    class userqx
    {
        public static string getglfwlb()
        {
            string v="不限制管理范围,指定管理届别和班级,管理任教年级班级,管理任班主任班级,管理任教年级班级+任班主任班级";
            return v;
        }
        public static string getglkm()
        {
            string v = "不限制管理科目,管理指定科目,管理任教科目,管理任教科目+任班主任班级所有科目";
            return v;
        }
        public static string getglbm()
        {
            string v="不限制管理部门,管理指定部门";
            return v;
        }
        public static string getdqxq()
        {
            Bririnor.BLL.Tbxq bll = new Bririnor.BLL.Tbxq();
            DataTable dt= bll.GetList(" 当前学期='是'");
            // Only the first row flagged 当前学期='是' is used; if there is none, the result is "".
            if (dt.Rows.Count > 0)
            { return dt.Rows[0]["学期"].ToString(); }
            return "";
        }
        public static bool jcqx(string qxmc)
        {
            // The 系统管理员 group passes every check without a database lookup.
            if (PublicUser.UserGroup == "系统管理员")
            {
                return true;
            }
            else
            {
                Bririnor.BLL.Tbyhz bll = new Bririnor.BLL.Tbyhz();
                return bll.Getqx(qxmc,PublicUser.UserGroup);
            }
        }
        public static string getrkjskm()
        {
            Bririnor.BLL.Tbyhz syhzbll = new Bririnor.BLL.Tbyhz();
            string xq = syhzbll.Getyhzglkm(PublicUser.UserGroup);
            // Unrestricted groups get the marker 不限制 instead of a list, so callers must test for
            // it before splitting the result.
            if (xq == "不限制管理科目")
            {
                return "不限制";
            }
            Bririnor.BLL.Tbrkjs rkjsbll = new Bririnor.BLL.Tbrkjs();
            // Single quotes are doubled so each value stays inside its quoted filter literal.
            DataSet ds=rkjsbll.GetList(" 学期='"+Convert.ToString(opencjb.学期).Replace("'", "''")+"' and 届别='"+Convert.ToString(opencjb.届别).Replace("'", "''")+"' and 任课教师='"+Convert.ToString(PublicUser.Username).Replace("'", "''")+"'");
            DataTable dt=ds.Tables[0];

            List<string> list = new List<string>();
            string km = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                km = dt.Rows[i]["科目"].ToString();
                bool isforlist = false;
                // The inner loop skips subjects already collected, so rows 语文, 数学, 语文 give the
                // list 语文, 数学.
                for (int j = 0; j < list.Count; j++)
                {
                    if (km == list[j])
                    {
                        isforlist = true;
                        break;
                    }
                }
                if (isforlist == false)
                {
                    // IndexOf is a substring test on opencjb.科目, so a subject is kept whenever its
                    // name appears anywhere in that string.
                    if (opencjb.科目.IndexOf(km) >= 0)
                    {
                        list.Add(km);
                    }
                }
            }
            km = "";
            // Joins the collected subjects with commas; an empty list returns "".
            for (int i = 0; i < list.Count; i++)
            {
                if (km == "")
                {
                    km = list[i];
                }
                else
                {
                    km = km + "," + list[i];
                }
            }
            return km;

        }
        public static bool getcjqx(string name)
        {
             // The object initializer sets id from opencjb.id before getqx runs.
             Bririnor.BLL.Tbcjb bll = new Bririnor.BLL.Tbcjb()
            {
                id = Convert.ToInt32(opencjb.id)
            };
            return bll.getqx(name);
        }
        public static bool pdlrsj()
        {
            try
            {
                Bririnor.BLL.Tbcjb bll = new Bririnor.BLL.Tbcjb();
                string dq = bll.getdate();
                bll.GetModel(Convert.ToInt32(opencjb.id));
                // If either entry date is empty, there is no window, and entry is allowed.
                if (bll.录入结束日期 != "" && bll.录入开始日期 != "")
                {
                    DateTime dtdq = new DateTime();
                    DateTime lrqs = new DateTime();
                    DateTime lrjs = new DateTime();
                    dtdq = Convert.ToDateTime(dq);
                    lrqs = Convert.ToDateTime(bll.录入开始日期);
                    lrjs = Convert.ToDateTime(bll.录入结束日期);
                    // Both ends are inclusive, and the current date comes from bll.getdate.
                    if (dtdq >= lrqs && dtdq <= lrjs)
                        return true;
                    else
                    { return false; }
                }
                else
                { return true; }
            }
            catch(Exception ex)
            {
                // Any failure, such as an unparseable date or id, returns false and blocks entry.
                return false;
            }
        }
        public static string Getlrsj()
        {
            Bririnor.BLL.Tbcjb bll = new Bririnor.BLL.Tbcjb();
            string dq = bll.getdate();
            bll.GetModel(Convert.ToInt32(opencjb.id));
            if (bll.录入结束日期 != "" && bll.录入开始日期 != "")
            {
                // The result is the start date, then 至, then the end date.
                return bll.录入开始日期+ "至" + bll.录入结束日期;
            }
            else
            { return ""; }
        }
        /// <summary>
        /// This is shared static state, read by getrkjskm, getcjqx, pdlrsj and Getlrsj.
        /// </summary>
        public static ScoreTables.ScoreTableInfo opencjb = new ScoreTables.ScoreTableInfo();
    }
}
