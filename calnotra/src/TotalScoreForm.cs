/*
 * Computes weighted total scores, score rates, pass counts and class and school ranks for the
 * score table in currentSession, then can convert scores into grade levels and per-student level
 * tallies. The load handler builds a subject grid from the session's subject list and fills
 * coefficients and pass lines from the subject and statistics tables; the grid cells and their
 * Tags then carry every per-subject setting into the calculation. The calculate button validates
 * the grid, stores each subject's full mark in the subject cell's Tag, and runs jszf once for all
 * students or once per class category, then jsdj unless 不计算等级 is ticked. Results reach the
 * database through DbHelperSQL batch updates keyed by row id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Bririnor.Common;
using Bririnor.DBUtility;
using System.Data;
using calnotra;
using Bririnor.BLL;

public partial class TotalScoreForm : Form
{
    public TotalScoreForm()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Formula for the total, read by jszf; it is refreshed from getzfjsgs on each calculate click,
    /// and when it is empty jszf sums score times coefficient instead of evaluating a formula.
    /// </summary>
    private string zfjsgs = "";
    /// <summary>
    /// Score table being processed; the load handler reads its 科目 and 年级, so it is assigned before
    /// the form is shown.
    /// </summary>
    public ScoreTables.ScoreTableInfo currentSession = new ScoreTables.ScoreTableInfo();

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes the empty
    /// string, e.g. O'Neil becomes O''Neil.
    /// </summary>
    private static string sqlstr(string s)
    {
        if (s == null)
            return "";
        return s.Replace("'", "''");
    }

    private void frmjszf_Load(object sender, EventArgs e)
    {
        string zfjsfs="";
        // Restores the saved total mode; a non-numeric or missing value falls back to index 0.
        // Setting SelectedIndex fires comboBox1_SelectedIndexChanged, which writes the index
        // straight back to the INI file.
        zfjsfs = ConfigINI.ReadINIFile("parameter", "jszffs");
        if (zfjsfs != "")
        { 
            if(CommonUtil.IsNumber(zfjsfs)){
               comboBox1.SelectedIndex = Convert.ToInt32(zfjsfs);
            }else{
                comboBox1.SelectedIndex = 0;
            }
        }else{
            comboBox1.SelectedIndex = 0;
        }
        // Subject names come from the comma-separated 科目 list; 总分 and empty entries are skipped,
        // and each remaining subject gets one grid row with 选择 and 算及格科数 ticked.
        string[] aa = currentSession.科目.Split(',');
        // Resetting Rows to 1 drops any earlier subject rows, so calling this handler again
        // rebuilds the grid from scratch.
        grid2.Rows = 1;
        grid2.Cols = 5;
        // Column 0 shows row numbers, 1 is the select checkbox, 2 the subject name, 3 the total
        // coefficient, 4 the pass-count checkbox.
        grid2.Column(1).CellType = FlexCell.CellTypeEnum.CheckBox;
        grid2.Column(4).CellType = FlexCell.CellTypeEnum.CheckBox;
        grid2.Cell(0, 1).Text = "选择";
        grid2.Cell(0, 2).Text = "科目";
        grid2.Cell(0, 3).Text = "计入总分系数";
        grid2.Cell(0, 4).Text = "算及格科数";
        grid2.Column(0).Width = 50;
        grid2.Column(1).Width = 60;
        grid2.Column(2).Width = 80;
        grid2.Column(3).Width = 100;
        grid2.Column(4).Width =78;
        int i = 0;
        for (int k = 0; k < aa.Length; k++)
        {
            if (aa[k] != "总分" && aa[k] != "")
            {
                i++;
                grid2.Rows = grid2.Rows + 1;
                grid2.Cell(i, 2).Text = aa[k];
                grid2.Cell(i, 1).Text = "1";
                grid2.Cell(i, 4).Text = "1";
            }

        }
        //计入总分系数
        string nj = currentSession.年级;
        Tbkm bll = new Tbkm();
        DataSet ds = bll.GetList(" 年级='" + sqlstr(nj) + "'");
        DataTable dt = ds.Tables[0];
        // Matches each subject row of this grade to a grid row by name; subjects with no match
        // keep an empty coefficient, which the calculate button rejects if they are selected.
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            i = 1;
            for (; i < grid2.Rows; i++)
            {
                if (grid2.Cell(i, 2).Text == dt.Rows[j]["科目"].ToString())
                {
                    grid2.Cell(i, 3).Text = dt.Rows[j]["计入系数"].ToString();
                    break;
                }
            }
        }
        //及格线
        Tbtjxmcs bll2 = new Tbtjxmcs();
        // Pass lines come from the 及格人数 statistics rows and are kept in the Tag of the select cell
        // (column 1); jszf compares scores against that Tag.
        ds = bll2.GetList(" 年级='" + sqlstr(nj) + "' and 统计项目='及格人数'");
        dt = ds.Tables[0];
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            i = 1;
            for (; i < grid2.Rows; i++)
            {
                if (grid2.Cell(i, 2).Text == dt.Rows[j]["科目"].ToString())
                {
                    grid2.Cell(i, 1).Tag = dt.Rows[j]["参数"].ToString();
                    break;
                }
            }
        }
        grid2.EnterKeyMoveTo = FlexCell.MoveToEnum.Right;

    }
    /// <summary>
    /// Returns the 公式 of the grade's 总分 subject row, or an empty string when the grade has no such
    /// row.
    /// </summary>
    private string getzfgs(string  lj)
    {
        Tbkm bll = new Tbkm();
        DataSet ds = bll.GetList(" 年级='" + sqlstr(lj) + "' and 科目='总分'", "");
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count == 0)
        {
            return "";
        }
        else
        {
            return dt.Rows[0]["公式"].ToString();
        }

    }

    private void simpleButton3_Click(object sender, EventArgs e)
    {
        GradeLevelSettingsForm2 f = new GradeLevelSettingsForm2();
        f.ShowDialog();
    }

    /// <summary>
    /// Unlocks the grid only while the current cell is in column 1, 3 or 4, so the subject names
    /// and row numbers stay read-only.
    /// </summary>
    private void grid2_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
    {
        if (e.Col == 1 || e.Col == 3 || e.Col == 4)
        {
            grid2.Locked = false;
        }
        else
        {
            grid2.Locked = true;
        }
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        // A grid with only the header row means the session lists no subjects apart from 总分.
        if (grid2.Rows == 1)
        {
            CommonUtil.msginfo("当前成绩表没有科目,不能计算总分!");
            return;
        }
        // Validation needs at least one selected subject, and every selected subject must have a
        // non-empty coefficient.
        zfjsgs = getzfjsgs();
        bool xzpdzf=false;
        for (int i = 1; i < this.grid2.Rows; i++)
        {
            if (grid2.Cell(i, 1).Text == "1")
            {
                if (grid2.Cell(i, 3).Text == "")
                {
                    CommonUtil.msginfo("请输入计入总分系数！");
                    grid2.Range(i, 3, i, 3).SelectCells();
                    return;
                }
                else
                {
                    // Coefficients must pass IsNumber, so a decimal coefficient stops the calculation
                    // here.
                    if (!CommonUtil.IsNumber(grid2.Cell(i, 3).Text))
                    {
                        CommonUtil.msginfo("计入总分系数必须为一个数字！");
                        grid2.Range(i, 3, i, 3).SelectCells();
                        return;
                    }
                }
                xzpdzf = true;
            }
        }
        if (!xzpdzf)
        {
            CommonUtil.msginfo("请选择参与计算的科目!");
            return;
        }
        //科目满分
        Tbkm bll = new Tbkm();
        // Full marks go into the Tag of the subject cell (column 2); a subject absent from the
        // subject table gets "0", so it adds nothing to the full-mark total used for the score
        // rate.
        DataSet ds = bll.GetList(" 年级='" + sqlstr(this.currentSession.年级) + "'");
        DataTable dt = ds.Tables[0];
        for (int i = 0; i < this.grid2.Rows; i++)
        {
            grid2.Cell(i, 2).Tag = "0";
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (grid2.Cell(i, 2).Text == dt.Rows[j]["科目"].ToString())
                {
                    grid2.Cell(i, 2).Tag = dt.Rows[j]["满分"].ToString();
                    break;
                }
            }
        }

        //先计算总分
        if (checkBox1.Checked)
        {
            // With 按班级类别排校名次 ticked, jszf runs once per class category, so school ranks are
            // counted within each category; otherwise one pass covers all students.
            CategoryBll bll2 = new CategoryBll();
            ds = bll2.GetList(" 类别='班级类别'");
            dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jszf(dt.Rows[i]["名称"].ToString());
            }
        }
        else
        {
            jszf("全部");
        }
        // Levels are converted only after all totals and ranks are saved, unless 不计算等级 is
        // ticked, and then the form closes.
        if (!checkBox3.Checked)
        {
            jsdj();
        }
        this.Close();
    }
    #region 计算等级

    /// <summary>
    /// Starts a 3000 ms timer whose single tick closes any window titled 提示, then stops itself.
    /// </summary>
    private void StartKiller()
    {
        Timer t = new Timer();
        t.Interval = 3000; //单位是毫秒
        t.Tick += new EventHandler(Timer_Tick);
        t.Start();
    }
    private void Timer_Tick(object sender, EventArgs e)
    {
        KillMessageBox();
        (sender as Timer).Stop();
    }
    // Mono 没有 user32.dll：用 TimerCloseMsg 的托管实现
    private static IntPtr FindWindow(string lpClassName, string lpWindowName)
    {
        return TimerCloseMsg.FindWindow(lpClassName, lpWindowName);
    }
    public static int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
    {
        return TimerCloseMsg.PostMessage(hWnd, msg, wParam, lParam);
    }
    public const int WM_CLOSE = 0x0010;
    /// <summary>
    /// Posts WM_CLOSE rather than sending it, so the close is queued to the message box's own
    /// message loop; nothing happens when no such window is found.
    /// </summary>
    private void KillMessageBox()
    {
        IntPtr ptr = FindWindow(null, "提示");
        if (ptr != IntPtr.Zero)
        {
            PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }
    }
    /// <summary>
    /// 计算等级
    /// </summary>
    private void jsdj()
    {
        // Works subject by subject over every grid row, then once more for 总分 when i equals
        // grid2.Rows. For each level in getdj order, the level's setting is either a fixed score
        // boundary (分数) or a head count; counts are added up so each level's boundary is the score
        // returned by getqblfs for the cumulative count. For example, counts 10 and 20 for two
        // levels ask for boundaries at 10 and 30 students. The previous boundary is passed as the
        // other limit to UpdateDj.
        DataTable dj = getdj(); //排名的等级
        DataTable bjlb = getbjlb(); //班级类别
        string djname = ""; //等级
        string djcs = "";
        string km = "";
        string qhjbbj = "";
        string jgwz = "";
        int fs = 1;
        int fw = 0;
        // fs follows the rounding radio buttons as Tbcj.getqblfs reads it: 1 for 取整, 0 for
        // 四舍五入, 2 for 只入不舍. fw is 1 when only non-empty scores count.
        if (radioButton8.Checked)
        {
            fs = 0;
        }
        if (radioButton9.Checked)
        {
            fs = 2;
        }
        if (checkBox7.Checked)
        {
            fw = 1;
        }
        // Keeps the last boundary per class category, in the same order as bjlb, while levels are
        // split by category; it is cleared for each subject.
        string[] blj = new string[bjlb.Rows.Count];
        int jszcj = 0;
        Tbcj bll = new Tbcj();
        progressBar1.Maximum = this.grid2.Rows;
        for (int i = 1; i <= this.grid2.Rows; i++)
        {
            progressBar1.Value = i;
            jgwz = "";
            qhjbbj = "";
            if (i == this.grid2.Rows)
            {
                km = "总分";
            }
            else
            {
                km = grid2.Cell(i, 2).Text;
            }
            groupControl2.Text = "正在转换【" + km + "等级】";
            System.Windows.Forms.Application.DoEvents();
            // cshdj is called for the subject before any level is written to it, and jszcj
            // restarts at zero, so counts never carry over between subjects.
            bll.cshdj(this.currentSession.id, km);
            jszcj = 0;
            for (int j = 0; j < blj.Count(); j++)
            {
                blj[j] = "";
            }
            for (int j = 0; j < dj.Rows.Count; j++)
            {
                djname = dj.Rows[j]["名称"].ToString();
                // getdjcs returns "方式|内容"; an empty result splits into one part and the level is
                // skipped for this subject.
                djcs = getdjcs(djname, km);
                string[] aadjcs = djcs.Split('|');
                if (aadjcs.Length > 1)
                {
                    // Fixed score boundaries are written directly; the boundary of the previous
                    // level becomes the other limit, except for the first level, where qhjbbj
                    // stays empty.
                    if (aadjcs[0] == "分数")
                    {
                        if (j != 0)
                        {
                            qhjbbj = jgwz;
                        }
                        jgwz = aadjcs[1];
                        if (jgwz != "")
                        {
                            bll.UpdateDj(this.currentSession.id.ToString(), djname, "", km, qhjbbj, jgwz);
                        }
                        continue;
                    }
                    // An empty count skips the level without advancing the cumulative count.
                    if (aadjcs[1] == "")
                    {
                        continue;
                    }

                    jszcj = Convert.ToInt32(aadjcs[1]) + jszcj;
                    //不分班级类别
                    if (!checkBox6.Checked)
                    {
                        if (jgwz != "")
                        {
                            qhjbbj = jgwz;
                        }

                        double aa = 0;
                        aa = bll.getqblfs(this.currentSession.id.ToString(), jszcj, km, "", fw, fs);
                        jgwz = aa.ToString();
                        bll.UpdateDj(this.currentSession.id.ToString(), djname, "", km, qhjbbj, jgwz);
                    }
                    else  //分班级类别
                    {
                        for (int k = 0; k < bjlb.Rows.Count; k++)
                        {
                            string blbj = bjlb.Rows[k]["名称"].ToString();
                            // getjbbj returns a quoted list of the category's class names; a
                            // category with no classes returns an empty string and gets no
                            // boundaries.
                            string bbb = getjbbj(blbj);
                            if (bbb != "")
                            {
                                if (blj[k] != "")
                                {
                                    qhjbbj = blj[k];
                                }
                                jgwz = bll.getqblfs(this.currentSession.id.ToString(), jszcj, km, bbb, fw, fs).ToString();
                                blj[k] = jgwz;
                                if (qhjbbj == null)
                                    qhjbbj = "";
                                bll.UpdateDj(this.currentSession.id.ToString(), djname, bbb, km, qhjbbj, jgwz);
                            }
                        }
                    }

                }
            }
        }

        //计算等级统计，需要更新数据库
        DataSet ds = bll.GetList(" 父id=" + this.currentSession.id.ToString());
        DataTable dt = ds.Tables[0];
        int sl = 0;
        string djzs = "";
        groupControl2.Text = "正在更新等级统计";

        DataColumn col = new DataColumn("id");

        DataTable dtdjtj = new DataTable();
        dtdjtj.Columns.Add(col);
        col = new DataColumn("等级统计");
        dtdjtj.Columns.Add(col);

        progressBar1.Maximum = dt.Rows.Count;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            progressBar1.Value = i + 1;
            System.Windows.Forms.Application.DoEvents();
            djzs = "";
            // Builds the tally text by concatenating count and level name for each level over the
            // grid's subjects, excluding 总分; e.g. levels A and B with A in two subjects and B in
            // one give "2A1B".
            for (int j = 0; j < dj.Rows.Count; j++)
            {
                djname = dj.Rows[j]["名称"].ToString();
                sl = 0;
                //统计各科目的等级
                for (int k = 1; k < this.grid2.Rows; k++)
                {
                    km = grid2.Cell(k, 2).Text;
                    if (dt.Rows[i][km + "等级"].ToString() == djname)
                    {
                        sl = sl + 1;
                    }
                }
                djzs = djzs + sl.ToString() + djname;
            }
            DataRow rNew = dtdjtj.NewRow();
            rNew[0] = dt.Rows[i]["id"];
            rNew[1] = djzs;
            dtdjtj.Rows.Add(rNew);
        }
        groupControl2.Text = "计算总分完成";
        // All tallies are written in one batch after every row has been processed.
        DbHelperSQL.Updatedjtj(dtdjtj);
    }
    private DataTable getbjlb()
    {
        CategoryBll bll = new CategoryBll();
        DataSet ds = bll.GetList(" 类别='班级类别'");
        DataTable dt = ds.Tables[0];
        return dt;
    }
    /// <summary>
    /// Selects the category's classes for this session's 届别 and 学期, leaving out combined classes
    /// (组合班级 empty or null), and joins their names as 'A','B' for use in an SQL in-list.
    /// </summary>
    private string getjbbj(string bjlb)
    {
        Tbbj bll = new Tbbj();
        string sql = " 父id=" + getjbid() + " and 班级类别='" + sqlstr(bjlb) + "'" + " and 学期='" + sqlstr(currentSession.学期) + "'";
        sql += " and (len(组合班级)=0 or 组合班级 is null)";
        DataSet ds = bll.GetList(sql);
        DataTable dt = ds.Tables[0];
        string bj = "";
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if (bj == "")
            {
                bj = "'" + sqlstr(dt.Rows[i]["班级名称"].ToString()) + "'";
            }
            else
            {
                bj = bj + ",'" + sqlstr(dt.Rows[i]["班级名称"].ToString()) + "'";
            }
        }
        return bj;
    }
    private DataTable getdj()
    {
        Tbdj bll = new Tbdj();
        // Level names come from rows with 父id=0; their order sets the order in which boundaries
        // are computed.
        DataSet ds = bll.GetList(" 父id=0");
        DataTable dt = ds.Tables[0];
        return dt;
    }
    private string getdjcs(string djname, string km)
    {
        Tbdj bll = new Tbdj();
        // Per-subject level settings are the rows with 父id=2 for this grade, level name and
        // subject.
        DataSet ds = bll.GetList(" 父id=2 and 年级='" + sqlstr(currentSession.年级) + "' and 名称='" + sqlstr(djname) + "' and 科目='" + sqlstr(km) + "'");
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["方式"].ToString() + "|" + dt.Rows[0]["内容"].ToString();
        }
        else
        {
            return "";
        }

    }
    #endregion
    /// <summary>
    ///获取成绩表数据
    /// </summary>
    /// <param name="lb">班级类别, 或"全部"</param>
    private DataTable getcj(string lb)
    {
        Tbcj bll = new Tbcj();
        string sql = "";
        sql = " 父id=" + currentSession.id;
        // Any value other than 全部 is taken as a class category and limits rows to classes of that
        // category under this session's 届别 id.
        if (lb != "全部")
        {
            sql = sql + " and 班级 in(select 班级名称 from tbbj where 班级类别='" + sqlstr(lb) + "' and 父id=" + getjbid() + ")";
        }
        DataSet ds = bll.GetList(sql);
        DataTable dt = ds.Tables[0];
        return dt;
    }
    private string getjbid()
    {
        Tbjb bll = new Tbjb();
        return bll.Getjbid(this.currentSession.届别);
    }
    private void jszf(string lb)
    {
        // Computes each student's total, score rate and pass count for the rows of category lb,
        // saves them, then ranks every subject and the total by class and by school within those
        // rows.
        double zf = 0;  //有输入科目的总分
        string te = ""; //科目的成绩
        double xs = 0;
        bool bj = false;
        DataTable dt = getcj(lb);
        if (lb == "全部")
        {
            groupControl2.Text = "正在计算学生总分";
        }
        else
        {
            groupControl2.Text = "正在计算" + lb + "学生总分";
        }
        Tbcj bll = new Tbcj();
        progressBar1.Maximum = dt.Rows.Count;
        DataTable zftb = new DataTable();
        DataColumn col = new DataColumn("id");
        zftb.Columns.Add(col);
        col = new DataColumn("总分");
        zftb.Columns.Add(col);
        col = new DataColumn("得分率");  
        zftb.Columns.Add(col);
        col = new DataColumn("及格科数");
        zftb.Columns.Add(col);
        double km100fs=0;   //满分的总分，用来计算得分率
        int jsfs = 0;
        // jsfs counts selected subjects with a positive coefficient; km100fs sums full mark times
        // coefficient. Example: full marks 100 and coefficients 1 and 2 give km100fs=300.
        for (int i = 1; i < this.grid2.Rows; i++)
        {
            if (grid2.Cell(i, 1).Text == "1")
            {
                if (System.Convert.ToDouble(grid2.Cell(i, 3).Text) > 0)
                {
                    jsfs++;
                }
                if (grid2.Cell(i, 2).Tag.ToString() != "")
                {
                    km100fs = km100fs + System.Convert.ToDouble(grid2.Cell(i, 2).Tag) * System.Convert.ToDouble(grid2.Cell(i, 3).Text);
                }
            }
        }
        int jgks = 0;
        int jsfs2=0; //计入总分系数大于0的科目数
        //计算总分
        string zfgs = zfjsgs; //计算总分的公式
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // The formula is reset for each student because subject names in it are replaced by
            // that student's scores.
            zfgs = zfjsgs;
            DataRow rNew = zftb.NewRow();
            zf = 0;
            bj = false;
            progressBar1.Value = i + 1;
            System.Windows.Forms.Application.DoEvents();
            jgks = 0;
            jsfs2 = 0;
            for (int j = 1; j < this.grid2.Rows; j++)
            {
                if (grid2.Cell(j, 1).Text == "1")
                {
                    te = dt.Rows[i][grid2.Cell(j, 2).Text].ToString();
                    xs = System.Convert.ToDouble(grid2.Cell(j, 3).Text);
                    // An empty score adds nothing to the sum and becomes 0 in a formula; it leaves
                    // bj and jsfs2 unchanged, which the total modes below depend on.
                    if (te == "")
                    {
                        if (zfjsgs != "")
                        {
                            zfgs = zfgs.Replace(grid2.Cell(j, 2).Text, "0");
                        }
                    }
                    else
                    {
                        if (zfjsgs == "")
                        {
                            zf = zf + System.Convert.ToDouble(te) * xs;
                        }
                        else
                        {
                            zfgs = zfgs.Replace(grid2.Cell(j, 2).Text, te);
                        }
                        bj = true;
                        // A subject counts as passed only when it has a pass line and its 算及格科数
                        // box is ticked, and the score is at least the pass line.
                        if (grid2.Cell(j, 1).Tag.ToString() != "" && grid2.Cell(j, 4).Text =="1") //及格科数
                        {
                            if (System.Convert.ToDouble(te) >= System.Convert.ToDouble(grid2.Cell(j, 1).Tag))
                            {
                                jgks = jgks + 1;
                            }
                        }
                        if (xs > 0)
                        {
                            jsfs2++;
                        }
                    }
                }
            }
            // Only reached with a non-empty formula; an empty evaluation result gives a total of
            // 0.
            if (zfgs != "")
            {
                zfgs = CommonUtil.EvaluateFormula(zfgs);
                if (zfgs == "")
                    zf = 0;
                else
                {
                    zf = System.Convert.ToDouble(zfgs);
                }

            }
            rNew["id"] = dt.Rows[i]["id"];

            // The two rounding boxes exclude each other; Floor(zf+0.5) rounds halves up, e.g. 89.5
            // becomes 90.
            if (checkBox8.Checked)
            {
                zf = Math.Floor(zf);
            }
            if (checkBox9.Checked)
            {
                zf = Math.Floor(zf+0.5);
            }
            //判断总分是否要计入
            {
                // Index 0 leaves the total empty when every selected subject is empty; index 1
                // always writes it; index 2 writes it only when the student scored in every
                // selected subject with a positive coefficient, checked as jsfs2 == jsfs.
                if (comboBox1.SelectedIndex == 0)///所有科目为空时总分为空
                {
                    if (!bj)
                    {
                        rNew["总分"] = null;
                    }
                    else
                    {
                        rNew["总分"] = zf.ToString();
                    }
                }
                else if (comboBox1.SelectedIndex == 1)///所有科目为空时总分为0
                {
                    rNew["总分"] = zf.ToString();
                }
                else ///有缺考科目时总分为空
                {
                    if (jsfs2 == jsfs)
                    {
                        rNew["总分"] = zf.ToString();
                    }
                    else
                    {
                        rNew["总分"] = null;
                    }
                }
            }

            if (km100fs > 0)
            {
                // Score rate is the total over the weighted full marks, in percent to one decimal,
                // e.g. 200 of 300 gives 66.7%.
                rNew["得分率"] = Math.Round(zf / km100fs * 100,1).ToString()+"%";
            }
            else
            {
                rNew["得分率"] = null;
            }
            rNew["及格科数"] = jgks;
            zftb.Rows.Add(rNew);
        }
        // With 不计算总分,只排名 ticked, totals are not written, but pass counts and score rates still
        // are, and ranking uses the totals already stored.
        if (!checkBox10.Checked)
        {
            DbHelperSQL.UpdateZf(zftb, "tbcj");
        }
        DbHelperSQL.Updatejgks(zftb, "tbcj");//更新及格科数
        DbHelperSQL.Updatedfl(zftb, "tbcj");
        //根据总分排名
        dt = getcj(lb);
        // Rows are reloaded after the updates, so ranking sees the totals just saved.
        DataView dv = dt.DefaultView;
        DataTable bjdt = Getbj(lb);
        DataTable dt1;
        // Holds the grid's subjects in order with 总分 added last, one entry per grid row.
        string[] km = new string[this.grid2.Rows];
        for (int i = 1; i < this.grid2.Rows; i++)
        {
            km[i - 1] = grid2.Cell(i, 2).Text;
        }
        km[this.grid2.Rows - 1] = "总分";
        for (int k = 0; k < km.Length; k++)
        {
            System.Windows.Forms.Application.DoEvents();
            progressBar1.Maximum = bjdt.Rows.Count;
            for (int i = 0; i < bjdt.Rows.Count; i++)
            {
                progressBar1.Value = i + 1;
                groupControl2.Text = "正在排" + bjdt.Rows[i]["班级名称"].ToString() + km[k] + "班名";
                System.Windows.Forms.Application.DoEvents();
                // Class ranks filter the view to one class and sort by the subject in descending
                // order, then write the result to the column named subject plus 班名.
                dv.RowFilter = " 班级='" + sqlstr(bjdt.Rows[i]["班级名称"].ToString()) + "'";
                dv.Sort = km[k] + " desc";
                dt1 = dv.ToTable();
                pm(dt1, km[k], km[k] + "班名");
            }
        }
        progressBar1.Maximum = km.Length;
        // School ranks use the same view with the filter cleared, covering all rows loaded for lb.
        for (int i = 0; i < km.Length; i++)
        {
            progressBar1.Value = i + 1;
            groupControl2.Text = "正在排" + km[i] + "校名";
            System.Windows.Forms.Application.DoEvents();
            dv.RowFilter = "";
            dv.Sort = km[i] + " desc";
            dt1 = dv.ToTable();
            pm(dt1, km[i], km[i] + "校名");
        }
        groupControl2.Text = "完成";
    }
    private void pm(DataTable dt, string km, string pmzd)
    {
        // Assigns ranks to rows already sorted in descending order. With 1,2,2,4 ticked, a lower
        // score takes its position, so 90,85,85,80 rank 1,2,2,4; otherwise ranks rise by one,
        // giving 1,2,2,3. Ties keep the previous rank because cj equals scj2.
        int pm = 0;
        string scj = "";
        double cj = 0;
        double scj2 = 0;
        bool bl = false;
        if (checkBox4.Checked)
        {
            bl = true;
        }
        DataColumn col = new DataColumn("id");
        DataTable dt1 = new DataTable();
        dt1.Columns.Add(col);
        col = new DataColumn(pmzd);
        dt1.Columns.Add(col);

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            scj = dt.Rows[i][km].ToString();
            if (scj != "")
            {
                cj = System.Convert.ToDouble(scj);
                // The first row starts scj2 one above its own score so it always takes rank 1.
                if (i == 0)
                {
                    scj2 = cj + 1;
                }
                if (cj < scj2)
                {
                    if (bl)
                    {
                        pm = i + 1;
                    }
                    else
                    {
                        pm = pm + 1;
                    }
                }
                scj2 = cj;
            }
            DataRow rNew = dt1.NewRow();
            rNew[0] = dt.Rows[i]["id"];
            // An empty score gets an empty rank and leaves scj2 unchanged.
            if (scj == "")
            {
                rNew[1] = null;
            }
            else
            {
                rNew[1] = pm;
            }
            dt1.Rows.Add(rNew);

        }
        DbHelperSQL.Updatepm(dt1, "tbcj", pmzd);

    }


    private DataTable Getbj(string lb)
    {
        // Returns the classes of this session's 届别 and 学期 without combined classes, limited to one
        // category unless lb is 全部; jszf ranks each returned class by name.
        Tbbj bll = new Tbbj();
        Tbjb jb = new Tbjb();
        string sql = " 父id=" + jb.Getjbid(this.currentSession.届别) + " and 学期='" + sqlstr(currentSession.学期) + "'";
        sql += " and (len(组合班级)=0 or 组合班级 is null)";
        if (lb != "全部")
        {
            sql = sql + " and 班级类别='" + sqlstr(lb) + "'";
        }
        DataSet ds = bll.GetList(sql);
        DataTable dt = ds.Tables[0];
        return dt;
    }
    private void simpleButton2_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Keeps exactly one of the two tie-ranking modes ticked: clearing one ticks the other.
    /// </summary>
    private void checkBox4_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox4.Checked)
        {
            checkBox5.Checked = false;
        }
        else
        {
            checkBox5.Checked = true;
        }
    }

    private void checkBox5_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox5.Checked)
        {
            checkBox4.Checked = false;
        }
        else
        {
            checkBox4.Checked = true;
        }
    }

    private void simpleButton4_Click(object sender, EventArgs e)
    {
        SubjectSettingsForm f = new SubjectSettingsForm();
        f.ShowDialog();
        // Reloading rebuilds the grid so subject changes show, which resets any selections made on
        // the form.
        frmjszf_Load(sender, e);
    }

    private void checkBox6_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void simpleButton3_Click_1(object sender, EventArgs e)
    {
        GradeLevelSettingsForm2 f = new GradeLevelSettingsForm2();
        f.ShowDialog();
    }

    /// <summary>
    /// Ticking one rounding box clears the other; both may be left clear.
    /// </summary>
    private void checkBox8_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox8.Checked)
        {
            checkBox9.Checked = false;
        }
    }

    private void checkBox9_CheckedChanged(object sender, EventArgs e)
    {
        if (checkBox9.Checked)
        {
            checkBox8.Checked = false;
        }
    }

    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
    }

    private void checkBox10_CheckedChanged(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// The chosen total mode is saved at once so the next load restores it.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
        ConfigINI.WriteINIFile("parameter", "jszffs", this.comboBox1.SelectedIndex.ToString());
    }

    /// <summary>
    /// Supplies zfjsgs for jszf; an empty result makes totals a coefficient-weighted sum.
    /// </summary>
    private string getzfjsgs()
    {
        return "";
    }
}
