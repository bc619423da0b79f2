/*
 * Maps a statistic item name, such as a category followed by a subject in parentheses, to the
 * comparison operator used for that kind of statistic. gettjfs removes '#' marks, then Gettjxmlb
 * cuts the name at the first '(' and looks the rest up in the dvcs DataView to read its category.
 * The category is then matched against a fixed list. Threshold counts and rates get ">=", "<=" or
 * "=". Every other category, listed or not, yields an empty string. The caller must assign dvcs
 * before calling gettjfs, and each lookup leaves the view's RowFilter changed.
 */
using System;
using System.Data;

namespace Bririnor.GradeStatistics
{
    public class Tj2
    {

 
        public System.Data.DataView dvkmcs;
        /// <summary>
        /// Statistic item rows read through the 名称 and 类别 columns. Gettjxmlb overwrites RowFilter
        /// on every lookup, so any other reader of this view sees the last filter set.
        /// </summary>
        public System.Data.DataView dvcs;
      
        public Tj2()
        {
 
        }

        #region 统计项分析

        //从统计项表中提取统计项的类别
        private string Gettjxmlb(string tjxm)
        {
            //返回的是一个临时表中的类别
            string[] s1;
            string tjxmlb;

            // An empty name returns at once, without touching dvcs.
            if (tjxm == "")
            {
                return "";
            }

            //将统计项名称中的科目代号去掉
            s1 = tjxm.Split('(');

            // Split always yields at least one element, so s1[0] is the text before the first '('
            // or the whole string when there is none. Single quotes are doubled so the name stays
            // one string literal in the RowFilter expression. For example, "优秀率(语文)" sets the
            // filter 名称='优秀率'.
            tjxmlb = "";

            //在统计项表DataView中取出类别
            dvcs.RowFilter = " 名称='" + s1[0].Replace("'", "''") + "'";
            //取出类别
            foreach (DataRowView objdr in dvcs)
            {
                tjxmlb = objdr["类别"].ToString();
                // Only the first matching row is used; later rows with the same name are ignored.
                return tjxmlb;
            }

            // When no row matches, the result is "", which gettjfs treats like any unlisted
            // category.
            return tjxmlb;

        }

        /// <summary>
        /// Returns the text before the first '(', or the whole string if it has none. For example,
        /// "及格率(数学)" gives "及格率".
        /// </summary>
        private string gettjxmmc(string tjxm)
        {
            string[] s = tjxm.Split('(');
            if (s.Length > 0)
            {
                return s[0];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the operator that compares scores against a threshold for the item's category,
        /// or "" when the category uses no such comparison. The category comes from dvcs, so the
        /// result depends on that view's rows and not on the text of xm itself.
        /// </summary>
        public string gettjfs(string xm)
        {

            string tjxmmc;
            string tjxmlb;
            if (xm == "")
            {
                return "";
            }
            // '#' is removed before both lookups. For example, "#及格人数(英语)" is looked up as
            // "及格人数(英语)" and so matches the 名称 '及格人数'.
            xm = xm.Replace("#", "");
            //获取统计项的名称

            tjxmmc = gettjxmmc(xm);

            //通过统计项目的名称而获取类别
            tjxmlb = Gettjxmlb(xm);


            // Categories are matched by exact, case-sensitive string equality. The first equal
            // test returns, so a category appearing twice would take its first result.
            if (tjxmlb == "在籍人数")
            {
                return "";
            }
            if (tjxmlb == "应考人数")
            {
                return "";
            }
            if (tjxmlb == "实考人数")
            {
                return "";
            }
            if (tjxmlb == "平均分")
            {
                return "";
            }
            if (tjxmlb == "年级平均分")
            {
                return "";
            }
            if (tjxmlb == "相对均分")
            {
                return "";
            }
            if (tjxmlb == "最高分")
            {
                return "";
            }
            if (tjxmlb == "最低分")
            {
                return "";
            }
            if (tjxmlb == "求和")
            {
                return "";
            }
            if (tjxmlb == "标准差")
            {
                return "";
            }
            if (tjxmlb == "B值")
            {
                return "";
            }
            if (tjxmlb == "缺考")
            {
                return "";
            }

            if (tjxmlb == "班主任")
            {
                return "";
            }
            if (tjxmlb == "任课教师")
            {
                return "";
            }
            if (tjxmlb == "参考率")
            {
                return "";
            }
            if (tjxmlb == "巩固率")
            {
                return "";
            }
            // Excellent and pass counts and rates count scores at or above a line, hence ">=". The
            // low-score checks below use "<=" in the same way.
            if (tjxmlb == "优秀人数" || tjxmlb == "及格人数")
            {
                return ">=";
            }
            if (tjxmlb == "优秀率" || tjxmlb == "及格率")
            {
                return ">=";
            }
            if (tjxmlb == "低分人数")
            {
                return "<=";
            }
            if (tjxmlb == "低分率")
            {
                return "<=";
            }

            if (tjxmlb == "平均分以上人数")
            {
                return "";
            }
            // The X-point variants keep the operator written in their category name: ">=X…" gives
            // ">=", "<=X…" gives "<=".
            if (tjxmlb == ">=X分人数")
            {
                return ">=";
            }
            if (tjxmlb == "<=X分人数")
            {
                return "<=";
            }

            if (tjxmlb == ">=X分人数比例")
            {
                return ">=";
            }
            if (tjxmlb == "<=X分人数比例")
            {
                return "<=";
            }

            // "=X分人数" is the only category that yields "=".
            if (tjxmlb == "=X分人数")
            {
                return "=";
            }

            if (tjxmlb == "总分前X名人数")
            {
                return "";
            }
            if (tjxmlb == "前X名人数")
            {
                return "";
            }

            if (tjxmlb == "前X名人数比例")
            {
                return "";
            }

            if (tjxmlb == "分段统计")
            {
                return "";
            }

            if (tjxmlb == "总分后X名人数")
            {
                return "";
            }
            if (tjxmlb == "后X名人数")
            {
                return "";
            }

            if (tjxmlb == "后X名人数比例")
            {
                return "";
            }

            if (tjxmlb == "介于两个分数之间人数")
            {
                return "";
            }

            if (tjxmlb == "介于两个分数之间人数比例")
            {
                return "";
            }

            if (tjxmlb == "介于两个名次之间人数")
            {
                return "";
            }

            if (tjxmlb == "介于两个名次之间人数比例")
            {
                return "";
            }

            if (tjxmlb == "年级最高分下浮X%人数")
            {
                return "";
            }

            if (tjxmlb == "年级最高分下浮X%人数比例")
            {
                return "";
            }

            if (tjxmlb == "年级最高分下浮X分人数")
            {
                return "";
            }

            if (tjxmlb == "年级最高分下浮X分人数比例")
            {
                return "";
            }

            //年级前x名平均分下浮X%人数
            if (tjxmlb == "年级前x名平均分下浮X%人数")
            {
                return "";
            }
            if (tjxmlb == "年级前x名平均分下浮X分人数")
            {
                return "";
            }
            if (tjxmlb == "年级前x名平均分下浮X%人数比例")
            {
                return "";
            }
            if (tjxmlb == "年级前x名平均分下浮X分人数比例")
            {
                return "";
            }


            if (tjxmlb == "年级前X%平均分")
            {
                return "";
            }
            if (tjxmlb == "年级前x%平均分下浮X分人数")
            {
                return "";
            }
            if (tjxmlb == "年级前X%平均分下浮X分人数比例")
            {
                return "";
            }
            if (tjxmlb == "前X%人数")
            {
                return "";
            }
            if (tjxmlb == "前X%人数比例")
            {
                return "";
            }
            if (tjxmlb == "后X%人数比例")
            {
                return "";
            }

            if (tjxmlb == "年级前X名平均分")
            {
                return "";
            }
            if (tjxmlb == "年级后X名平均分")
            {
                return "";
            }
            if (tjxmlb == "年级平均分以上人数")
            {
                return "";
            }

            if (tjxmlb == "总分前X名各班各科有效人数")
            {
                return "";
            }
            if (tjxmlb == "总分前X名各班各科有效人数比例")
            {
                return "";
            }
            if (tjxmlb == "总分前X名各班各科无效人数")
            {
                return "";
            }
            if (tjxmlb == "总分前X名各班各科无效人数比例")
            {
                return "";
            }

            if (tjxmlb == "总分前X%各班各科有效人数")
            {
                return "";
            }

            if (tjxmlb == "总分前X%各班各科有效人数比例")
            {
                return "";
            }

            if (tjxmlb == "总分前X%各班各科无效人数")
            {
                return "";
            }
            if (tjxmlb == "总分前X%各班各科无效人数比例")
            {
                return "";
            }

            if (tjxmlb == "(总分>=X并且学科>=X分)人数")
            {
                return "";
            }
            if (tjxmlb == "总分>=X分人数")
            {
                return "";
            }
            if (tjxmlb == ">=X科及格人数")
            {
                return "";
            }
            if (tjxmlb == "目标数一")
            {
                return "";
            }
            if (tjxmlb == "目标数二")
            {
                return "";
            }
            if (tjxmlb == "目标数三")
            {
                return "";
            }

            if (tjxmlb == "总分各科前X%分数和的人数")
            {
                return "";
            }
            if (tjxmlb == "总分各科前X%分数和各科有效人数")
            {
                return "";
            }

            // Any category not listed above, including the "" returned when dvcs has no matching
            // row, ends here with "".
            return "";
        }

        #endregion
    }
}
