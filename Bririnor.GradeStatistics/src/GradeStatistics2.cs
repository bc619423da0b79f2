/*
 * Computes exam statistics for each class from score tables. GetStatColumns turns a statistic item
 * name into one string per entry of ClassNames, and GetStatValue turns the same name into a single
 * threshold or range text. An item name is split at "(": the part before it names the item, and
 * the first character after it picks score table 1 or 2, which in turn picks ScoreTable,
 * GradeCode, Term, FullScore and ScoreParentId or their "2" counterparts. Gettjxmlb maps the name
 * to a category, and Gettjxmcs or Getfsdcs load its parameters from ItemView and SubjectStatView
 * into StatParam1–3. A tj* method then builds SQL that uses CurrentSubject as the score column.
 * StatParam1 and CurrentSubject are shared scratch state that the helpers overwrite one after
 * another, so the order of calls decides which value each query sees.
 */
namespace Bririnor.GradeStatistics
{
    using Bririnor.BLL;
    using Bririnor.DBUtility;

    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Data.OleDb;

    using System.Text.RegularExpressions;


    /// <summary>
    /// The caller sets the public fields before asking for items. The instance also keeps scratch
    /// state between helper calls, so one instance serves one sequence of requests at a time.
    /// </summary>
    public class GradeStatistics2
    {
        /// <summary>
        /// Year key matched against 届别 in tbxj and Tbrkjs, and passed to Tbjb.Getjbid to find the
        /// grade's class records.
        /// </summary>
        public string GradeYear = "";
        /// <summary>
        /// 学期 filter for teacher lookups on table 1 and for every Tbbj class-record lookup,
        /// including those made for table-2 items.
        /// </summary>
        public string Term = "";
        /// <summary>
        /// 学期 filter for teacher lookups on table 2 only.
        /// </summary>
        public string Term2 = "";
        /// <summary>
        /// Name of score table 1, spliced as is into every OleDb query built for index 1.
        /// </summary>
        public string ScoreTable = "";
        /// <summary>
        /// Name of score table 2. When it is empty, GetStatValue and GetStatColumns return empty
        /// results for any item that asks for table 2.
        /// </summary>
        public string ScoreTable2 = "";
        /// <summary>
        /// 年级 value used for Tbkm and SubjectStatView lookups on table 1; GradeCode2 serves table 2
        /// in the same places.
        /// </summary>
        public string GradeCode = "";
        public string GradeCode2 = "";
        /// <summary>
        /// Score column that every statistic reads, spliced into SQL as a column name; "总分" is the
        /// total column. Several branches reassign it and do not restore it, so callers set it
        /// before each item.
        /// </summary>
        public string CurrentSubject = "";
        /// <summary>
        /// Number of digits kept by every Math.Round applied to the results.
        /// </summary>
        public int DecimalPlaces = 2;
        /// <summary>
        /// With 0, a missing score counts in the base: averages divide by COUNT(*), standard
        /// deviation uses STDEVP, rates divide by expected counts, and low-score counts include
        /// nulls. Any other value uses AVG and STDEV, divides by examined counts and ranks only
        /// scores &gt;= 0.
        /// </summary>
        public int AverageMode = 0;
        /// <summary>
        /// 0 keeps rates as fractions; any other value multiplies them by 100 before rounding.
        /// </summary>
        public int PercentMode = 0;
        public int RankMode = 0;
        /// <summary>
        /// Rounding used when a percentage becomes a head count: 0 adds 0.5 and then rounds, 1
        /// floors, and 2 ceils. Any other value leaves the count at 0.
        /// </summary>
        public int ProportionMode = 0;
        /// <summary>
        /// Subject column names used by the all-subject statistics and by the per-subject sums; any
        /// "总分" entry is skipped there.
        /// </summary>
        public string[] SubjectNames;
        /// <summary>
        /// 1 counts each score segment as &gt;= its own bound. 0 also bounds it from above by the
        /// previous segment's bound.
        /// </summary>
        public int SegmentStatMode = 1;
        /// <summary>
        /// 0 takes enrolled counts from tbxj student records; any other value takes them from the
        /// 班级人数 field of Tbbj class records.
        /// </summary>
        public int ClassCountMode = 0;
        /// <summary>
        /// Per grade, subject and item parameters, read through the columns 年级, 科目, 统计项目 and 参数. A
        /// row with an empty 年级 is the default for a subject. Each lookup replaces its RowFilter.
        /// </summary>
        public System.Data.DataView SubjectStatView;
        /// <summary>
        /// Item definitions, read through 名称, 类别, 参数1, 参数2, 参数3, 分学科设置参数, 使用相同参数 and 使用相同参数2. Each
        /// lookup replaces its RowFilter, so no filter survives between calls.
        /// </summary>
        public System.Data.DataView ItemView;
        /// <summary>
        /// Output targets in column order. An entry is a quoted class name such as "'3'", a
        /// comma-joined list of quoted names spliced into IN(...), or "" for the whole grade. Every
        /// result array is parallel to this one.
        /// </summary>
        public string[] ClassNames;
        /// <summary>
        /// Full-score text for table 1. Any text that IsNumber rejects counts as 0 in difficulty
        /// and discrimination. FullScore2 serves table 2.
        /// </summary>
        public string FullScore = "0";
        public string FullScore2 = "0";
        /// <summary>
        /// Top-group percentage used by the discrimination statistic; DiscriminationRatio2 is the
        /// bottom-group percentage.
        /// </summary>
        public int DiscriminationRatio = 27;
        public int DiscriminationRatio2 = 27;
        /// <summary>
        /// 父id value of table-1 rows in tbcj, spliced unquoted into SQL; ScoreParentId2 serves
        /// table 2.
        /// </summary>
        public string ScoreParentId = "";
        public string ScoreParentId2 = "";
        /// <summary>
        /// Comma-joined names of the built-in categories. Gettjxmlb searches this text by substring
        /// and returns the matched piece itself as the category.
        /// </summary>
        public string SystemStatItems = "满分,B值,标准差,参考率,巩固率,年级平均分以上人数,平均分,平均分以上人数,求和,任课教师,实考人数,应考人数,应考人数2,实考人数2,在籍人数,最低分,最高分,目标数一,目标数二,目标数三,年级平均分,相对均分,班主任,低分率,低分人数,及格率,及格人数,特优人数,特优率,优秀率,优秀人数,难度,区分度,双优人数,双合人数,三优人数,三合人数,双优率,双合率,三优率,三合率,全优人数,全优率,全及格人数,全及格率";
        /// <summary>
        /// Scratch parameters of the current item. Gettjxmcs and Getfsdcs fill StatParam1–3. Many
        /// helpers then overwrite StatParam1 with derived values such as head counts, cut scores or
        /// thresholds, before the next helper reads it.
        /// </summary>
        public string StatParam1, StatParam2, StatParam3, StatParam4;
        /// <summary>
        /// Returns the 满分 value of the first Tbkm row matching the grade and subject, or "" when no
        /// row matches. tjmf repeats this text in every column entry.
        /// </summary>
        private string getmf(string lj, string km)
        {
            Bririnor.BLL.Tbkm tl = new Bririnor.BLL.Tbkm();
            System.Data.DataSet ds = tl.GetList(" 年级='" + lj + "' and 科目='" + km + "'");
            System.Data.DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["满分"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Classifies an item by its text before the first "(". A piece found in SystemStatItems is
        /// its own category, a piece containing "分数段" becomes "分段统计", and anything else takes the
        /// 类别 of its ItemView row. An unknown name gives "".
        /// </summary>
        private string Gettjxmlb(string tjxm)
        {
            if (tjxm == "") { return ""; }
            // A full-width "（" is turned into "(" first, so both forms split the same way here.
            // gettjxmmc and gettjcjxh do not do this conversion.
            tjxm = tjxm.Replace("（", "(");
            string[] sz = tjxm.Split('(');
            string a = "";
            // IndexOf is a substring test over the whole comma list. A piece that is only part of
            // an entry, such as "及格", also matches and comes back unchanged. An empty piece, as in
            // "(1)", returns "" because IndexOf("") is 0.
            if (SystemStatItems.IndexOf(sz[0]) >= 0)
            {
                return sz[0];
            }
            if (sz[0].IndexOf("分数段") >= 0 )
            {
                return "分段统计";
            }
            // The shared ItemView filter is replaced here. The loop returns the 类别 of the first
            // matching row, and the trailing return gives "" when no row matches.
            ItemView.RowFilter = " 名称='" + sz[0] + "'";
            foreach (System.Data.DataRowView dr in ItemView)
            {
                a = dr["类别"].ToString();
                return a;
            }
            return a;
        }
        /// <summary>
        /// Maps a score-table index to a table name: 2 gives ScoreTable2 and every other value
        /// gives ScoreTable.
        /// </summary>
        private string gettjcjbm(int tjcjxh)
        {

            string a = ScoreTable;
            if (tjcjxh == 2) { a = ScoreTable2; }
            return a;
        }
        /// <summary>
        /// Returns the 使用相同参数2 of the named ItemView row, which Gettjxmcs2 uses as the item to read
        /// StatParam2 from. An empty or unknown name gives "".
        /// </summary>
        private string getxtcstjxm2(string tjxm)
        {
            if (tjxm == "") { return ""; }
            string[] sz = tjxm.Split('(');
            string a = "";
            ItemView.RowFilter = " 名称='" + sz[0] + "'";
            foreach (System.Data.DataRowView dr in ItemView)
            {
                a = dr["使用相同参数2"].ToString();
                return a;
            }
            return a;
        }
        /// <summary>
        /// Returns the 使用相同参数 of the named ItemView row, which Gettjxmcs uses as the item to read
        /// StatParam1 from. An empty or unknown name gives "".
        /// </summary>
        private string getxtcstjxm(string tjxm)
        {
            if (tjxm == "") { return ""; }
            string[] sz = tjxm.Split('(');
            string a = "";
            ItemView.RowFilter = " 名称='" + sz[0] + "'";
            foreach (System.Data.DataRowView dr in ItemView)
            {
                a = dr["使用相同参数"].ToString();
                return a;
            }
            return a;
        }
        /// <summary>
        /// Loads a "分数段N" segment's bounds from SubjectStatView for the chosen table's grade and
        /// the subject. StatParam1 becomes that segment's 参数, or "0" when there is no row or the
        /// value is empty. StatParam3 is emptied.
        /// </summary>
        private void Getfsdcs(int cjbxh, string km, string tjxm)
        {
            string lj = "";
            StatParam1 = "0";
            StatParam2 = "";
            StatParam3 = "";
            if (cjbxh == 1) { lj = GradeCode; } else { lj = GradeCode2; }

            SubjectStatView.RowFilter = " 年级='" + lj + "' and 科目='" + km + "' and 统计项目='" + tjxm + "'";
            System.Data.DataTable dt = SubjectStatView.ToTable();
            if (dt.Rows.Count > 0)
            {
                StatParam1 = dt.Rows[0]["参数"].ToString();
                StatParam2 = "";

                // With SegmentStatMode 0 the segment is capped by the previous segment. Take 分数段1
                // = 90 and 分数段2 = 80: for "分数段2", StatParam1 is 80 and StatParam2 is 90.
                // GetStatColumns counts that as 80 <= score < 90, and GetStatValue shows "80—90".
                if (SegmentStatMode == 0)
                {
                    StatParam2 = "";
                    string ls = tjxm.Replace("分数段", "");
                    if (IsNumber(ls))
                    {
                        // N−1 must be positive, so 分数段1 never gets an upper bound. Nor does any
                        // name whose suffix fails IsNumber; such segments keep StatParam2 empty.
                        int i = Convert.ToInt32(ls) - 1;
                        if (i > 0)
                        {
                            // This replaces the filter set above. The previous segment's first 参数
                            // becomes the upper bound.
                            SubjectStatView.RowFilter = " 年级='" + lj + "' and 科目='" + km + "' and 统计项目='分数段" + i.ToString() + "'";
                            System.Data.DataTable dt1 = SubjectStatView.ToTable();
                            if (dt1.Rows.Count > 0)
                            {
                                StatParam2 = dt1.Rows[0]["参数"].ToString();
                            }

                        }
                    }
                }
            }
            // An empty configured value would leave nothing to compare against in SQL, so
            // StatParam1 falls back to "0".
            if (StatParam1 == "")
            {
                StatParam1 = "0";
            }
        }
        /// <summary>
        /// Loads StatParam1–3 for an item and a subject. All three start as "0". Teacher items, and
        /// names missing from ItemView, return with those zeros. StatParam1 may be borrowed from
        /// another item through 使用相同参数, and it comes from SubjectStatView or from the item row
        /// depending on that item's 分学科设置参数.
        /// </summary>
        private void Gettjxmcs(int cjbxh, string km, string tjlb, string tjxm)
        {
            string lj = "";
            StatParam1 = "0";
            StatParam2 = "0";
            StatParam3 = "0";
            if (tjxm == "任课教师" || tjxm == "班主任") { return; }
            if (cjbxh == 1)
            {
                lj = GradeCode;
            }
            else
            {
                lj = GradeCode2;
            }
            string a = "否";
            string tjxm1 = "";
            ItemView.RowFilter = " 名称='" + tjxm + "'";
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = ItemView.ToTable();
            if (dt.Rows.Count == 0)
            {
                return;
            }
            // The original name is kept because Gettjxmcs2 and Gettjxmcs3 resolve the second and
            // third parameters from it, not from the borrowed item.
            tjxm1 = tjxm;
            // Only one level is followed; the borrowed item's own 使用相同参数 is not read.
            string xzm = getxtcstjxm(tjxm);
            if (xzm != "")
            {
                tjxm = xzm;
            }
            ItemView.RowFilter = " 名称='" + tjxm + "'";
            dt = ItemView.ToTable();

            if (dt.Rows.Count == 0) { return; }
            // Only the exact text "是" selects per-subject parameters. Any other value reads 参数1,
            // 参数2 and 参数3 from the item row.
            a = dt.Rows[0]["分学科设置参数"].ToString();
            if (a == "是")
            {
                // The row for this grade is tried first. When none exists, the subject's row with
                // an empty 年级 serves as the default, so one value set for a subject applies to
                // every grade that has no row of its own.
                SubjectStatView.RowFilter = " 年级='" + lj + "' and 科目='" + km + "' and 统计项目='" + tjxm + "'";
                System.Data.DataTable dt1 = SubjectStatView.ToTable();
                if (dt1.Rows.Count > 0)
                {
                    StatParam1 = dt1.Rows[0]["参数"].ToString();
                    // StatParam2 is cleared here, but Gettjxmcs2 below sets it again, so its final
                    // value never comes from this branch.
                    StatParam2 = "";

                }
                else
                {
                    SubjectStatView.RowFilter = " 年级='' and 科目='" + km + "' and 统计项目='" + tjxm + "'";
                    System.Data.DataTable dt2 = SubjectStatView.ToTable();
                    if (dt2.Rows.Count > 0)
                    {
                        StatParam1 = dt2.Rows[0]["参数"].ToString();
                    }
                }
            }
            else
            {
                ItemView.RowFilter = "   名称='" + tjxm + "'";
                System.Data.DataTable dt3 = ItemView.ToTable();
                if (dt3.Rows.Count > 0)
                {
                    StatParam1 = dt3.Rows[0]["参数1"].ToString();
                    StatParam2 = dt3.Rows[0]["参数2"].ToString();
                    StatParam3 = dt3.Rows[0]["参数3"].ToString();
                }
            }
            if (StatParam1 == "")
            {
                StatParam1 = "0";
            }
            // These two run last and in this order. Gettjxmcs2 overwrites StatParam2 and
            // Gettjxmcs3 overwrites StatParam3, both keyed on the original name tjxm1, so the 参数2
            // and 参数3 read above do not survive.
            Gettjxmcs2(cjbxh, km, tjlb, tjxm1);

            Gettjxmcs3(cjbxh, km, tjlb, tjxm1);

        }
        /// <summary>
        /// Resolves StatParam2 on its own path, starting from "". It follows 使用相同参数2, not 使用相同参数.
        /// It then reads either the borrowed item's per-subject 参数 (this grade's row first, then
        /// the empty-grade default) or the item row's 参数2. StatParam2 stays "" for teacher items
        /// and unknown names.
        /// </summary>
        private void Gettjxmcs2(int cjbxh, string km, string tjlb, string tjxm)
        {

            string lj = "";
            StatParam2 = "";

            if (tjxm == "任课教师" || tjxm == "班主任") { return; }
            if (cjbxh == 1)
            {
                lj = GradeCode;
            }
            else
            {
                lj = GradeCode2;
            }

            ItemView.RowFilter = " 名称='" + tjxm + "'";
            System.Data.DataTable dt = ItemView.ToTable();
            if (dt.Rows.Count == 0) { return; }
            // In the per-subject case, StatParam2 reads the same 参数 column that StatParam1 reads.
            // The two differ only when 使用相同参数2 points to an item other than the one 使用相同参数 points
            // to.
            string xzm = getxtcstjxm2(tjxm);
            if (xzm != "")
            {
                tjxm = xzm;
            }
            ItemView.RowFilter = " 名称='" + tjxm + "'";
            dt = ItemView.ToTable();
            if (dt.Rows.Count == 0) { return; }
            if (dt.Rows[0]["分学科设置参数"].ToString() == "是")
            {
                SubjectStatView.RowFilter = " 年级='" + lj + "' and 科目='" + km + "' and 统计项目='" + tjxm + "'";
                System.Data.DataTable dt1 = SubjectStatView.ToTable();
                if (dt1.Rows.Count > 0)
                {
                    StatParam2 = dt1.Rows[0]["参数"].ToString();


                }
                else
                {
                    SubjectStatView.RowFilter = " 年级='' and 科目='" + km + "' and 统计项目='" + tjxm + "'";
                    System.Data.DataTable dt2 = SubjectStatView.ToTable();
                    if (dt2.Rows.Count > 0)
                    {
                        StatParam2 = dt2.Rows[0]["参数"].ToString();

                    }
                }
            }
            else
            {
                ItemView.RowFilter = "  名称='" + tjxm + "'";
                System.Data.DataTable dt3 = ItemView.ToTable();
                if (dt3.Rows.Count > 0)
                {
                    StatParam2 = dt3.Rows[0]["参数2"].ToString();

                }
            }
        }
        /// <summary>
        /// StatParam3 is the 参数3 of the item's own ItemView row, with no borrowing and no
        /// per-subject lookup. It stays "" for teacher items and unknown names.
        /// </summary>
        private void Gettjxmcs3(int cjbxh, string km, string tjlb, string tjxm)
        {

            string lj = "";
            StatParam3 = "";


            if (tjxm == "任课教师" || tjxm == "班主任") { return; }
            if (cjbxh == 1)
            {
                lj = GradeCode;
            }
            else
            {
                lj = GradeCode2;
            }
            ItemView.RowFilter = " 名称='" + tjxm + "'";
            System.Data.DataTable dt = ItemView.ToTable();
            if (dt.Rows.Count == 0) { return; }
            System.Data.DataTable dt1 = ItemView.ToTable();
            if (dt1.Rows.Count > 0)
            {
                StatParam3 = dt1.Rows[0]["参数3"].ToString();

            }

        }
        /// <summary>
        /// Returns false for "". Otherwise every "." is removed before the sign-and-digits pattern
        /// is applied, so "12.5" is tested as "125" and passes. Surrounding spaces are trimmed
        /// before matching.
        /// </summary>
        bool IsNumber(string inString)
        {
            if (inString == "")
            {
                return false;
            }
            inString = inString.Replace(".", "");
            Regex reg = new Regex(@"^[+-]?\d*[.]?\d*$");
            return reg.IsMatch(inString.Trim());
        }
        /// <summary>
        /// Gives the single-string form of an item, such as the threshold or range its column
        /// counts. Count-above items return StatParam1, ranges return "low-high", and rank items
        /// return the score found at that rank. Percentage items first turn the percent into a head
        /// count. Categories not listed below give "".
        /// </summary>
        public string GetStatValue(string xm)
        {
            // Any "#" in the name is dropped before parsing, as GetStatColumns also does.
            xm = xm.Replace("#", "");
            int tjcjxh = gettjcjxh(xm);
            // A table-2 item with no ScoreTable2 has nothing to query, so it gives an empty
            // string.
            if (tjcjxh == 2)
            {
                if (ScoreTable2 == "")
                {
                    return "";

                }
            }
            string tjxmmc = gettjxmmc(xm);
            string tjxmlb = Gettjxmlb(xm);
            // The 平均分 category returns the grade-wide average for CurrentSubject before any
            // parameter is loaded. 平均分以上人数 and 年级平均分以上人数 below return the same average, which is
            // the threshold their columns count against.
            if (tjxmlb == "平均分")
            {
                return getljpjf(tjcjxh);

            }
            // Parameters are loaded here for every remaining category. The branches below read
            // StatParam1–3 as this call leaves them.
            if (tjxmlb == "分段统计")
            {
                Getfsdcs(tjcjxh, CurrentSubject, tjxmmc);
            }
            else
            {
                Gettjxmcs(tjcjxh, CurrentSubject, tjxmlb, tjxmmc);
            }
            if (tjxmlb == "优秀人数" || tjxmlb == "及格人数" || tjxmlb == "特优人数")
            {
                return StatParam1;
            }
            if (tjxmlb == "优秀率" || tjxmlb == "及格率" || tjxmlb == "特优率")
            {
                return StatParam1;
            }
            if (tjxmlb == "低分人数")
            {
                return StatParam1 == null ? "" : StatParam1;
            }
            if (tjxmlb == "低分率")
            {
                return StatParam1;

            }
            if (tjxmlb == "平均分以上人数")
            {
                return getljpjf(tjcjxh);

            }
            if (tjxmlb == ">=X分人数" || tjxmlb == ">=X分人数比例")
            {
                return StatParam1;


            }
            if (tjxmlb == "<=X分人数" || tjxmlb == "<=X分人数比例")
            {
                return StatParam1;


            }
            if (tjxmlb == "=X分人数")
            {
                return StatParam1;


            }
            // Rank items turn the rank N in StatParam1 into the score of the N-th best row of the
            // whole table. For N = 10, that is the lowest score among the top 10.
            if (tjxmlb == "前X名人数")
            {
                return getljqxmfs(tjcjxh);
            }
            // The total-score variants switch CurrentSubject to "总分" and leave it switched after
            // returning.
            if (tjxmlb == "总分前X名人数")
            {
                CurrentSubject = "总分";
                return getljqxmfs(tjcjxh);
            }



            // With SegmentStatMode 1, or with no upper bound, a segment is shown as ">=" plus its
            // lower bound. Otherwise it is shown as "lower—upper" with an em dash, unlike the
            // plain hyphen used by the range items.
            if (tjxmlb == "分段统计")
            {
                if (StatParam2 == "" || SegmentStatMode == 1)
                {
                    return (">=" + StatParam1);
                }
                else
                {
                    return (StatParam1 + "—" + StatParam2);
                }
            }
            if (tjxmlb == "总分后X名人数")
            {
                CurrentSubject = "";
                return getljhxmfs(tjcjxh);

            }
            if (tjxmlb == "后X名人数")
            {

                return getljhxmfs(tjcjxh);

            }
            if (tjxmlb == "介于两个分数之间人数")
            {
                return StatParam1 + "-" + StatParam2;


            }
            if (tjxmlb == "介于两个分数之间人数比例")
            {
                return StatParam1 + "-" + StatParam2;


            }
            // Both rank bounds go through getljqxmfs. The first uses StatParam1; StatParam1 is
            // then overwritten with StatParam2 for the second, so the first rank is gone
            // afterwards. Ranks 10 and 50 with cut scores 120 and 95 give "120-95".
            if (tjxmlb == "介于两个名次之间人数" || tjxmlb == "介于两个名次之间人数比例")
            {
                string a = getljqxmfs(tjcjxh);
                StatParam1 = StatParam2;
                string b = getljqxmfs(tjcjxh);
                return a + "-" + b;


            }
            //年级最高分下浮X%人数
            if (tjxmlb == "年级最高分下浮X%人数" || tjxmlb == "年级最高分下浮X%人数比例")
            {
                // The threshold is the grade maximum reduced by StatParam1 percent: a maximum of
                // 150 with 10 gives (100 − 10) × 150 / 100 = 135, rounded to DecimalPlaces.
                // StatParam1 must be an integer string here, because Convert.ToInt32 parses it.
                double b;
                b = Convert.ToDouble(Getljmax(tjcjxh));
                b = (100 - Convert.ToInt32(StatParam1)) * b / 100;

                return returngsh(b).ToString();
            }
            if (tjxmlb == "年级最高分下浮X分人数" || tjxmlb == "年级最高分下浮X分人数比例")
            {
                // The threshold is the grade maximum minus StatParam1 points: 150 and 20 give 130.
                // The result is not rounded, and StatParam1 must again be an integer string.
                double b;
                b = Convert.ToDouble(Getljmax(tjcjxh));
                b = b - Convert.ToInt32(StatParam1);
                return b.ToString();
            }
            // StatParam1 first holds the rank N and is replaced by the N-th best score.
            // getljqfspjf averages every score at or above that cut, and StatParam2 percent is
            // taken off. An average of 140 with StatParam2 = 10 gives 126; an empty StatParam2
            // counts as 0.
            if (tjxmlb == "年级前x名平均分下浮X%人数" || tjxmlb == "年级前x名平均分下浮X%人数比例")
            {
                StatParam1 = getljqxmfs(tjcjxh);
                double b = Convert.ToDouble(getljqfspjf(tjcjxh));
                b = (100 - (StatParam2 == "" ? 0 : Convert.ToDouble(StatParam2))) * b / 100;

                return returngsh(b).ToString();

            }
            // Same cut-score average as above, reduced by StatParam2 points instead of a
            // percentage: 140 and 15 give 125.
            if (tjxmlb == "年级前x名平均分下浮X分人数" || tjxmlb == "年级前x名平均分下浮X分人数比例")
            {
                StatParam1 = getljqxmfs(tjcjxh);
                double b = Convert.ToDouble(getljqfspjf(tjcjxh));
                b = b - (StatParam2 == "" ? 0 : Convert.ToDouble(StatParam2));

                return returngsh(b).ToString();

            }
            if (tjxmlb == "年级前X%平均分")
            {

                StatParam1 = getqblrs(tjcjxh).ToString();
                return getljqfspjf(tjcjxh);

            }
            if (tjxmlb == "年级前x%平均分下浮X分人数" || tjxmlb == "年级前X%平均分下浮X分人数比例")

            {
                // The head count from getqblrs is immediately turned into the cut score at that
                // rank, so StatParam1 ends as a score before the average is taken.
                StatParam1 = getqblrs(tjcjxh).ToString();
                StatParam1 = getljqxmfs(tjcjxh);
                double b = Convert.ToDouble(getljqfspjf(tjcjxh));
                b = b - (StatParam2 == "" ? 0 : Convert.ToDouble(StatParam2));
                return returngsh(b).ToString();

            }
            // Percentage items convert StatParam1 with getqblrs before the rank lookup. With 200
            // counted rows, 10 and ProportionMode 1 give 20, and the score at rank 20 is returned.
            if (tjxmlb == "总分前X%人数")
            {
                CurrentSubject = "总分";
                StatParam1 = getqblrs(tjcjxh).ToString();
                return getljqxmfs(tjcjxh);
            }
            // Gettjxmcs runs again with CurrentSubject set to "总分", so any per-subject parameter
            // is read for the total column rather than for the subject in effect on entry.
            if (tjxmlb == "总分>=X分人数")
            {
                CurrentSubject = "总分";
                Gettjxmcs(tjcjxh, CurrentSubject, tjxmlb, tjxmmc);
                return StatParam1;
            }
            if (tjxmlb == "总分<=X分人数")
            {
                CurrentSubject = "总分";
                Gettjxmcs(tjcjxh, CurrentSubject, tjxmlb, tjxmmc);
                return StatParam1;
            }
            // A base score StatParam1 and a drop StatParam2 give "high-low" after a swap that
            // keeps the larger value first. Base 100 with drop 20 gives "100-80", and a drop of
            // −20 gives "120-100". An empty StatParam2 leaves the lower end at 0.
            if (tjxmlb == "指定分数下浮X分之间人数")

            {
                double z1 = Convert.ToDouble(StatParam1);
                double z2 = 0;
                if (StatParam2 != "")
                {
                    z2 = z1 - Convert.ToDouble(StatParam2);
                }
                if (z1 < z2)
                {
                    double a;
                    a = z1;
                    z1 = z2;
                    z2 = a;
                }
                return z1.ToString() + "-" + z2.ToString();
            }
            // The range runs from base plus StatParam2 down to base minus StatParam3: base 100
            // with 5 and 10 gives "105-90". An empty StatParam2 or StatParam3 leaves that end at 0
            // rather than at the base.
            if (tjxmlb == "指定分数上浮X分下浮Y分之间人数")
            {
                double z = Convert.ToDouble(StatParam1);
                double z1 = 0, z2 = 0;

                if (StatParam2 != "")
                {
                    z1 = z + Convert.ToDouble(StatParam2);
                }
                if (StatParam3 != "")
                {
                    z2 = z - Convert.ToDouble(StatParam3);
                }

                return z1.ToString() + "-" + z2.ToString();
            }
            if (tjxmlb == "总分后X%人数")
            {
                CurrentSubject = "总分";
                StatParam1 = gethblrs(tjcjxh).ToString();
                return getljhxmfs(tjcjxh);

            }

            if (tjxmlb == "前X%人数")
            {

                StatParam1 = getqblrs(tjcjxh).ToString();
                return getljqxmfs(tjcjxh);



            }

            // Returns the sum, over the counted subjects, of each subject's score at the
            // percentile rank, as GetTotalPercentScore computes it.
            if (tjxmlb == "总分各科前X%分数和的人数")
            {
                return GetTotalPercentScore(tjcjxh);
            }
            // Joins that sum and the current subject's cut score at the same percentile with "/".
            // The percentage in StatParam1 is replaced by the head count before the cut is taken.
            if (tjxmlb == "总分各科前X%分数和各科有效人数")
            {
                string f = GetTotalPercentScore(tjcjxh);
                StatParam1 = getqblrs(tjcjxh).ToString();
                return f + "/" + getljqxmfs(tjcjxh);
            }

            if (tjxmlb == "后X%人数")
            {
                StatParam1 = gethblrs(tjcjxh).ToString();
                return getljhxmfs(tjcjxh);

            }
            if (tjxmlb == "年级前X名平均分")
            {

                return getljqxmfs(tjcjxh);

            }
            if (tjxmlb == "年级后X名平均分")
            {

                return getljhxmfs(tjcjxh);

            }
            if (tjxmlb == "年级平均分以上人数")
            {
                return getljpjf(tjcjxh);

            }
            if (tjxmlb == "总分前X名各班各科有效人数" || tjxmlb == "总分前X名各班各科有效比例")
            {
                CurrentSubject = "总分";
                return getljqxmfs(tjcjxh);

            }
            if (tjxmlb == "总分前X名各班各科无效人数" || tjxmlb == "总分前X名各班各科无效比例")
            {
                CurrentSubject = "总分";
                return getljqxmfs(tjcjxh);

            }
            if (tjxmlb == "总分前X%各班各科有效人数" || tjxmlb == "总分前X%各班各科有效比例")
            {
                CurrentSubject = "总分";
                StatParam1 = getqblrs(tjcjxh).ToString();
                return getljqxmfs(tjcjxh);

            }
            if (tjxmlb == "总分前X%各班各科无效人数" || tjxmlb == "总分前X%各班各科无效比例")
            {
                CurrentSubject = "总分";
                StatParam1 = getqblrs(tjcjxh).ToString();
                return getljqxmfs(tjcjxh);

            }
            // Categories not listed here, including fixed statistics such as 最高分, give an empty
            // string.
            return "";
        }

        /// <summary>
        /// Builds a total-score threshold from per-subject cut scores. The head count r is taken
        /// once from StatParam1 as a percentage, counted on the subject in effect on entry. For
        /// each counted subject, the score at rank r is added. E.g. r = 20, with 20th-best scores
        /// of 95 in 语文 and 110 in 数学, gives "205".
        /// </summary>
        public string GetTotalPercentScore(int cjbxh)
        {
            string tjlj = "";
            if (cjbxh == 1)
            {
                tjlj = GradeCode;
            }
            else
            {
                tjlj = GradeCode2;
            }



            Bririnor.BLL.Tbkm f = new Tbkm();
            System.Data.DataSet ds0 = f.GetList(" 年级='" + tjlj + "'" + "and 计入系数>0");
            System.Data.DataTable dt0 = ds0.Tables[0];

            // StatParam1 and CurrentSubject are saved here and restored after the loop, because
            // each subject step overwrites both before calling getljqxmfs.
            string cs11 = StatParam1;
            string ssxm1 = CurrentSubject;
            int r = getqblrs(cjbxh);
            double zf = 0;
            bool pdb = false;
            for (int i = 0; i < SubjectNames.Length; i++)
            {
                pdb = false;
                if (SubjectNames[i] != "总分")
                {
                    // A subject counts only if the grade's Tbkm rows with 计入系数 > 0 contain its
                    // name; the others are left out of the sum.
                    for (int j = 0; j < dt0.Rows.Count; j++)
                    {
                        if (dt0.Rows[j]["科目"].ToString() == SubjectNames[i])
                        {
                            pdb = true;
                            break;
                        }
                    }

                    if (pdb == true)
                    {
                        CurrentSubject = SubjectNames[i];
                        StatParam1 = r.ToString();
                        // getljqxmfs returns "0" only when r is 0. A subject with no rows adds 0
                        // to the sum.
                        zf += Convert.ToDouble(getljqxmfs(cjbxh));

                    }
                }
            }
            CurrentSubject = ssxm1;
            StatParam1 = cs11;
            return zf.ToString();

        }
        /// <summary>
        /// Same per-subject summation as GetTotalPercentScore, except that StatParam1 is read
        /// directly as the rank r. Convert.ToInt32 parses it, so it must be an integer string.
        /// </summary>
        public string GetTotalRankScore(int cjbxh)
        {
            string tjlj = "";
            if (cjbxh == 1)
            {
                tjlj = GradeCode;
            }
            else
            {
                tjlj = GradeCode2;
            }



            Bririnor.BLL.Tbkm f = new Tbkm();
            System.Data.DataSet ds0 = f.GetList(" 年级='" + tjlj + "'" + "and 计入系数>0");
            System.Data.DataTable dt0 = ds0.Tables[0];

            string cs11 = StatParam1;
            string ssxm1 = CurrentSubject;
            int r = Convert.ToInt32(StatParam1);
            double zf = 0;
            bool pdb = false;
            for (int i = 0; i < SubjectNames.Length; i++)
            {
                pdb = false;
                if (SubjectNames[i] != "总分")
                {
                    for (int j = 0; j < dt0.Rows.Count; j++)
                    {
                        if (dt0.Rows[j]["科目"].ToString() == SubjectNames[i])
                        {
                            pdb = true;
                            break;
                        }
                    }

                    if (pdb == true)
                    {
                        CurrentSubject = SubjectNames[i];
                        StatParam1 = r.ToString();
                        zf += Convert.ToDouble(getljqxmfs(cjbxh));

                    }
                }
            }
            CurrentSubject = ssxm1;
            StatParam1 = cs11;
            return zf.ToString();

        }
        /// <summary>
        /// Returns one string per ClassNames entry for the named item, in the same order. Entries
        /// that no step fills stay null. The whole array stays null when table 2 is requested
        /// without ScoreTable2, or when the category is not handled. Categories that need no
        /// configured parameter are handled before parameter loading; the rest load StatParam1–3
        /// first.
        /// </summary>
        public string[] GetStatColumns(string xm)
        {
            string[] sz = new string[ClassNames.Length];
            xm = xm.Replace("#", "");
            int tjcjxh = gettjcjxh(xm);
            if (tjcjxh == 2)
            {
                if (ScoreTable2 == "")
                {
                    return sz;

                }
            }
            string tjxmmc = gettjxmmc(xm);
            string tjxmlb = Gettjxmlb(xm);
            // An empty CurrentSubject defaults to the total column, and the new value stays on the
            // instance after the call.
            if (CurrentSubject == "")
            {
                CurrentSubject = "总分";
            }
            if (tjxmlb == "满分")
            {
                return tjmf(tjcjxh);

            }
            if (tjxmlb == "在籍人数")
            {
                return tjbjrs();

            }
            if (tjxmlb == "应考人数")
            {
                return tjykrs(tjcjxh);
            }
            if (tjxmlb == "实考人数")
            {
                return tjskrs(tjcjxh);
            }
            if (tjxmlb == "应考人数2")
            {
                return tjykrs2(tjcjxh);
            }
            if (tjxmlb == "实考人数2")
            {
                return tjskrs2(tjcjxh);
            }
            if (tjxmlb == "平均分")
            {
                return tjpjf(tjcjxh);
            }
            if (tjxmlb == "平均分2")
            {
                return tjpjf2(tjcjxh);
            }
            if (tjxmlb == "年级平均分")
            {
                return tjljpjf(tjcjxh);
            }
            if (tjxmlb == "相对均分")
            {
                return tjxdpjf(tjcjxh);
            }
            if (tjxmlb == "最高分")
            {
                return tjmax(tjcjxh);

            }
            if (tjxmlb == "最低分")
            {
                return tjmin(tjcjxh);

            }
            if (tjxmlb == "求和")
            {
                return tjsum(tjcjxh);

            }
            if (tjxmlb == "标准差")
            {

                return tjbzc(tjcjxh);
            }
            if (tjxmlb == "B值")
            {

                return tjbz(tjcjxh);
            }
            if (tjxmlb == "缺考")
            {

                return tjqk(tjcjxh);
            }
            if (tjxmlb == "班主任")
            {

                return tjbzr(tjcjxh);
            }
            if (tjxmlb == "任课教师")
            {
                return tjrkjs(tjcjxh);

            }
            if (tjxmlb == "参考率")
            {

                return tjcks(tjcjxh);
            }
            if (tjxmlb == "巩固率")
            {
                return tjggs(tjcjxh);

            }
            if (tjxmlb == "难度")
            {

                return tjldxs(tjcjxh);
            }
            if (tjxmlb == "区分度")
            {

                return tjqfd(tjcjxh);
            }
            // From here on, every branch reads StatParam1–3 as this call loads them. Any handler
            // above this point that needs parameters has to set them itself.
            if (tjxmlb == "分段统计")
            {
                Getfsdcs(tjcjxh, CurrentSubject, tjxmmc);
            }
            else
            {
                Gettjxmcs(tjcjxh, CurrentSubject, tjxmlb, tjxmmc);
            }
            // 引用原始值 repeats the configured parameter text in every entry, without any query.
            if (tjxmlb == "引用原始值")
            {
                return tjysz();
            }
            if (tjxmlb == "优秀人数" || tjxmlb == "及格人数" || tjxmlb == "特优人数")
            {
                return tjqfsfb(tjcjxh);

            }
            if (tjxmlb == "优秀率" || tjxmlb == "及格率" || tjxmlb == "特优率")
            {
                return tjqfsfbbl(tjcjxh);

            }
            if (tjxmlb == "年级优秀率" || tjxmlb == "年级及格率")
            {
                return tjljqfsfbbl(tjcjxh);

            }
            if (tjxmlb == "全优人数" || tjxmlb == "全优率" || tjxmlb == "全及格人数" || tjxmlb == "全及格率")
            {

                return tjqy(tjcjxh, tjxmlb);
            }
            if (tjxmlb == "双优人数" || tjxmlb == "双合人数" || tjxmlb == "三优人数" || tjxmlb == "三合人数"
                || tjxmlb == "双优率" || tjxmlb == "双合率" || tjxmlb == "三优率" || tjxmlb == "三合率")
            {
                return tjsysh(tjcjxh, tjxmlb);

            }
            if (tjxmlb == "低分人数")
            {
                return tjhfsfb(tjcjxh);

            }
            if (tjxmlb == "低分率")
            {

                return tjhfsfbbl(tjcjxh);
            }
            if (tjxmlb == "平均分以上人数")
            {
                return tjpjfysrs(tjcjxh);

            }
            if (tjxmlb == ">=X分人数")
            {
                return tjqfsfb(tjcjxh);


            }
            if (tjxmlb == "<=X分人数")
            {

                return tjhfsfb(tjcjxh);
            }
            if (tjxmlb == ">=X分人数比例")
            {
                return tjqfsfbbl(tjcjxh);


            }
            if (tjxmlb == "<=X分人数比例")
            {

                return tjhfsfbbl(tjcjxh);
            }
            if (tjxmlb == "=X分人数")
            {
                return tjdfsfb(tjcjxh);


            }
            if (tjxmlb == "=X分人数比例")
            {

                return tjdfsfbbl(tjcjxh);
            }
            // The total-score rank variant changes CurrentSubject both for this call and for later
            // ones.
            if (tjxmlb == "总分前X名人数")
            {
                CurrentSubject = "总分";
                return tjqxm(tjcjxh);
            }
            if (tjxmlb == "前X名人数")
            {

                return tjqxm(tjcjxh);
            }
            if (tjxmlb == "前X名人数比例")
            {
                return tjqxmbl(tjcjxh);


            }

            // A segment counts scores >= its lower bound when SegmentStatMode is 1 or it has no
            // upper bound. Otherwise it counts lower <= score < upper, so adjacent segments do not
            // share their boundary score.
            if (tjxmlb == "分段统计")
            {
                if (StatParam2 == "" || SegmentStatMode == 1)
                {
                    return tjqfsfb(tjcjxh);
                }
                else
                {
                    return tjfszjrs(tjcjxh, true);
                }
            }
            if (tjxmlb == "总分后X名人数")
            {
                CurrentSubject = "总分";
                return tjhxm(tjcjxh);

            }
            if (tjxmlb == "后X名人数")
            {

                return tjhxm(tjcjxh);

            }
            if (tjxmlb == "后X名人数比例")
            {
                return tjhxmbl(tjcjxh);

            }
            // Configured two-score ranges include both ends (pd false), unlike score segments.
            if (tjxmlb == "介于两个分数之间人数")
            {
                return tjfszjrs(tjcjxh, false);


            }
            if (tjxmlb == "介于两个分数之间人数比例")
            {

                return tjfszjbl(tjcjxh, false);

            }
            // Rank ranges are turned into score ranges first; see tjmczjrs.
            if (tjxmlb == "介于两个名次之间人数")
            {

                return tjmczjrs(tjcjxh, false);
            }
            if (tjxmlb == "介于两个名次之间人数比例")
            {

                return tjmczjbl(tjcjxh, false);
            }
            //年级最高分下浮X%人数
            if (tjxmlb == "年级最高分下浮X%人数")
            {

                return tjljzgfxfblrs(tjcjxh);

            }
            if (tjxmlb == "年级最高分下浮X%人数比例")
            {

                return tjljzgfxfblrsbl(tjcjxh);
            }
            if (tjxmlb == "年级最高分下浮X分人数")
            {

                return tjzgfxfxfrs(tjcjxh);
            }
            if (tjxmlb == "年级最高分下浮X分人数比例")
            {

                return tjzgfxfxffbbl(tjcjxh);
            }
            if (tjxmlb == "年级前x名平均分下浮X%人数")
            {

                return tjljqxmpjfxfblrs(tjcjxh);
            }
            if (tjxmlb == "年级前x名平均分下浮X分人数")
            {

                return tjljqxmpjfxfxfrs(tjcjxh);
            }
            if (tjxmlb == "年级前x名平均分下浮X%人数比例")
            {

                return tjljqxmpjfxfxfblrsbl(tjcjxh);
            }
            if (tjxmlb == "年级前x名平均分下浮X分人数比例")
            {
                return tjljqxmpjfxfxfrsbl(tjcjxh);

            }
            if (tjxmlb == "年级前X%平均分")
            {

                return tjqblpjf(tjcjxh);



            }
            if (tjxmlb == "年级前x%平均分下浮X分人数")
            {
                return tjljqblpjfxfxfrs(tjcjxh);

            }
            if (tjxmlb == "年级前X%平均分下浮X分人数比例")
            {
                return tjljqblpjfxfblrsbl(tjcjxh);
            }
            if (tjxmlb == "指定分数下浮X分之间人数")

            {
                return tjzdfsxfxfzjrs(tjcjxh);

            }
            if (tjxmlb == "指定分数上浮X分下浮Y分之间人数")
            {
                return tjzdfssfxfxfyfzjrs(tjcjxh);

            }

            if (tjxmlb == "前X%人数")
            {
                return tjqblfb(tjcjxh);
            }
            if (tjxmlb == "前X%人数比例")
            {
                return tjqblfbbl(tjcjxh);
            }
            if (tjxmlb == "后X%人数比例")
            {
                return tjhblfbbl(tjcjxh);
            }


            if (tjxmlb == "年级前X名平均分")
            {

                return tjqxmpjf(tjcjxh);



            }
            if (tjxmlb == "年级后X名平均分")
            {

                return tjhxmpjf(tjcjxh);

            }
            if (tjxmlb == "年级平均分以上人数")
            {
                return tjpjfysrs(tjcjxh);

            }
            if (tjxmlb == "总分前X名各班各科有效人数")
            {
                return tjzfqxmyxrs(tjcjxh);

            }
            if (tjxmlb == "总分前X名各班各科有效人数比例")
            {
                return tjzfqxmyxrsbl(tjcjxh);

            }
            if (tjxmlb == "总分前X名各班各科无效人数")
            {
                return tjzfqxmwxrs(tjcjxh);

            }
            if (tjxmlb == "总分前X名各班各科无效人数比例")
            {
                return tjzfqxmwxrsbl(tjcjxh);

            }
            if (tjxmlb == "总分前X%各班各科有效人数")
            {
                return tjzfqblyxrs(tjcjxh);

            }
            if (tjxmlb == "总分前X%各班各科有效人数比例")
            {
                return tjzfqblyxrsbl(tjcjxh);

            }
            if (tjxmlb == "总分前X%各班各科无效人数")
            {
                return tjzfqblwxrs(tjcjxh);

            }
            if (tjxmlb == "总分前X%各班各科无效人数比例")
            {
                return tjzfqblwxrsbl(tjcjxh);

            }
            // This combined item reads the total threshold from StatParam1 and the subject
            // threshold from StatParam2.
            if (tjxmlb == "(总分>=X并且学科>=X分)人数")
            {
                return tjzffsyxrs(tjcjxh);

            }
            if (tjxmlb == "总分>=X分人数")
            {
                return tjzffsrs(tjcjxh);

            }
            if (tjxmlb == ">=X科及格人数")
            {
                return tjjgrs(tjcjxh);
            }
            // Target numbers come from class records rather than scores, so no score-table index
            // is passed.
            if (tjxmlb == "目标数一")
            {
                return tjbjmbs(1);
            }
            if (tjxmlb == "目标数二")
            {
                return tjbjmbs(2);
            }
            if (tjxmlb == "目标数三")
            {
                return tjbjmbs(3);
            }
            if (tjxmlb == "总分各科前X%分数和的人数")
            {
                return tjzfgkqblrs(tjcjxh);
            }
            if (tjxmlb == "总分各科前X%分数和各科有效人数")
            {
                return tjzfgkqblgkyxrs(tjcjxh);
            }
            if (tjxmlb == "总分各科前X名分数和的人数")
            {
                return tjzfgkqxmrs(tjcjxh);
            }

            if (tjxmlb == "总分各科前X名分数和各科有效人数")
            {
                return tjzfgkqxmgkyxrs(tjcjxh);
            }
            if (tjxmlb == "等级统计")
            {
                return tjdjfb(tjcjxh);
            }
            return sz;
        }


        /// <summary>
        /// Difficulty per entry is the average divided by the chosen table's full score, rounded to
        /// DecimalPlaces: an average of 72 with a full score of 100 gives 0.72. A full score that
        /// is not a number leaves mf at 0, and every value becomes 0.
        /// </summary>
        string[] tjldxs(int cjbxh)
        {
            double mf = 0;
            if (cjbxh == 1)
            {
                if (IsNumber(FullScore))
                {
                    mf = Convert.ToDouble(FullScore);
                }
            }
            else
            {
                if (IsNumber(FullScore2))
                {
                    mf = Convert.ToDouble(FullScore2);
                }
            }
            // Averages for all entries are computed up front, so comma-joined and whole-grade
            // entries can reuse them instead of issuing their own queries.
            string[] pjs = tjpjf(cjbxh);
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";
            // The AverageMode split matches tjpjf: SUM over COUNT(*) treats a missing score as
            // zero, while AVG skips it.
            if (AverageMode == 0)
            {
                sql = "select 班级,sum(" + CurrentSubject + ")/ count(*) from " + tjbm;
            }
            else
            {
                sql = "select 班级,avg(" + CurrentSubject + ") from " + tjbm;
            }
            sql += " where fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                // ClassNames entries carry their own quotes, so the grouped 班级 value is wrapped in
                // quotes before comparing; a row with 班级 = 3 matches the entry "'3'". The same
                // matching appears in every grouped query below.
                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            sz[i] = returngsh(mf == 0 ? 0 : Convert.ToDouble(dt.Rows[t][1].ToString()) / mf).ToString();
                            break;
                        }
                    }
                }
            }

            // Only comma-joined lists and the empty whole-grade entry are overwritten from tjpjf.
            // A single class with no grouped row stays null.
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == "")
                {
                    if (mf == 0)
                    {
                        sz[i] = "0";

                    }
                    else
                    {
                        sz[i] = returngsh(Convert.ToDouble(pjs[i]) / mf).ToString();
                    }
                }
            }

            return sz;


        }
        /// <summary>
        /// Discrimination is (top-group average − bottom-group average) / full score. The same
        /// value is set only on comma-joined and whole-grade entries; single-class entries stay
        /// null. The groups are the top DiscriminationRatio percent and the bottom
        /// DiscriminationRatio2 percent of the whole table, each turned into a head count and then
        /// into a cut score.
        /// </summary>
        string[] tjqfd(int cjbxh)
        {
            double mf = 0;
            string tjbm = gettjcjbm(cjbxh);
            if (cjbxh == 1)
            {
                if (IsNumber(FullScore))
                {
                    mf = Convert.ToDouble(FullScore);
                }
            }
            else
            {
                if (IsNumber(FullScore2))
                {
                    mf = Convert.ToDouble(FullScore2);
                }
            }
            string[] sz = new string[ClassNames.Length];
            // The ratio goes into StatParam1 because getqblrs reads the percentage from there. The
            // next line replaces it with the head count that getljqxmfs needs.
            StatParam1 = DiscriminationRatio.ToString();
            StatParam1 = getqblrs(cjbxh).ToString();
            string tjxm = getljqxmfs(cjbxh);
            // Every score at or above the top cut enters this average, so all ties at the cut
            // score are included.
            string sql = "select avg(" + CurrentSubject + ") from " + tjbm + " where " + CurrentSubject + ">=" + tjxm;
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            double fd1 = 0;
            if (dt.Rows[0][0].ToString() != "")
            {
                fd1 = Convert.ToDouble(dt.Rows[0][0].ToString());
            }
            // Same chain for the bottom group: ratio, then head count from gethblrs, then the
            // highest score among that many lowest scores.
            StatParam1 = DiscriminationRatio2.ToString();
            StatParam1 = gethblrs(cjbxh);
            StatParam1 = getljhxmfs(cjbxh);
            tjxm = StatParam1;

            sql = "select avg(" + CurrentSubject + ") from " + tjbm + " where " + CurrentSubject + "<=" + tjxm;
            ds = DbHelperOleDb.Query(sql);
            dt = ds.Tables[0];
            double fd2 = 0;
            if (dt.Rows[0][0].ToString() != "")
            {
                fd2 = Convert.ToDouble(dt.Rows[0][0].ToString());
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == "")
                {
                    if (mf == 0)
                    {
                        sz[i] = "0";

                    }
                    else
                    {
                        // E.g. a top average of 85 and a bottom average of 45 with a full score of
                        // 100 give 0.4.
                        sz[i] = returngsh((fd1 - fd2) / mf).ToString();
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Counts rows whose 及格科数 is at least StatParam1, grouped by class. Comma-joined and
        /// whole-grade entries get their own count, which passes through Math.Round; that leaves a
        /// whole count unchanged.
        /// </summary>
        string[] tjjgrs(int cjbxh)
        {

            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from " + tjbm;
            sql += " where fx=0 and 及格科数>=" + StatParam1 + " group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (ClassNames[i] != "")
                    {
                        sql = "select count(*) from " + tjbm + " where fx=0 and 及格科数>=" + StatParam1
                            + " and 班级 in(" + ClassNames[i] + ")";
                    }
                    else
                    {
                        sql = "select count(*) from " + tjbm + " where fx=0 and 及格科数>=" + StatParam1;
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    { sz[i] = obj.ToString();
                    sz[i] = Math.Round(Convert.ToDouble(sz[i]), DecimalPlaces).ToString();
                    }
                }
            }

            return sz;
        }

        /// <summary>
        /// Counts rows whose 总分 reaches the sum of per-subject percentile cut scores from
        /// GetTotalPercentScore. The second pass runs for every entry still null, so a single class
        /// with no grouped row also gets a one-class query.
        /// </summary>
        string[] tjzfgkqblrs(int cjbxh)
        {
            string zfgk = GetTotalPercentScore(cjbxh);
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from  " + tjbm + " where   总分>="
                + zfgk + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from  " + tjbm + " where   总分>=" + zfgk;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjzfgkqblgkyxrs(int cjbxh)
        {
            // On entry StatParam1 holds the percentage. It is turned into a head count for the
            // subject cut and then restored, because GetTotalPercentScore must convert the same
            // percentage itself.
            string qbr = StatParam1;
            StatParam1 = getqblrs(cjbxh).ToString();
            string fs = getljqxmfs(cjbxh);
            StatParam1 = qbr;
            // The count requires both the subject cut and the summed total threshold, so a row
            // must be strong in this subject and overall.
            string zfgk = GetTotalPercentScore(cjbxh);
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from  " + tjbm + " where "
                + CurrentSubject + ">=" + fs + " and  总分>="
                + zfgk + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from  " + tjbm + " where "
                    + CurrentSubject + ">=" + fs + " and  总分>="
                     + zfgk;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Rank-based counterpart of tjzfgkqblrs: the total threshold sums each counted subject's
        /// score at rank StatParam1.
        /// </summary>
        string[] tjzfgkqxmrs(int cjbxh)
        {

            string zfgk = GetTotalRankScore(cjbxh);

            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from  " + tjbm + " where   总分>="
                + zfgk + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from  " + tjbm + " where   总分>=" + zfgk;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Rank-based counterpart of tjzfgkqblgkyxrs. getljqxmfs and GetTotalRankScore both read
        /// StatParam1 as the rank, and GetTotalRankScore restores it, so the two calls see the same
        /// value.
        /// </summary>
        string[] tjzfgkqxmgkyxrs(int cjbxh)
        {

            string fs = getljqxmfs(cjbxh);
            string zfgk = GetTotalRankScore(cjbxh);

            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from  " + tjbm + " where "
                + CurrentSubject + ">=" + fs + " and  总分>="
                + zfgk + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from  " + tjbm + " where "
                    + CurrentSubject + ">=" + fs + " and  总分>="
                     + zfgk;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Counts rows in the top StatParam1 of both the total and the current subject. E.g. rank
        /// 50, with a total cut of 480 and a subject cut of 95, counts rows with subject &gt;= 95
        /// and 总分 &gt;= 480.
        /// </summary>
        string[] tjzfqxmyxrs(int cjbxh)
        {

            string[] sz = new string[ClassNames.Length];
            string sssm = CurrentSubject;
            string tjbm = gettjcjbm(cjbxh);

            // The total cut is found with CurrentSubject temporarily set to "总分". The subject is
            // restored before the second lookup so that both cuts use the same rank.
            CurrentSubject = "总分";
            string fsz = getljqxmfs(cjbxh);
            CurrentSubject = sssm;
            string tjfs = getljqxmfs(cjbxh);

            string sql = "select 班级,count(*) from  " + tjbm + " where "
                + CurrentSubject + ">=" + tjfs + " and  总分>=" + fsz + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from  " + tjbm + " where "
                    + CurrentSubject + ">=" + tjfs + " and  总分>="
                     + fsz;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Participation rate per entry is the examined count (tjskrs, non-null scores) over the
        /// expected count (tjykrs, rows with fx=0), formatted by returngshbl. 38 of 40 gives 0.95,
        /// or 95 when PercentMode is non-zero. Entries with no expected count, or with zero on
        /// either side, give "0".
        /// </summary>
        string[] tjcks(int cjbxh)
        {
            string[] sz = new string[ClassNames.Length];
            string[] bjrs = tjykrs(cjbxh);
            string[] sjrs = tjskrs(cjbxh);
            for (int i = 0; i < sz.Length; i++)
            {
                sz[i] = "0";
                if (bjrs[i] != null)
                {
                    // An empty examined count is treated as "0", which then falls through to the
                    // "0" result.
                    if (sjrs[i] == "")
                    {
                        sjrs[i] = "0";
                    }
                    if (bjrs[i] != "" && bjrs[i] != "0")
                    {
                        if (sjrs[i] != "" && sjrs[i] != "0")
                        {
                            sz[i] = returngshbl((Convert.ToDouble(sjrs[i]) / Convert.ToDouble(bjrs[i]))).ToString();
                        }
                    }
                }
            }
            return sz;
        }
        /// <summary>
        /// Retention rate per entry is the expected count from tjykrs over the enrolled count from
        /// tjbjrs, with the same zero handling and formatting as tjcks.
        /// </summary>
        string[] tjggs(int cjbxh)
        {
            string[] sz = new string[ClassNames.Length];
            string[] bjrs = tjbjrs();
            string[] sjrs = tjykrs(cjbxh);



            for (int i = 0; i < sz.Length; i++)
            {
                sz[i] = "0";
                if (bjrs[i] != null) { if (sjrs[i] == "") { sjrs[i] = "0"; } if (sjrs[i] != "" && sjrs[i] != "0") {  if (bjrs[i] != "" && bjrs[i] != "0") { sz[i] = returngshbl((Convert.ToDouble(sjrs[i]) / Convert.ToDouble(bjrs[i]))).ToString(); } } }
            }
            return sz;
        }
        /// <summary>
        /// Counts rows that meet a subject threshold (StatParam2) and a total threshold
        /// (StatParam1) together. Classes come from one grouped query; each entry still null then
        /// gets its own count.
        /// </summary>
        string[] tjzffsyxrs(int cjbxh)
        {

            string[] sz = new string[ClassNames.Length];

            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from " + tjbm + " where "
                + CurrentSubject + ">=" + StatParam2 + " and  总分>=" + StatParam1 + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from " + tjbm + " where "
                    + CurrentSubject + ">=" + StatParam2 + " and  总分>=" + StatParam1;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Counts rows whose 总分 is at least StatParam1, whatever CurrentSubject is.
        /// </summary>
        string[] tjzffsrs(int cjbxh)
        {
            string[] sz = new string[ClassNames.Length];

            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from " + tjbm + " where   总分>=" + StatParam1
                + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from " + tjbm + " where   总分>=" + StatParam1;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }

        /// <summary>
        /// Rates divide the counts by the denominators that returnbl picks for AverageMode.
        /// </summary>
        string[] tjzfqxmyxrsbl(int cjbxh)
        {
            return returnbl(tjzfqxmyxrs(cjbxh), cjbxh);
        }
        string[] tjzfqblyxrsbl(int cjbxh)
        {
            return returnbl(tjzfqblyxrs(cjbxh), cjbxh);
        }
        string[] tjzfqblyxrs(int cjbxh)
        {

            string[] sz = new string[ClassNames.Length];
            string sssm = CurrentSubject;
            string tjbm = gettjcjbm(cjbxh);

            CurrentSubject = "总分";
            // StatParam1 is turned into a head count while CurrentSubject is "总分", so with
            // AverageMode non-zero the base counts rows that have a total. The same head count
            // then sets both cut scores.
            StatParam1 = getqblrs(cjbxh).ToString();
            string fsz = getljqxmfs(cjbxh);
            CurrentSubject = sssm;
            string tjfs = getljqxmfs(cjbxh);

            string sql = "select 班级,count(*) from " + tjbm + " where "
                + CurrentSubject + ">=" + tjfs + " and  总分>=" + fsz + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from " + tjbm + " where "
                    + CurrentSubject + ">=" + tjfs + " and  总分>="
                     + fsz;
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Counts rows that reach the current subject's rank cut but whose id is not among the rows
        /// reaching the total's rank cut. These rows are strong in the subject without being in the
        /// total's top group.
        /// </summary>
        string[] tjzfqxmwxrs(int cjbxh)
        {

            string[] sz = new string[ClassNames.Length];
            string sssm = CurrentSubject;

            string tjbm = gettjcjbm(cjbxh);

            CurrentSubject = "总分";
            string fsz = getljqxmfs(cjbxh);
            CurrentSubject = sssm;
            string tjfs = getljqxmfs(cjbxh);

            // The grouped form filters the inner rows by the subject cut and excludes ids from the
            // total-cut subquery. Grouping happens on the outer derived table a.
            string sql = "select 班级,count(*) from (select id,班级 from " + tjbm + " where "
                + CurrentSubject + ">=" + tjfs + ") as a where id not in(select id from " + tjbm + " where 总分>="
                + fsz + ") group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    // The inner select also carries fx, so the appended fx filter can be applied
                    // to the derived table.
                    sql = "select count(*) from (select id,班级,fx from " + tjbm + " where "
                + CurrentSubject + ">=" + tjfs + ") as a where id not in(select id from " + tjbm + " where 总分>="
                + fsz + ")";
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjzfqxmwxrsbl(int cjbxh)
        {
            return returnbl(tjzfqxmwxrs(cjbxh), cjbxh);
        }
        string[] tjzfqblwxrsbl(int cjbxh)
        {
            return returnbl(tjzfqblwxrs(cjbxh), cjbxh);
        }
        /// <summary>
        /// Percentage form of tjzfqxmwxrs. StatParam1 becomes a head count computed on "总分", and
        /// that count then sets both cut scores.
        /// </summary>
        string[] tjzfqblwxrs(int cjbxh)
        {




            string[] sz = new string[ClassNames.Length];
            string sssm = CurrentSubject;

            string tjbm = gettjcjbm(cjbxh);

            CurrentSubject = "总分";
            StatParam1 = getqblrs(cjbxh).ToString();
            string fsz = getljqxmfs(cjbxh);
            CurrentSubject = sssm;
            string tjfs = getljqxmfs(cjbxh);

            string sql = "select 班级,count(*) from (select id,班级 from " + tjbm + " where "
                + CurrentSubject + ">=" + tjfs + ") as a where id not in(select id from " + tjbm + " where 总分>="
                + fsz + ") group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null)
                {
                    sql = "select count(*) from (select id,班级,fx from " + tjbm + " where "
                + CurrentSubject + ">=" + tjfs + ") as a where not id in(select id from " + tjbm + " where 总分>="
                + fsz + ")";
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";

                    }
                    else
                    {
                        sql = sql + " and fx=0 and  班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }

        /// <summary>
        /// Fills each single-class entry with the 任课教师 of the Tbrkjs row whose 科目 is "班主任", for
        /// GradeYear and the chosen table's term. Comma-joined and whole-grade entries stay null.
        /// When several rows match a class, the last one wins.
        /// </summary>
        string[] tjbzr(int cjbxh)
        {

            string[] sz = new string[ClassNames.Length];
            Bririnor.BLL.Tbrkjs cj = new Tbrkjs();

            string sql0 = "";
            string km0 = "";

            sql0 = "";

            km0 = "班主任";

            if (cjbxh == 1)
            {
                sql0 = " 届别='" + GradeYear + "' and 科目='" + km0 + "' and 学期='" + Term + "'";
            }
            else
            {
                sql0 = " 届别='" + GradeYear + "' and 科目='" + km0 + "' and 学期='" + Term2 + "'";
            }


            System.Data.DataSet ds = cj.GetList(sql0);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    // The non-empty check keeps the whole-grade entry out of the match.
                    if (ClassNames[i] != "" && ClassNames[i] == "'" + dt.Rows[t]["班级"].ToString() + "'")
                    {
                        sz[i] = dt.Rows[t]["任课教师"].ToString();
                        break;
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Same teacher lookup, keyed on CurrentSubject.
        /// </summary>
        string[] tjrkjs(int cjbxh)
        {

            string[] sz = new string[ClassNames.Length];
            Bririnor.BLL.Tbrkjs cj = new Tbrkjs();

            string sql0 = "";
            string km0 = "";

            sql0 = "";

            km0 = CurrentSubject;
            // The total column maps to "班主任", so a 任课教师 column under 总分 shows the class teacher.
            if (km0 == "总分")
            {
                km0 = "班主任";
            }

            if (cjbxh == 1)
            {
                sql0 = " 届别='" + GradeYear + "' and 科目='" + km0 + "' and 学期='" + Term + "'";
            }
            else
            {
                sql0 = " 届别='" + GradeYear + "' and 科目='" + km0 + "' and 学期='" + Term2 + "'";
            }


            System.Data.DataSet ds = cj.GetList(sql0);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if (ClassNames[i] != "" && ClassNames[i] == "'" + dt.Rows[t]["班级"].ToString() + "'")
                    {
                        sz[i] = dt.Rows[t]["任课教师"].ToString();
                        break;
                    }
                }
            }

            return sz;
        }
        /// <summary>
        /// Returns the text before the first "(". Split always yields at least one element, so a
        /// name without "(" comes back whole.
        /// </summary>
        string gettjxmmc(string tjxm)
        {
            string tjxmmc = "";
            string[] sz = tjxm.Split('(');
            if (sz.Length > 0)
            {
                tjxmmc = sz[0];
            }
            return tjxmmc;
        }
        /// <summary>
        /// Reads the score-table index from the first character after the first "(": "1" gives 1
        /// and any other character gives 2. A name without "(" gives 1. E.g. "及格率(2)" gives 2.
        /// </summary>
        int gettjcjxh(string tjxm)
        {
            string[] sz = tjxm.Split('(');
            if (sz.Length == 0 || sz.Length == 1) { return 1; }
            if (sz[1].Substring(0, 1) == "1") { return 1; } else { return 2; }
        }
        /// <summary>
        /// Rounds to DecimalPlaces with Math.Round's default midpoint rule, to the nearest even
        /// digit: 0.125 at 2 places gives 0.12.
        /// </summary>
        double returngsh(double i)
        {

            return Math.Round(i, DecimalPlaces);

        }
        /// <summary>
        /// Formats a ratio. PercentMode 0 keeps the fraction; any other value multiplies by 100
        /// first. 0.3456 at 2 places gives 0.35 or 34.56.
        /// </summary>
        double returngshbl(double i)
        {
            if (PercentMode == 0)
            {
                return Math.Round(i, DecimalPlaces);

            }
            else
            {
                return Math.Round(i * 100, DecimalPlaces);
            }
        }

        /// <summary>
        /// Turns a count array into rates against per-entry denominators: expected counts (tjykrs)
        /// with AverageMode 0, and examined counts (tjskrs) otherwise. E.g. 12 of 40 gives 0.3, or
        /// 30 when PercentMode is non-zero.
        /// </summary>
        string[] returnbl(string[] tjrs, int cjbxh)
        {
            string[] sz = new string[ClassNames.Length];


            string[] jbrs;
            decimal sl = new decimal(0);
            int jbr = 0;
            if (AverageMode == 0)
            {
                jbrs = tjykrs(cjbxh);
            }
            else
            {
                jbrs = tjskrs(cjbxh);
            }


            for (int i = 0; i < sz.Length; i++)
            {

                // Null counts are replaced with "0" in the caller's own array. An entry whose
                // denominator is null stays null in the result.
                if (tjrs[i] == null) { tjrs[i] = "0"; }
                if (jbrs[i] != null)
                {
                    // A zero denominator leaves the rate at 0. The division is done in decimal and
                    // then rounded with decimal Math.Round.
                    jbr = Convert.ToInt32(jbrs[i]);
                    sl = new decimal(0);
                    if (jbr > 0)
                    {
                        sl = Convert.ToDecimal(tjrs[i]) / jbr;
                    }

                    if (PercentMode == 0)
                    {
                        sz[i] = Math.Round(sl, DecimalPlaces).ToString();
                    }
                    else
                    {
                        sz[i] = Math.Round(sl * 100, DecimalPlaces).ToString();
                    }

                }

            }
            return sz;
        }

        /// <summary>
        /// 获取班级人数
        /// </summary>
        /// <param name="bj"></param>
        /// <returns></returns>
        string getbjrs(string bj)
        {
            // Counts student records in tbxj through DbHelperSQL, a different connection from the
            // OleDb score tables. It counts rows for GradeYear with 毕业=0 and 在籍<=2, optionally
            // limited to a comma-joined list of quoted classes. A null result becomes "0".
            string sql = "select count(*) from tbxj";
            sql = sql + " where 毕业=0 and 在籍<=2 and 届别='" + GradeYear + "'";
            if (bj != "")
            {
                sql = sql + " and 班级 in(" + bj + ")";
            }
            object obj = DbHelperSQL.GetSingle(sql);
            if (obj == null)
            {
                return "0";
            }
            else
            {
                return Convert.ToString(obj);
            }
        }
        string getykrs(int cjbxh, string bj)
        {
            // Expected count for a class list or the whole table: every row with fx=0, whether or
            // not the subject has a score.
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select count(*) from " + tjbm;
            sql += " where fx=0 ";
            if (bj != "")
            {
                sql = sql + " and 班级 in(" + bj + ")";
            }
            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null)
            {
                return "0";
            }
            else
            {
                return Convert.ToString(obj);
            }

        }
        string getykrs2(int cjbxh, string bj)
        {
            // Counts tbcj rows under the chosen ScoreParentId through DbHelperSQL. Unlike getykrs,
            // it applies no fx filter.
            string sql = "select count(*) from tbcj";

            if (cjbxh == 1)
            {
                sql = sql + " where 父id=" + this.ScoreParentId;
            }
            else
            {
                sql = sql + " where 父id=" + this.ScoreParentId2;
            }
            if (bj != "")
            {
                sql = sql + " and 班级 in(" + bj + ")";
            }
            object obj = DbHelperSQL.GetSingle(sql);
            if (obj == null)
            {
                return "0";
            }
            else
            {
                return Convert.ToString(obj);
            }

        }

        /// <summary>
        /// Reads the target column 目标数一, 目标数二 or 目标数三 from the grade's Tbbj rows for Term. Each
        /// single class gets its own value, and the whole-grade entry gets the sum over the matched
        /// classes. Comma-joined entries stay null.
        /// </summary>
        string[] tjbjmbs(int mbcs)
        {

            string tjkm12 = "";
            if (mbcs == 1)
            {
                tjkm12 = "目标数一";
            }
            if (mbcs == 2)
            {
                tjkm12 = "目标数二";
            }
            if (mbcs == 3)
            {
                tjkm12 = "目标数三";
            }
            string[] sz = new string[ClassNames.Length];
            Bririnor.BLL.Tbjb jb = new Tbjb();
            // The grade id comes from GradeYear alone, so table-2 items read the same class
            // records as table-1 items.
            string jbid = jb.Getjbid(GradeYear);

            Bririnor.BLL.Tbbj cj = new Tbbj();
            System.Data.DataSet ds = cj.GetList(" 父id=" + jbid + " and 学期='" + Term + "'");
            System.Data.DataTable dt = ds.Tables[0];
            int tjrs = 0;

            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级名称"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][tjkm12].ToString();
                        if (sz[i] != "")
                        {
                            tjrs += Convert.ToInt32(sz[i]);
                        }
                        break;
                    }
                }
            }
            // Only the first empty entry receives the total; the loop stops there.
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (ClassNames[i] == "")
                {
                    sz[i] = tjrs.ToString();
                    break;
                }
            }

            return sz;
        }

        /// <summary>
        /// Repeats StatParam1 in every entry.
        /// </summary>
        string[] tjysz()
        {
            string[] sz = new string[ClassNames.Length];
            for (int i = 0; i < sz.Length; i++)
            {
                sz[i] = StatParam1;
            }

            return sz;
        }

        /// <summary>
        /// Enrolled count per entry, from one of two sources chosen by ClassCountMode.
        /// </summary>
        string[] tjbjrs()
        {

            string[] sz = new string[ClassNames.Length];



            // Mode 0 counts tbxj student records per class through DbHelperSQL, then fills
            // comma-joined and whole-grade entries with getbjrs.
            if (ClassCountMode == 0)
            {
                string sql = "select 班级,count(*) from tbxj where 届别='" + GradeYear + "' and 毕业=0 and 在籍<=2 group by 班级";
                System.Data.DataSet ds = DbHelperSQL.Query(sql);
                System.Data.DataTable dt = ds.Tables[0];
                for (int t = 0; t < dt.Rows.Count; t++)
                {

                    for (int i = 0; i < ClassNames.Length; i++)
                    {
                        if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                    {
                        // The whole-grade entry counts only the classes listed singly in
                        // ClassNames, joined into one IN list, not every class of the grade. If
                        // there are none, ss1 stays empty and getbjrs counts all of GradeYear.
                        if (ClassNames[i] == "")
                        {
                            string ss1 = "";
                            for (int z = 0; z < ClassNames.Length; z++)
                            {
                                if (ClassNames[z] != "" && ClassNames[z].IndexOf(",") < 0)
                                {
                                    if (ss1 == "")
                                    {
                                        ss1 = ClassNames[z];

                                    }
                                    else
                                    {
                                        ss1 = ss1 + "," + ClassNames[z];
                                    }

                                }

                            }
                            sz[i] = getbjrs(ss1);
                        }
                        else
                        {
                            sz[i] = getbjrs(ClassNames[i]);
                        }
                    }
                }
            }
            else
            {

                // In the class-record mode, comma-joined entries stay null. Only the first empty
                // entry receives the sum of the matched classes' 班级人数.
                Bririnor.BLL.Tbjb jb = new Tbjb();
                string jbid = jb.Getjbid(GradeYear);

                Bririnor.BLL.Tbbj cj = new Tbbj();
                System.Data.DataSet ds = cj.GetList(" 父id=" + jbid + " and 学期='" + Term + "'");
                System.Data.DataTable dt = ds.Tables[0];
                int tjrs = 0;

                for (int t = 0; t < dt.Rows.Count; t++)
                {

                    for (int i = 0; i < ClassNames.Length; i++)
                    {
                        if ("'" + dt.Rows[t]["班级名称"].ToString() + "'" == ClassNames[i])
                        {
                            sz[i] = dt.Rows[t]["班级人数"].ToString();
                            if (sz[i] != "")
                            {
                                tjrs += Convert.ToInt32(sz[i]);
                            }
                            break;


                        }
                    }
                }
                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if (ClassNames[i] == "")
                    {
                        sz[i] = tjrs.ToString();
                        break;

                    }
                }

            }
            return sz;
        }

        /// <summary>
        /// Expected count per entry: COUNT(*) over rows with fx=0, so rows without a score in the
        /// subject are included.
        /// </summary>
        string[] tjykrs(int cjbxh)
        {
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from " + tjbm + " where fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;

                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                // Comma-joined and whole-grade entries get their own count through getykrs. A
                // single class with no grouped row stays null.
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sz[i] = getykrs(cjbxh, ClassNames[i]);
                }

            }

            return sz;

        }

        string[] tjdjfb(int cjbxh)
        {
            // Counts rows whose grade column, named CurrentSubject followed by "等级", equals
            // StatParam1 as a quoted string. Subject 数学 with StatParam1 "A" matches 数学等级='A'.
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from " + tjbm + " where fx=0 and " + CurrentSubject +
               "等级='" + StatParam1 + "'  group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;

                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sz[i] = getykrs(cjbxh, ClassNames[i]);
                    sql = "select count(*) from " + tjbm + " where " + CurrentSubject + "等级='" + StatParam1 + "'";
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";
                    }
                    else
                    {
                        sql = sql + " and fx=0  and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;

        }
        string[] tjykrs2(int cjbxh)
        {
            // Variant of tjykrs that reads tbcj through DbHelperSQL, grouped by 班级 under the
            // chosen ScoreParentId, with no fx filter.
            string[] sz = new string[ClassNames.Length];

            string sql = "";
            if (cjbxh == 2)
            {
                sql = "select 班级,count(*) from tbcj where 父id=" + this.ScoreParentId2 + " group by 班级";
            }
            else
            {
                sql = "select 班级,count(*) from tbcj where 父id=" + this.ScoreParentId + " group by 班级";
            }

            System.Data.DataSet ds = DbHelperSQL.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;

                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sz[i] = getykrs2(cjbxh, ClassNames[i]);
                }

            }

            return sz;

        }
        /// <summary>
        /// Examined count: COUNT of the subject column skips null scores, so absent rows drop out
        /// here while getykrs still counts them.
        /// </summary>
        string getskrs(int cjbxh, string bj)
        {

            string tjbm = gettjcjbm(cjbxh);
            string sql = "select count(" + CurrentSubject + ") from " + tjbm;
            sql += " where fx=0 ";
            if (bj != "")
            {
                sql = sql + " and 班级 in(" + bj + ")";
            }
            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null)
            {
                return "0";
            }
            else
            {
                return Convert.ToString(obj);
            }

        }
        string getskrs2(int cjbxh, string bj)
        {
            // tbcj form of getskrs, read through DbHelperSQL under the chosen ScoreParentId and
            // without an fx filter.
            string sql = "select count(" + CurrentSubject + ") from tbcj";

            if (cjbxh == 1)
            {
                sql = sql + " where 父id=" + this.ScoreParentId;
            }
            else
            {
                sql = sql + " where 父id=" + this.ScoreParentId2;
            }
            if (bj != "")
            {
                sql = sql + " and 班级 in(" + bj + ")";
            }
            object obj = DbHelperSQL.GetSingle(sql);
            if (obj == null)
            {
                return "0";
            }
            else
            {
                return Convert.ToString(obj);
            }

        }
        string[] tjskrs2(int cjbxh)
        {
            // tbcj form of tjskrs: non-null scores per class under the chosen ScoreParentId.
            string[] sz = new string[ClassNames.Length];
            string sssm = "";
            if (cjbxh == 2)
            {
                sssm = "select 班级,count(" + CurrentSubject + ") from tbcj where 父id=" + this.ScoreParentId2 + "  group by 班级";
            }
            else
            {
                sssm = "select 班级,count(" + CurrentSubject + ") from tbcj where 父id=" + this.ScoreParentId + "  group by 班级";
            }
            System.Data.DataSet ds = DbHelperSQL.Query(sssm);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;

                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sz[i] = getskrs2(cjbxh, ClassNames[i]);
                }

            }

            return sz;

        }
        string[] tjskrs(int cjbxh)
        {
            // Examined count per class, then for comma-joined and whole-grade entries through
            // getskrs.
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(" + CurrentSubject + ") from " + tjbm + " where fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;

                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sz[i] = getskrs(cjbxh, ClassNames[i]);

                }
            }

            return sz;

        }
        string[] tjmf(int cjbxh)
        {

            // Looks up the full score by the chosen table's grade and repeats it in every entry;
            // "" when Tbkm has no row.
            string tjmfz = "";

            if (cjbxh == 2) { tjmfz = getmf(this.GradeCode2, this.CurrentSubject); }
            else
            {
                tjmfz = getmf(this.GradeCode, this.CurrentSubject);

            }
            string[] sz = new string[ClassNames.Length];
            for (int t = 0; t < sz.Length; t++)
            {
                sz[t] = tjmfz;

            }

            return sz;
        }
        string[] tjsum(int cjbxh)
        {

            // Sums the subject per entry. Combined entries get their own query, a null result
            // becomes "0", and values are not rounded.
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,sum(" + CurrentSubject + ") from " + tjbm;
            sql += " where fx=0 group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (ClassNames[i] == "")
                    {
                        sql = "select sum(" + CurrentSubject + ") from " + tjbm + " where fx=0";
                    }
                    else
                    {
                        sql = "select sum(" + CurrentSubject + ") from " + tjbm + " where fx=0 and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }

        string getljpjf(int cjbxh)
        {
            // Whole-table average of the subject over rows with fx=0. With AverageMode 0 the sum
            // is divided by COUNT(*), so missing scores weigh as zero: scores of 80, 90 and one
            // null give 170 / 3 = 56.67. Otherwise AVG skips the null and gives 85.
            string tjbm = gettjcjbm(cjbxh);

            string sql = "";
            if (AverageMode == 0)
            {
                sql = "select sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

            }
            else
            {
                sql = "select avg(" + CurrentSubject + ") from " + tjbm;
            }

            sql += " where fx=0 ";

            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null)
            {
                return "0";
            }
            else
            {
                return Math.Round(Convert.ToDouble(obj), DecimalPlaces).ToString();
            }
        }
        string getljqfspjf(int cjbxh)
        {
            // Same average as getljpjf, restricted to scores at or above StatParam1, which must
            // therefore hold a score.
            string tjbm = gettjcjbm(cjbxh);

            string sql = "";
            if (AverageMode == 0)
            {
                sql = "select sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

            }
            else
            {
                sql = "select avg(" + CurrentSubject + ") from " + tjbm;
            }
            sql += " where fx=0 and " + CurrentSubject + ">=" + StatParam1;
            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null)
            {
                return "0";
            }
            else
            {
                return Math.Round(Convert.ToDouble(obj), DecimalPlaces).ToString();
            }
        }
        /// <summary>
        /// Per-entry average using the same AverageMode rule as getljpjf, rounded to DecimalPlaces.
        /// </summary>
        string[] tjpjf(int cjbxh)
        {
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            if (AverageMode == 0)
            {
                sql = "select 班级,sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

            }
            else
            {
                sql = "select 班级,avg(" + CurrentSubject + ") from " + tjbm;
            }

            sql += " where fx=0 group by 班级";
            string[] sz = new string[ClassNames.Length];
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];

            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            sz[i] = Math.Round(Convert.ToDouble(dt.Rows[t][1].ToString()), DecimalPlaces).ToString();
                            break;
                        }
                    }
                }
            }
            // The second pass fills every entry still null with one query each, including single
            // classes that had no grouped row or only blank results. The empty entry adds no class
            // filter.
            for (int t = 0; t < sz.Length; t++)
            {
                if (sz[t] == null)
                {
                    if (AverageMode == 0)
                    {
                        sql = "select sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

                    }
                    else
                    {
                        sql = "select avg(" + CurrentSubject + ") from " + tjbm;
                    }

                    sql += " where fx=0 ";
                    if (ClassNames[t] == "")
                    {
                        sql = sql ?? "";

                    }
                    else
                    {
                        sql = sql + " and 班级 in(" + ClassNames[t] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[t] = "0";
                    }
                    else
                    {
                        sz[t] = Math.Round(Convert.ToDouble(obj), DecimalPlaces).ToString();
                    }
                }
            }

            return sz;

        }
        string[] tjpjf2(int cjbxh)
        {
            // Computes the same values as tjpjf for the 平均分2 category.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            if (AverageMode == 0)
            {
                sql = "select 班级,sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

            }
            else
            {
                sql = "select 班级,avg(" + CurrentSubject + ") from " + tjbm;
            }

            sql += " where fx=0 group by 班级";
            string[] sz = new string[ClassNames.Length];
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];

            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            sz[i] = Math.Round(Convert.ToDouble(dt.Rows[t][1].ToString()), DecimalPlaces).ToString();
                            break;
                        }
                    }
                }
            }
            for (int t = 0; t < sz.Length; t++)
            {
                if (sz[t] == null)
                {
                    if (AverageMode == 0)
                    {
                        sql = "select sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

                    }
                    else
                    {
                        sql = "select avg(" + CurrentSubject + ") from " + tjbm;
                    }

                    sql += " where fx=0 ";
                    if (ClassNames[t] == "")
                    {
                        sql = sql ?? "";

                    }
                    else
                    {
                        sql = sql + " and 班级 in(" + ClassNames[t] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[t] = "0";
                    }
                    else
                    {
                        sz[t] = Math.Round(Convert.ToDouble(obj), DecimalPlaces).ToString();
                    }
                }
            }

            return sz;

        }
        string[] tjljpjf(int cjbxh)
        {

            // Repeats the grade average in every entry.
            double pjs = Convert.ToDouble(getljpjf(cjbxh));
            string[] sz = new string[ClassNames.Length];
            for (int t = 0; t < sz.Length; t++)
            {
                sz[t] = Math.Round(pjs, DecimalPlaces).ToString();

            }

            return sz;
        }

        string[] tjxdpjf(int cjbxh)
        {
            // Relative average: each entry's average minus the grade average, e.g. 78.5 − 75 =
            // 3.5. Entries missing from the grouped query are recomputed as in tjpjf.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);

            // The grade average is already rounded by getljpjf before it is subtracted.
            double pjs = Convert.ToDouble(getljpjf(cjbxh));
            if (AverageMode == 0)
            {
                sql = "select 班级,sum(" + CurrentSubject + ")/ count(*) from " + tjbm;


            }
            else
            {
                sql = "select 班级,avg(" + CurrentSubject + ") from " + tjbm;
            }
            sql += " where fx=0 group by 班级";

            string[] sz = new string[ClassNames.Length];
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];

            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            sz[i] = Math.Round(Convert.ToDouble(dt.Rows[t][1].ToString()) - pjs, DecimalPlaces).ToString();
                            break;
                        }
                    }
                }
            }
            for (int t = 0; t < sz.Length; t++)
            {
                if (sz[t] == null)
                {
                    if (AverageMode == 0)
                    {
                        sql = "select sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

                    }
                    else
                    {
                        sql = "select avg(" + CurrentSubject + ") from " + tjbm;
                    }

                    sql += " where fx=0 ";
                    if (ClassNames[t] == "")
                    {
                        sql = sql ?? "";

                    }
                    else
                    {
                        sql = sql + " and 班级 in(" + ClassNames[t] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[t] = "0";
                    }
                    else
                    {
                        sz[t] = Math.Round(Convert.ToDouble(obj) - pjs, DecimalPlaces).ToString();
                    }
                }
            }

            return sz;

        }
        string[] tjpjfysrs(int cjbxh)
        {
            // Counts rows at or above the grade average computed under the current AverageMode.
            // When the average query returns null, the threshold is 0.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            double zf = 0;
            if (AverageMode == 0)
            {
                sql = "select sum(" + CurrentSubject + ")/ count(*) from " + tjbm;

            }
            else
            {
                sql = "select avg(" + CurrentSubject + ") from " + tjbm;
            }
            sql += " where fx=0";
            zf = 0;
            object xz = DbHelperOleDb.GetSingle(sql);
            if (xz != null)
            {
                zf = Convert.ToDouble(xz);

            }
            // The unrounded average is spliced as text, so the comparison uses its full precision.
            sql = "select 班级,count(*) from " + tjbm + " where fx=0 and " + CurrentSubject + ">=" + zf.ToString() + " group by 班级";
            string[] sz = new string[ClassNames.Length];
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];

            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        if (dt.Rows[t][1].ToString() != "")
                        {
                            sz[i] = dt.Rows[t][1].ToString();
                            break;
                        }
                    }
                }
            }
            for (int t = 0; t < sz.Length; t++)
            {
                if (sz[t] == null)
                {
                    sql = "select count(*) from " + tjbm;

                    if (ClassNames[t] == "")
                    {
                        sql = sql + " where fx=0 and " + CurrentSubject + ">=" + zf.ToString();
                    }
                    else
                    {
                        sql = sql + " where fx=0 and  班级 in(" + ClassNames[t] + ") and " + CurrentSubject + ">=" + zf.ToString();
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj != null)
                    {
                        sz[t] = obj.ToString();
                    }
                }
            }

            return sz;

        }
        string[] tjpjfysrsbl(int cjbxh)
        {
            // Rate form of tjpjfysrs through returnbl.
            return returnbl(tjpjfysrs(cjbxh), cjbxh);
        }
        string[] tjbz(int cjbxh)
        {

            // B value: each entry's average divided by the grade average, e.g. 78 / 75 gives 1.04.
            // A zero grade average gives "0" everywhere.
            string[] sz = new string[ClassNames.Length];
            string[] pjs = tjpjf(cjbxh);
            double tjzpj = Convert.ToDouble(getljpjf(cjbxh));
            for (int t = 0; t < ClassNames.Length; t++)
            {
                if (tjzpj == 0)
                {
                    sz[t] = "0";
                }
                else
                {
                    double a1 = Convert.ToDouble(pjs[t]) / tjzpj;
                    sz[t] = Math.Round(Convert.ToDouble(a1), DecimalPlaces).ToString();

                }
            }

            return sz;

        }
        string[] tjmax(int cjbxh)
        {

            // Highest score per entry. Single-class values are not rounded; combined and
            // whole-grade values are.
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,max(" + CurrentSubject + ") from " + tjbm;
            sql += " where fx=0 group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (ClassNames[i] != "")
                    {
                        sql = "select max(" + CurrentSubject + ") from " + tjbm + " where fx=0 and 班级 in(" + ClassNames[i] + ")";

                    }
                    else
                    {

                        sql = "select max(" + CurrentSubject + ") from " + tjbm + " where fx=0";

                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                        sz[i] = Math.Round(Convert.ToDouble(sz[i]), DecimalPlaces).ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjbzc(int cjbxh)
        {

            // Standard deviation per entry. AverageMode 0 uses STDEVP (population) and any other
            // value uses STDEV (sample): scores of 70 and 90 give 10 and about 14.14.
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";
            if (AverageMode == 0)
            {
                sql = "select 班级,stdevp(" + CurrentSubject + ") from " + tjbm;

            }
            else
            {
                sql = "select 班级,stdev(" + CurrentSubject + ") from " + tjbm;
            }
            sql += " where fx=0 group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = Math.Round(Convert.ToDouble(dt.Rows[t][1].ToString()), DecimalPlaces).ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (AverageMode == 0)
                    {
                        sql = "select stdevp(" + CurrentSubject + ") from " + tjbm;

                    }
                    else
                    {
                        sql = "select stdev(" + CurrentSubject + ") from " + tjbm;
                    }

                    if (ClassNames[i] == "")
                    {
                        sql = sql + " where fx=0";
                    }
                    else
                    {
                        sql = sql + " where fx=0 and 班级 in(" + ClassNames[i] + ")";
                    }

                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = Math.Round(Convert.ToDouble(obj.ToString()), DecimalPlaces).ToString();
                    }
                }
            }

            return sz;

        }
        private string Getljmax(int cjbxh)
        {
            // Highest subject score over all rows with fx=0, unrounded; "0" when the query returns
            // null.
            string tjbm = gettjcjbm(cjbxh);

            string sql2 = "";
            sql2 = "select max(" + CurrentSubject + ") from " + tjbm;

            sql2 += " where fx=0";
            object obj = DbHelperOleDb.GetSingle(sql2);
            if (obj == null) { return "0"; }
            return obj.ToString();
        }

        string[] tjmin(int cjbxh)
        {

            // Lowest score per entry. Combined and whole-grade values come from their own query
            // and are not rounded.
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,min(" + CurrentSubject + ") from " + tjbm;
            sql += " where fx=0 group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (ClassNames[i] == "")
                    {
                        sql = "select min(" + CurrentSubject + ") from " + tjbm + " where fx=0 ";
                    }
                    else
                    {
                        sql = "select min(" + CurrentSubject + ") from " + tjbm + " where fx=0 and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;

        }
        private string getljqxmfs(int cjbxh)
        {

            // Turns a rank N in StatParam1 into the score of the N-th best row of the whole table,
            // not of one class. E.g. top scores of 148, 145 and 145 with N = 3 give 145.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            double a;
            // A StatParam1 of "" or "0" gives "0" without running a query.
            if (StatParam1 == "" || StatParam1 == "0")
            {
                return "0";
            }
            if (AverageMode == 0)
            {


                // The lowest value among the top N in descending order is the N-th best score.
                sql = "select min(" + CurrentSubject + ") from (select top " + StatParam1 + " " + CurrentSubject +
                " from " + tjbm + " where fx=0 order by " + CurrentSubject + " desc) as a";

            }
            else
            {
                // With AverageMode non-zero, only scores >= 0 are ranked.
                sql = "select min(" + CurrentSubject + ") from (select top " + StatParam1 + " " + CurrentSubject +
                " from " + tjbm + " where fx=0 and " + CurrentSubject + ">=0 order by " + CurrentSubject + " desc) as a";
            }
            a = 0;

            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj != null)
            {
                a = Convert.ToDouble(obj);
            }

            return a.ToString();
        }

        private string getljhxmfs(int cjbxh)
        {

            // Mirror of getljqxmfs for the bottom: the highest score among the N lowest. Lowest
            // scores of 20, 31 and 40 with N = 2 give 31.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            double a;

            if (StatParam1 == "" || StatParam1 == "0")
            {
                return "0";
            }
            if (AverageMode == 0)
            {


                // The ascending TOP N picks the N lowest rows, and MAX over them is the cut score.
                sql = "select max(" + CurrentSubject + ") from (select top " + StatParam1 + " " + CurrentSubject +
                ",班级 from " + tjbm + " where fx=0 order by " + CurrentSubject + " asc)";
            }
            else
            {
                sql = "select max(" + CurrentSubject + ") from (select top " + StatParam1 + " " + CurrentSubject +
                ",班级 from " + tjbm + " where fx=0 and " + CurrentSubject + ">=0 order by " + CurrentSubject + " asc)";
            }

            a = 0;

            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj != null)
            {
                a = Convert.ToDouble(obj);
            }
            return a.ToString();
        }

        string[] tjqxm(int cjbxh)
        {
            // Counts rows at or above the rank-N cut score, so a tie at the cut can make the count
            // larger than N.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            // The cut is computed once over the whole table, and then every class counts against
            // it.
            double qzf = Convert.ToDouble(getljqxmfs(cjbxh));

            string[] sz = new string[ClassNames.Length];

            sql = "select 班级,count(*) from " + tjbm;

            sql = sql + " where fx=0 and " + CurrentSubject + ">=" + qzf + " group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm;
                    if (ClassNames[i] == "")
                    {
                        sql = sql + " where fx=0 and " + CurrentSubject + ">=" + qzf.ToString();
                    }
                    else
                    {
                        sql = sql + " where fx=0 and " + CurrentSubject + ">=" + qzf.ToString() + " and 班级 in(" + ClassNames[i] + ")";

                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjqxmbl(int cjbxh)
        {
            // Rate of the rank count through returnbl.
            return returnbl(tjqxm(cjbxh), cjbxh);
        }

        string[] tjqblpjf(int cjbxh)
        {
            // StatParam1 goes from a percentage to a head count, and tjqxmpjf then averages the
            // scores at or above that rank's cut.
            int rs = getqblrs(cjbxh);
            StatParam1 = rs.ToString();
            return tjqxmpjf(cjbxh);
        }
        string[] tjqxmpjf(int cjbxh)
        {
            // Per-entry average of the rows at or above the grade's rank-StatParam1 cut score.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            string tjxm = getljqxmfs(cjbxh);
            string[] sz = new string[ClassNames.Length];
            // AVG is used whatever AverageMode is, and only scores at or above the cut take part.
            sql = "select 班级,avg(" + CurrentSubject + ") from " + tjbm;
            sql = sql + " where " + CurrentSubject + ">=" + tjxm + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {
                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        sz[i] = Math.Round(Convert.ToDouble(sz[i]), DecimalPlaces).ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (ClassNames[i] == "")
                    {
                        sql = "select avg(" + CurrentSubject + ") from " + tjbm + " where " + CurrentSubject + ">=" + tjxm + " and fx=0 ";
                    }
                    else
                    {
                        sql = "select avg(" + CurrentSubject + ") from " + tjbm + " where " + CurrentSubject + ">=" + tjxm + " and fx=0 and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                        sz[i] = Math.Round(Convert.ToDouble(sz[i]), DecimalPlaces).ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjljzgfxfblrs(int cjbxh)
        {

            // StatParam1 goes from a percentage to a score threshold, grade maximum × (1 − X /
            // 100), and rows at or above it are counted. A maximum of 150 with 10 gives 135.
            // StatParam1 keeps that threshold after the call.
            double mf = Convert.ToDouble(Getljmax(cjbxh));
            if (StatParam1 == "") { StatParam1 = "0"; }
            StatParam1 = (mf * (1 - Convert.ToDouble(StatParam1) / 100)).ToString();

            return tjqfsfb(cjbxh);
        }
        string[] tjljzgfxfblrsbl(int cjbxh)
        {

            return returnbl(tjljzgfxfblrs(cjbxh), cjbxh);
        }

        string[] tjljqxmpjfxfblrs(int cjbxh)
        {
            // StatParam1 goes from a rank to a cut score, and the average of scores at or above it
            // becomes the base. StatParam2 percent is taken off to form the threshold: 140 and 10
            // give 126. An empty StatParam2 becomes "0".
            StatParam1 = getljqxmfs(cjbxh);
            double mf = Convert.ToDouble(getljqfspjf(cjbxh));
            if (StatParam2 == "") { StatParam2 = "0"; }
            StatParam1 = (mf * (1 - Convert.ToDouble(StatParam2) / 100)).ToString();

            return tjqfsfb(cjbxh);
        }
        string[] tjljqxmpjfxfxfblrsbl(int cjbxh)
        {
            return returnbl(tjljqxmpjfxfblrs(cjbxh), cjbxh);
        }
        string[] tjljqxmpjfxfxfrs(int cjbxh)
        {
            // Same base as tjljqxmpjfxfblrs, reduced by StatParam2 points: 140 and 15 give 125.
            StatParam1 = getljqxmfs(cjbxh);
            double mf = Convert.ToDouble(getljqfspjf(cjbxh));
            if (StatParam2 == "") { StatParam2 = "0"; }
            StatParam1 = (mf - Convert.ToDouble(StatParam2)).ToString();

            return tjqfsfb(cjbxh);
        }
        string[] tjljqxmpjfxfxfrsbl(int cjbxh)
        {
            return returnbl(tjljqxmpjfxfxfrs(cjbxh), cjbxh);
        }
        string[] tjhxm(int cjbxh)
        {
            // Counts rows at or below the bottom-rank cut score. A tie at the cut can make the
            // count larger than N.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            double qzf = Convert.ToDouble(getljhxmfs(cjbxh));

            string[] sz = new string[ClassNames.Length];

            sql = "select 班级,count(*) from " + tjbm;

            // With AverageMode non-zero, negative scores are excluded, which matches how
            // getljhxmfs ranks.
            if (AverageMode == 0)
            {
                sql = sql + " where fx=0 and " + CurrentSubject + "<=" + qzf.ToString() + " group by 班级 ";
            }
            else
            {
                sql = sql + " where fx=0 and " + CurrentSubject + "<=" + qzf + " and " + CurrentSubject + ">=0 group by 班级 ";
            }
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm;
                    if (AverageMode == 0)
                    {
                        if (ClassNames[i] == "")
                        {
                            sql = sql + " where fx=0 and " + CurrentSubject + "<="
                                + qzf.ToString();
                        }
                        else
                        {
                            sql = sql + " where fx=0 and " + CurrentSubject + "<="
                            + qzf.ToString() + " and 班级 in(" + ClassNames[i] + ")";
                        }
                    }
                    else
                    {
                        if (ClassNames[i] == "")
                        {
                            sql = sql + " where fx=0 and " + CurrentSubject + "<="
                                + qzf + " and " + CurrentSubject + ">=0";
                        }
                        else
                        {
                            sql = sql + " where fx=0 and " + CurrentSubject + "<="
                            + qzf + " and " + CurrentSubject + ">=0 and 班级 in(" + ClassNames[i] + ")";
                        }
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }

        string[] tjqk(int cjbxh)
        {
            // Absence count: rows with fx=0 whose subject column is null.
            string[] sz = new string[ClassNames.Length];
            string tjbm = gettjcjbm(cjbxh);
            string sql = "select 班级,count(*) from " + tjbm;

            sql = sql + " where fx=0 and " + CurrentSubject + " is null group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (ClassNames[i] == "")
                    {
                        sql = "select count(*) from " + tjbm + " where fx=0 and "
                            + CurrentSubject + " is null";
                    }
                    else
                    {
                        sql = "select count(*) from " + tjbm + " where fx=0 and "
                            + CurrentSubject + " is null and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }

        string[] tjhxmpjf(int cjbxh)
        {

            // Per-entry average of the rows at or below the bottom-rank cut. Single-class values
            // are not rounded here.
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            string tjxm = getljhxmfs(cjbxh);
            string[] sz = new string[ClassNames.Length];
            sql = "select 班级,avg(" + CurrentSubject + ") from " + tjbm;
            sql = sql + " where " + CurrentSubject + "<=" + tjxm + " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {
                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    if (ClassNames[i] == "")
                    {
                        sql = "select avg(" + CurrentSubject + ") from " + tjbm + " where " + CurrentSubject + "<=" + tjxm + " and fx=0 ";
                    }
                    else
                    {
                        sql = "select avg(" + CurrentSubject + ") from " + tjbm + " where " + CurrentSubject + "<=" + tjxm + " and fx=0 and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjhxmbl(int cjbxh)
        {
            return returnbl(tjhxm(cjbxh), cjbxh);
        }


        string[] tjqblfb(int cjbxh)
        {
            // StatParam1 goes from a percentage to a head count, and then rows at or above that
            // rank's cut are counted. The base is every row with fx=0 under AverageMode 0, and
            // only rows with a score otherwise.
            int zrs = 0;
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            if (AverageMode == 0) { sql = "select count(*) from " + tjbm; }
            else { sql = "select count(" + CurrentSubject + ") from " + tjbm; }
            sql = sql + " where fx=0 ";

            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null) { zrs = 0; }

            zrs = Convert.ToInt32(obj);
            int r = 0;
            if (ProportionMode == 0)
            {
                // ProportionMode 0 adds 0.5 and rounds, 1 floors and 2 ceils. 45 rows at 10 give
                // 4.5, so the count is 5, 4 or 5.
                r = Convert.ToInt32(Math.Round(zrs * Convert.ToDouble(StatParam1) / 100 + 0.5, 0));
            }
            if (ProportionMode == 1)
            {
                r = Convert.ToInt32(Math.Floor(zrs * Convert.ToDouble(StatParam1) / 100));
            }
            if (ProportionMode == 2)
            {
                r = Convert.ToInt32(Math.Ceiling(zrs * Convert.ToDouble(StatParam1) / 100));
            }
            StatParam1 = r.ToString();

            return tjqxm(cjbxh);
        }
        string[] tjqblfbbl(int cjbxh)
        {
            return returnbl(tjqblfb(cjbxh), cjbxh);
        }
        string gethblrs(int cjbxh)
        {
            // Same head-count conversion as getqblrs, returned as text. Callers store it in
            // StatParam1.
            int zrs = 0;
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            if (AverageMode == 0) { sql = "select count(*) from " + tjbm; }
            else { sql = "select count(" + CurrentSubject + ") from " + tjbm; }
            sql = sql + " where fx=0 ";

            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null) { zrs = 0; }

            zrs = Convert.ToInt32(obj);
            int r = 0;
            if (ProportionMode == 0)
            {
                r = Convert.ToInt32(Math.Round(zrs * Convert.ToDouble(StatParam1) / 100 + 0.5, 0));
            }
            if (ProportionMode == 1)
            {
                r = Convert.ToInt32(Math.Floor(zrs * Convert.ToDouble(StatParam1) / 100));
            }
            if (ProportionMode == 2)
            {
                r = Convert.ToInt32(Math.Ceiling(zrs * Convert.ToDouble(StatParam1) / 100));
            }
            return r.ToString();
        }


        string[] tjhblfb(int cjbxh)
        {


            // The bottom head count replaces the percentage in StatParam1 before the bottom-rank
            // count.
            StatParam1 = gethblrs(cjbxh);

            return tjhxm(cjbxh);
        }
        string[] tjhblfbbl(int cjbxh)
        {

            return returnbl(tjhblfb(cjbxh), cjbxh);
        }
        string[] tjfszjbl(int cjbxh, bool pd)
        {
            // Rate of the score-range count through returnbl.
            return returnbl(tjfszjrs(cjbxh, pd), cjbxh);
        }
        string[] tjmczjbl(int cjbxh, bool pd)
        {
            return returnbl(tjmczjrs(cjbxh, pd), cjbxh);
        }
        string[] tjmczjrs(int cjbxh, bool pd)
        {
            // Turns a rank range into a score range, then counts between the two scores with
            // tjfszjrs.
            string fs1 = "";
            string fs2 = "";
            fs1 = getljqxmfs(cjbxh);
            // The second rank is moved into StatParam1 because getljqxmfs reads only StatParam1.
            // Ranks 10 and 50 with cuts 120 and 95 become StatParam1 = 120 and StatParam2 = 95,
            // and tjfszjrs orders them itself.
            StatParam1 = StatParam2;
            fs2 = getljqxmfs(cjbxh);

            StatParam1 = fs1;
            StatParam2 = fs2;

            return tjfszjrs(cjbxh, pd);
        }

        string[] tjzdfssfxfxfyfzjrs(int cjbxh)
        {
            // Counts rows with base − StatParam3 <= score <= base + StatParam2, where the base is
            // StatParam1: 100, 5 and 10 give 90 to 105. An empty StatParam2 or StatParam3 leaves
            // that bound at 0.
            double fs1 = Convert.ToDouble(StatParam1);
            double fs2 = 0;
            double fs3 = 0;
            if (StatParam2 != "")
            {
                fs2 = fs1 + Convert.ToDouble(StatParam2);
            }
            if (StatParam3 != "")
            {
                fs3 = fs1 - Convert.ToDouble(StatParam3);
            }
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";
            string[] sz = new string[ClassNames.Length];

            sql = "select 班级,count(*) from " + tjbm + " where " + CurrentSubject + ">=" + fs3.ToString()
                + " and " + CurrentSubject + "<=" + fs2.ToString();
            sql += " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm + " where " + CurrentSubject + ">=" + fs3.ToString()
                + " and " + CurrentSubject + "<=" + fs2.ToString();
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";
                    }
                    else
                    {
                        sql = sql + " and fx=0  and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjzdfsxfxfzjrs(int cjbxh)
        {
            // Counts rows with base − StatParam2 <= score < base, so the upper end is excluded:
            // base 100 with 20 gives 80 <= score < 100. An empty StatParam2 gives a lower bound of
            // 0.
            double fs1 = Convert.ToDouble(StatParam1);
            double fs2 = 0;
            if (StatParam2 != "")
            {
                fs2 = fs1 - Convert.ToDouble(StatParam2);
            }

            // A negative drop would put the second bound above the base, so the two are swapped to
            // keep the smaller one first.
            if (fs1 < fs2)
            {
                double a;
                a = fs1;
                fs1 = fs2;
                fs2 = a;
            }
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";
            string[] sz = new string[ClassNames.Length];

            sql = "select 班级,count(*) from " + tjbm + " where " + CurrentSubject + ">=" + fs2.ToString()
                + " and " + CurrentSubject + "<" + fs1.ToString();
            sql += " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm + " where " + CurrentSubject + ">=" + fs2.ToString()
                + " and " + CurrentSubject + "<" + fs1.ToString();
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";
                    }
                    else
                    {
                        sql = sql + " and fx=0  and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjfszjrs(int cjbxh, bool pd)
        {
            // Counts rows between StatParam1 and StatParam2, taken in either order. Empty values
            // count as 0.
            double fs1 = 0;
            double fs2 = 0;
            if (StatParam1 != "")
            {
                fs1 = Convert.ToDouble(StatParam1);
            }
            if (StatParam2 != "")
            {
                fs2 = Convert.ToDouble(StatParam2);
            }
            // The swap makes the smaller value the lower bound, so 95 and 120 give the same range
            // in either order.
            if (fs1 > fs2)
            {
                double a;
                a = fs1;
                fs1 = fs2;
                fs2 = a;
            }
            // pd true makes the upper bound exclusive, as score segments use it; false includes
            // it.
            string fh = "<=";
            if (pd == true) { fh = "<"; }
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";
            string[] sz = new string[ClassNames.Length];

            sql = "select 班级,count(*) from " + tjbm + " where " + CurrentSubject + ">=" + fs1.ToString()
                + " and " + CurrentSubject + fh + fs2.ToString();
            sql += " and fx=0 group by 班级";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm + " where " + CurrentSubject + ">=" + fs1.ToString()
                + " and " + CurrentSubject + fh + fs2.ToString();
                    if (ClassNames[i] == "")
                    {
                        sql += " and fx=0";
                    }
                    else
                    {
                        sql = sql + " and fx=0  and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjzgfxfxfrs(int cjbxh)
        {

            // The threshold is the grade maximum minus StatParam1 points, e.g. 150 − 20 = 130. It
            // is stored back in StatParam1 before counting.
            double mf = Convert.ToDouble(Getljmax(cjbxh));
            if (StatParam1 == "") { StatParam1 = "0"; }
            StatParam1 = (mf - Convert.ToDouble(StatParam1)).ToString();

            return tjqfsfb(cjbxh);
        }
        string[] tjzgfxfxffbbl(int cjbxh)
        {

            return returnbl(tjzgfxfxfrs(cjbxh), cjbxh);
        }
        /// <summary>
        /// 返回大于或等于的人数
        /// </summary>
        /// <param name="cjbxh"></param>
        /// <returns></returns>
        string[] tjqfsfb(int cjbxh)
        {
            // StatParam1 is spliced as the threshold, so it must already hold a score.
            // Comma-joined and whole-grade entries get their own count, and a single class with no
            // grouped row stays null.
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";

            string[] sz = new string[ClassNames.Length];
            sql = "select 班级,count(*) from " + tjbm;
            sql = sql + " where fx=0 and " + CurrentSubject + ">=" + StatParam1 + " group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm;
                    if (ClassNames[i] == "")
                    {
                        sql = sql + " where fx=0 and " + CurrentSubject + ">=" + StatParam1;
                    }
                    else
                    {
                        sql = sql + " where fx=0 and " + CurrentSubject + ">=" + StatParam1 + " and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjljqfsfbbl(int cjbxh)
        {

            // Grade-wide rate: rows at or above StatParam1 over all rows (AverageMode 0) or over
            // rows with a score. The same value is repeated in every entry, so 30 of 200 gives
            // 0.15 everywhere.
            string tjbm = gettjcjbm(cjbxh);
            string[] sz = new string[ClassNames.Length];
            string sql = "";
            int zrs = 0;
            if (AverageMode == 0)
            {
                sql = "select count(*) from " + tjbm;
            }
            else
            {
                sql = "select count(" + CurrentSubject + ") from " + tjbm;
            }
            sql += " where fx=0";
            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null) { zrs = 0; }
            else
            {
                zrs = Convert.ToInt32(obj.ToString());
            }

            sql = "select count(*) from " + tjbm;
            sql = sql + " where fx=0 and " + CurrentSubject + ">=" + StatParam1;
            obj = DbHelperOleDb.GetSingle(sql);
            int r = 0;
            if (obj == null) { r = 0; }
            else
            {
                r = Convert.ToInt32(obj.ToString());
            }
            // A zero base gives "" rather than a number. ClassNames must have at least one entry,
            // since sz[0] is assigned directly.
            if (zrs == 0)
            {
                sz[0] = "";

            }
            else
            {
                sz[0] = returngshbl(((double)r / zrs)).ToString();
            }
            // Every later entry copies the first, so no entry is computed per class.
            for (int t = 1; t < ClassNames.Length; t++)
            {
                sz[t] = sz[0];

            }


            return sz;
        }

        string[] tjdfsfb(int cjbxh)
        {
            // Counts rows whose score equals StatParam1 exactly.
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";

            string[] sz = new string[ClassNames.Length];
            sql = "select 班级,count(*) from " + tjbm;
            sql = sql + " where fx=0 and " + CurrentSubject + "=" + StatParam1 + " group by 班级 ";
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from  " + tjbm;
                    if (ClassNames[i] == "")
                    {
                        sql = sql + " where fx=0 and " + CurrentSubject + "=" + StatParam1;
                    }
                    else
                    {
                        sql = sql + " where fx=0 and " + CurrentSubject + "=" + StatParam1 + " and 班级 in(" + ClassNames[i] + ")";
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjhfsfb(int cjbxh)
        {
            // Counts rows at or below StatParam1.
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";

            string[] sz = new string[ClassNames.Length];
            sql = "select 班级,count(*) from " + tjbm;
            // With AverageMode 0, rows with no score also count as low. This matches that mode's
            // rule of treating missing scores as zero in averages.
            if (AverageMode == 0)
            {
                sql = sql + " where fx=0 and (" + CurrentSubject + "<=" + StatParam1 + " or " + CurrentSubject + " is null) group by 班级 ";
            }
            else
            {
                sql = sql + " where fx=0 and " + CurrentSubject + "<=" + StatParam1 + " group by 班级 ";
            }


            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }
            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm;
                    if (AverageMode == 0)
                    {
                        if (ClassNames[i] == "")
                        {
                            sql = sql + " where fx=0  and (" + CurrentSubject + "<=" + StatParam1 + " or " + CurrentSubject + " is null) ";
                        }
                        else
                        {
                            sql = sql + " where fx=0  and (" + CurrentSubject + "<=" + StatParam1 + " or " + CurrentSubject + " is null) and 班级 in(" + ClassNames[i] + ")";
                        }
                    }
                    else
                    {
                        if (ClassNames[i] == "")
                        {
                            sql = sql + " where fx=0 and " + CurrentSubject + "<=" + StatParam1;
                        }
                        else
                        {
                            sql = sql + " where fx=0 and " + CurrentSubject + "<=" + StatParam1 + " and 班级 in(" + ClassNames[i] + ")";
                        }
                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            return sz;
        }
        string[] tjhfsfbbl(int cjbxh)
        {

            // Rate of the low-score count through returnbl.
            return returnbl(tjhfsfb(cjbxh), cjbxh);
        }
        string[] tjqfsfbbl(int cjbxh)
        {

            return returnbl(tjqfsfb(cjbxh), cjbxh);

        }
        string[] tjdfsfbbl(int cjbxh)
        {


            return returnbl(tjdfsfb(cjbxh), cjbxh);

        }
        int getqblrs(int cjbxh)
        {
            // Turns the percentage in StatParam1 into a head count of the rows with fx=0 (all of
            // them under AverageMode 0, only those with a score otherwise), using ProportionMode;
            // tjqblfb carries a worked example. Callers usually store the result back in
            // StatParam1 for the rank helpers.
            int zrs = 0;
            string sql = "";
            string tjbm = gettjcjbm(cjbxh);
            if (AverageMode == 0) { sql = "select count(*) from " + tjbm; }
            else { sql = "select count(" + CurrentSubject + ") from " + tjbm; }
            sql = sql + " where fx=0 ";

            object obj = DbHelperOleDb.GetSingle(sql);
            if (obj == null) { zrs = 0; }

            zrs = Convert.ToInt32(obj);
            int r = 0;
            if (ProportionMode == 0)
            {
                r = Convert.ToInt32(Math.Round(zrs * Convert.ToDouble(StatParam1) / 100 + 0.5, 0));
            }
            if (ProportionMode == 1)
            {
                r = Convert.ToInt32(Math.Floor(zrs * Convert.ToDouble(StatParam1) / 100));
            }
            if (ProportionMode == 2)
            {
                r = Convert.ToInt32(Math.Ceiling(zrs * Convert.ToDouble(StatParam1) / 100));
            }
            return r;
        }
        string[] tjljqblpjf(int cjbxh)
        {

            // The percentage becomes a head count, and tjqxmpjf averages the scores at or above
            // that rank's cut.
            StatParam1 = getqblrs(cjbxh).ToString();

            return tjqxmpjf(cjbxh);
        }
        string[] tjljqblpjfxfxfrs(int cjbxh)
        {

            // The head count becomes StatParam1. tjljqxmpjfxfxfrs then turns it into a cut score,
            // averages the scores above the cut and subtracts StatParam2.
            StatParam1 = getqblrs(cjbxh).ToString();

            return tjljqxmpjfxfxfrs(cjbxh);
        }
        string[] tjljqblpjfxfblrsbl(int cjbxh)
        {

            // Same conversion, followed by the rate form through returnbl.
            StatParam1 = getqblrs(cjbxh).ToString();

            return tjljqxmpjfxfxfrsbl(cjbxh);
        }
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataSet GetList(string strwhere, string tbname, string pxzd1, string pxfs1, string pxzd2, string pxfs2)
        {
            // Builds SELECT * from tbname with an optional WHERE text and up to two ORDER BY keys.
            // "升序" gives ascending order and any other value descending. The second key is used
            // only when there is a first key.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from " + tbname);
            string strdx = " desc";
            if (strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            if (pxzd1 != "")
            {
                if (pxfs1 == "升序")
                {
                    strdx = " asc ";
                }
                else
                {
                    strdx = " desc";
                }
                strSql.Append(" order by " + pxzd1 + " " + strdx + "");
                if (pxzd2 != "")
                {
                    if (pxfs2 == "升序")
                    {
                        strdx = " asc ";
                    }
                    else
                    {
                        strdx = " desc";
                    }
                    strSql.Append(" , " + pxzd2 + " " + strdx + "");
                }

            }

            return DbHelperOleDb.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取记录列表
        /// </summary>
        public DataSet GetList(string strtop, string pxfs, string km, string strwhere, string tbname, string pxzd1, string pxfs1, string pxzd2, string pxfs2)
        {
            // Takes the first strtop rows ordered by km, with pxfs appended or descending when
            // pxfs is empty.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top " + strtop + "  * from " + tbname);
            if (pxfs == "")
            {
                pxfs = " desc";
            }
            else
            {
                pxfs = " " + pxfs;
            }
            if (strwhere != "")
            {
                strSql.Append(" where " + strwhere);

            }
            strSql.Append(" order by " + km + pxfs + "");
            string strdx = " asc ";
            // The TOP query is wrapped as derived table a so it can be re-sorted by pxzd1 and
            // pxzd2. Without pxzd1 the outer query has no ORDER BY, so the order of its rows is
            // not specified.
            strSql = new StringBuilder("select * from (" + strSql.ToString() + ") as a ");
            if (pxzd1 != "")
            {
                if (pxfs1 == "升序")
                {
                    strdx = " asc ";
                }
                else
                {
                    strdx = " desc";
                }
                strSql.Append(" order by " + pxzd1 + " " + strdx + "");
                if (pxzd2 != "")
                {
                    if (pxfs2 == "升序")
                    {
                        strdx = " asc ";
                    }
                    else
                    {
                        strdx = " desc";
                    }
                    strSql.Append(" , " + pxzd2 + " " + strdx + "");
                }

            }

            return DbHelperOleDb.Query(strSql.ToString());
        }
        string[] tjqy(int cjbxh, string tjlb)
        {


            // Counts rows that meet the 优秀人数 threshold (全优) or the 及格人数 threshold (全及格) in every
            // subject of SubjectNames except "总分". Count categories return counts, and rate
            // categories go through returnbl.
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";
            string strwhere = "";
            string[] sz = new string[ClassNames.Length];

            // The copy lets "总分" be removed without changing SubjectNames. The backward loop keeps
            // indexes valid while removing.
            List<string> str1 = SubjectNames.ToList();
            for (int j = str1.Count - 1; j >= 0; j--)
            {
                if (str1[j] == "总分")
                {
                    str1.RemoveAt(j);
                }
            }
            for (int i = 0; i < str1.Count; i++)
            {
                // Gettjxmcs starts StatParam1 at "0", so every subject adds a condition, ">=0"
                // when no threshold is set. A row with a null score in any subject then fails the
                // AND.
                StatParam1 = "";

                if (tjlb == "全优人数" || tjlb == "全优率")
                {
                    Gettjxmcs(cjbxh, str1[i], "优秀人数", "优秀人数");
                }
                if (tjlb == "全及格人数" || tjlb == "全及格率")
                {
                    Gettjxmcs(cjbxh, str1[i], "及格人数", "及格人数");
                }
                if (StatParam1 != "")
                {
                    if (strwhere == "")
                    {
                        strwhere = str1[i] + ">=" + StatParam1;
                    }
                    else
                    {
                        strwhere = strwhere + " and " + str1[i] + ">=" + StatParam1;
                    }
                }
            }

            // The combined condition is reused for the grouped query and for each comma-joined or
            // whole-grade entry.
            sql = "select 班级,count(*) from " + tjbm;

            if (strwhere == "")
            {
                sql = sql + " where fx=0  group by 班级 ";
            }
            else
            {
                sql = sql + " where fx=0 and " + strwhere + " group by 班级 ";
            }
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm;

                    if (ClassNames[i] == "")
                    {

                        if (strwhere == "")
                        {
                            sql = sql + " where fx=0 ";
                        }
                        else
                        {
                            sql = sql + " where fx=0 and " + strwhere;
                        }
                    }
                    else
                    {
                        if (strwhere == "")
                        {
                            sql = sql + " where fx=0  and 班级 in(" + ClassNames[i] + ")";

                        }
                        else
                        {
                            sql = sql + " where fx=0 and " + strwhere + " and 班级 in(" + ClassNames[i] + ")";
                        }

                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            // Count categories return the raw counts. The rest go through returnbl, whose
            // denominator depends on AverageMode.
            if (tjlb == "全优人数" || tjlb == "全及格人数")
            {
                return sz;
            }


            return returnbl(sz, cjbxh);
        }
        string[] tjsysh(int cjbxh, string tjlb)
        {


            // Same combined-threshold count over a fixed subject list: 语文 and 数学 for the 双
            // categories, with 英语 added for the 三 categories.
            string tjbm = gettjcjbm(cjbxh);
            string sql = "";
            string strwhere = "";
            string[] sz = new string[ClassNames.Length];
            List<string> str1 = new List<string>();
            // The 优 categories load 优秀人数 thresholds and the 合 categories load 及格人数 thresholds, per
            // subject, through Gettjxmcs.
            if (tjlb == "双优人数" || tjlb == "双合人数" || tjlb == "双优率" || tjlb == "双合率")
            {
                str1.Add("语文");
                str1.Add("数学");
            }
            if (tjlb == "三优人数" || tjlb == "三合人数" || tjlb == "三优率" || tjlb == "三合率")
            {
                str1.Add("语文");
                str1.Add("数学");
                str1.Add("英语");
            }
            for (int i = 0; i < str1.Count; i++)
            {
                StatParam1 = "";

                if (tjlb == "双优人数" || tjlb == "三优人数" || tjlb == "双优率" || tjlb == "三优率")
                {
                    Gettjxmcs(cjbxh, str1[i], "优秀人数", "优秀人数");
                }
                if (tjlb == "双合人数" || tjlb == "三合人数" || tjlb == "双合率" || tjlb == "三合率")
                {
                    Gettjxmcs(cjbxh, str1[i], "及格人数", "及格人数");
                }
                if (StatParam1 != "")
                {
                    if (strwhere == "")
                    {
                        strwhere = str1[i] + ">=" + StatParam1;
                    }
                    else
                    {
                        strwhere = strwhere + " and " + str1[i] + ">=" + StatParam1;
                    }
                }
            }

            sql = "select 班级,count(*) from " + tjbm;

            if (strwhere == "")
            {
                sql = sql + " where fx=0  group by 班级 ";
            }
            else
            {
                sql = sql + " where fx=0 and " + strwhere + " group by 班级 ";
            }
            System.Data.DataSet ds = DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            for (int t = 0; t < dt.Rows.Count; t++)
            {

                for (int i = 0; i < ClassNames.Length; i++)
                {
                    if ("'" + dt.Rows[t]["班级"].ToString() + "'" == ClassNames[i])
                    {
                        sz[i] = dt.Rows[t][1].ToString();
                        break;
                    }
                }
            }

            for (int i = 0; i < ClassNames.Length; i++)
            {
                if (sz[i] == null && (ClassNames[i].IndexOf(",") >= 0 || ClassNames[i] == ""))
                {
                    sql = "select count(*) from " + tjbm;

                    if (ClassNames[i] == "")
                    {

                        if (strwhere == "")
                        {
                            sql = sql + " where fx=0 ";
                        }
                        else
                        {
                            sql = sql + " where fx=0 and " + strwhere;
                        }
                    }
                    else
                    {
                        if (strwhere == "")
                        {
                            sql = sql + " where fx=0  and 班级 in(" + ClassNames[i] + ")";

                        }
                        else
                        {
                            sql = sql + " where fx=0 and " + strwhere + " and 班级 in(" + ClassNames[i] + ")";
                        }

                    }
                    object obj = DbHelperOleDb.GetSingle(sql);
                    if (obj == null)
                    {
                        sz[i] = "0";
                    }
                    else
                    {
                        sz[i] = obj.ToString();
                    }
                }
            }

            // The four count categories return counts, and the four rate categories go through
            // returnbl.
            if (tjlb == "双优人数" || tjlb == "双合人数" || tjlb == "三优人数" || tjlb == "三合人数")
            {
                return sz;
            }

            return returnbl(sz, cjbxh);
        }

    }
}
