/*
 * Imports per-student scores for one subject, by large question or by small question, from an
 * Excel sheet or from text on the clipboard. The loaded rows go into grid1. grid2 maps each target
 * field (student fields, one row per question, then 总分) to an Excel column header. The required
 * order is load data, then map, then validate, then import. The jy flag connects validation and
 * import: only a successful validation sets it, and loading new data, cancelling validation or
 * finishing an import clears it. Import either adds every Excel row as a new record, or updates
 * existing records matched on 考号, 学籍号 or 姓名.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Bririnor.DBUtility;
using System.Data.OleDb;
using Bririnor.Common;
using FlexCell;
using System.Diagnostics;

namespace calnotra
{
    public partial class ScoreExcelImportForm : Form
    {
        /// <summary>
        /// InitializeComponent builds the controls; the grids and field rows are set up later, in
        /// the Load handler.
        /// </summary>
        public ScoreExcelImportForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Validation flag. Only the last step of toolStripButton6_Click sets it to true, and
        /// toolStripButton7_Click refuses to import while it is false. bdzd, toolStripButton2_Click
        /// and the end of every import set it back to false.
        /// </summary>
        bool jy = false;
        #region 变量

        /// <summary>
        /// Target score set. Its id filters every query as 父id and is written into each imported
        /// row, together with its 届别 and 年级.
        /// </summary>
        public ScoreTables.ScoreTableInfo selectedScoreSet = new ScoreTables.ScoreTableInfo();

        /// <summary>
        /// Chooses the question settings and score tables. True uses LargeQuestionSettings and
        /// LargeQuestionScoreTable, with question keys t1, t2, and so on. False uses Tbcjxtsz and
        /// Tbcjxt, with keys T1, T2, and so on.
        /// </summary>
        public bool isBigQuestionMode = true;
        public string subjectName = "";//要导入成绩的科目
        #endregion
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null object converts to an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// comboBox2 must receive an index before the radio buttons are set. Setting the index
        /// fires comboBox2_SelectedIndexChanged, which switches to modify mode. The next line
        /// switches back to add mode. radioButton1_CheckedChanged runs on each of these changes, so
        /// checkBox1 ends up unchecked despite its designer default.
        /// </summary>
        private void ScoreExcelImportForm_Load(object sender, EventArgs e)
        {
            comboBox2.SelectedIndex = 0;
            radioButton2.Checked = true;
            if (isBigQuestionMode == true)
            {
                this.Text = "从Excel中导入" + subjectName + "大题成绩";
            }
            else
            {
                this.Text = "从Excel中导入" + subjectName + "小题成绩";
            }
            // grid2 layout: column 0 holds row numbers, column 1 holds the score-table field, and
            // column 2 holds the chosen Excel header as a combo cell. getcjzd must run after this
            // so the header row already exists.
            grid2.Rows = 1; grid2.Cols = 3;

            grid2.Column(0).Width = 30; grid2.Column(1).Width = 110; grid2.Column(2).Width = 110;
            grid2.Column(2).CellType = FlexCell.CellTypeEnum.ComboBox;
            grid2.Cell(0, 1).Text = "成绩表中字段"; grid2.Cell(0, 2).Text = "Excel模版中字段";

            grid2.DisplayFocusRect = false; grid2.DisplayDateTimeMask = true; grid2.DefaultFont = new Font("Tahoma", 8);
            grid2.DrawMode = FlexCell.DrawModeEnum.GDI;
            grid2.BorderStyle = FlexCell.BorderStyleEnum.FixedSingle;
            grid2.FixedRowColStyle = FlexCell.FixedRowColStyleEnum.UnthemedFlat;
            getcjzd();
        }
        /// <summary>
        /// Fills grid2 with target rows. Each row's column 1 Tag is "key|type", which the
        /// validation and import code split on the pipe. Column 0 Tag holds the field length.
        /// Column 2 Tag holds the full mark. For example, five kept student fields and three large
        /// questions give row 0 as the header, rows 1 to 5 as fields, rows 6 to 8 as t1 to t3, and
        /// row 9 as 总分.
        /// </summary>
        private void getcjzd()
        {
            string kzdstr = "学籍号,届别,班级,年级,姓名,考号,学生类别";

            Bririnor.BLL.Tbcjglzd bll = new Bririnor.BLL.Tbcjglzd();
            DataSet ds = bll.GetList("");
            DataTable dt = ds.Tables[0];
            // Removes rows from the end backwards so RemoveAt does not shift rows that are still
            // to be checked. The test is a substring search in kzdstr, so any name contained in
            // that text is kept.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (kzdstr.IndexOf(dt.Rows[i]["名称"].ToString()) < 0)
                {
                    dt.Rows.RemoveAt(i);
                }
            }


            // Adds one row because row 0 is the header.
            grid2.Rows = dt.Rows.Count + 1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid2.Cell(i + 1, 1).Text = dt.Rows[i]["名称"].ToString();
                grid2.Cell(i + 1, 1).Tag = dt.Rows[i]["名称"].ToString() + "|" + dt.Rows[i]["类型"].ToString();
                // The field length is read back by validation as the limit passed to Text_Length.
                grid2.Cell(i + 1, 0).Tag = dt.Rows[i]["长度"].ToString();
            }


            if (!isBigQuestionMode)
            {
                Bririnor.BLL.Tbcjxtsz kmbll = new Bririnor.BLL.Tbcjxtsz();
                ds = kmbll.GetList(" 父id=" + selectedScoreSet.id + " and 科目='" + SqlText(subjectName) + "'");
                dt = ds.Tables[0];
                int db = dt.Rows.Count;
                // gr is the first free row, so the question rows are appended directly after the
                // student fields.
                int gr = grid2.Rows;
                grid2.Rows = grid2.Rows + db;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    grid2.Cell(i + gr, 1).Text = dt.Rows[i]["小题名称"].ToString();
                    // The key is the question's 1-based position in the settings result, with an
                    // uppercase T in small-question mode. The import code writes the Excel value
                    // under this key in htdata.
                    grid2.Cell(i + gr, 1).Tag = "T" + (i + 1).ToString() + "|数值型";
                    grid2.Cell(i + gr, 2).Tag = dt.Rows[i]["满分"].ToString();
                }
            }
            else
            {
                Bririnor.BLL.LargeQuestionSettings kmbll = new Bririnor.BLL.LargeQuestionSettings();
                ds = kmbll.GetList(" 父id=" + selectedScoreSet.id + " and 科目='" + SqlText(subjectName) + "'");
                dt = ds.Tables[0];
                int db = dt.Rows.Count;
                int gr = grid2.Rows;
                grid2.Rows = grid2.Rows + db;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    grid2.Cell(i + gr, 1).Text = dt.Rows[i]["大题名称"].ToString();
                    grid2.Cell(i + gr, 1).Tag = "t" + (i + 1).ToString() + "|数值型";
                    grid2.Cell(i + gr, 2).Tag = dt.Rows[i]["满分"].ToString();
                }
            }
            // 总分 is always the last row. Its full mark comes from the subject table through getmf
            // rather than from the question settings.
            grid2.Rows = grid2.Rows +1;
            grid2.Cell(grid2.Rows - 1, 1).Text = "总分";
            grid2.Cell(grid2.Rows - 1, 1).Tag = "总分|数值型";
            grid2.Cell(grid2.Rows - 1, 2).Tag = getmf();
        }
        /// <summary>
        /// Looks up the subject's 满分 for the score set's grade in Tbkm. It returns the first match,
        /// or an empty string when there is none. In that case validation treats the full mark as 0
        /// and skips the limit check.
        /// </summary>
        private string getmf()
        {
            string getstr = "年级='" + SqlText(selectedScoreSet.年级) + "' and 科目='" + SqlText(subjectName) + "'";
            Bririnor.BLL.Tbkm bll = new Bririnor.BLL.Tbkm();
            DataSet ds = bll.GetList(getstr);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["满分"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Counts any character that encodes to more than one byte under Encoding.Default as 2, and
        /// every other character as 1. For example, a Chinese name of two characters followed by
        /// "A1" counts 2 + 2 + 1 + 1 = 6. Validation compares this count with the field length.
        /// </summary>
        public int Text_Length(string Text)
        {
            int tLen = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                Byte[] _B;
                _B = Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (_B.Length > 1)
                    tLen += 2;
                else
                    tLen++;
            }
            return tLen;
        }


        #region 功能按钮

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes the chosen path to Process.Start. grid1 is not reloaded afterwards; reading the
        /// sheet again needs the file button or another sheet selection.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (textBox1.Text != "")
            {
                Process.Start(textBox1.Text);
            }
        }
        /// <summary>
        /// Cancelling the dialog leaves the previous path and the loaded data unchanged. A chosen
        /// file goes straight to GetSheet, which also triggers the first read of its data.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            OpenFileDialog TFileDialog = new OpenFileDialog();
            TFileDialog.Title = "选择Excel文件";
            TFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            TFileDialog.Filter = "Excel文件(*.xls，*.xlsx)|*.xls;*.xlsx";
            if (TFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBox1.Text = TFileDialog.FileName;
            }
            else
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            GetSheet();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lists the workbook's sheets in comboBox1. Selecting index 0 fires
        /// comboBox1_SelectedIndexChanged, which loads the first sheet into grid1 and remaps the
        /// fields.
        /// </summary>
        private void GetSheet()
        {
            try
            {
                Excel excel = new Excel();
                excel.openexcel(textBox1.Text);
                string[] a = excel.GetSheet();
                comboBox1.Items.Clear();
                for (int i = 0; i < a.Length; i++)
                {
                    comboBox1.Items.Add(a[i]);
                }
                if(comboBox1.Items.Count>0)
                {
                    comboBox1.SelectedIndex = 0;
                }
                
            }
            catch (System.Exception ex)
            {
                this.Cursor = Cursors.Default;
                // A file held open by another process produces an exception whose message contains
                // this phrase. That case gets its own message; any other error shows the raw
                // exception text.
                if (ex.Message.IndexOf("正由另一进程使用") >= 0)
                {
                    CommonUtil.msgerr("此Excel文件正在由另一程序使用，请先关闭！");
                }
                else
                {
                    CommonUtil.msgerr(ex.Message );
                }
            }
        }
        /// <summary>
        /// Reads the sheet named in comboBox1 into grid1 while the progress panel is shown. The
        /// panel is hidden and the cursor restored on both success and failure. The DoEvents calls
        /// let the panel paint before and after the blocking read.
        /// </summary>
        private void ReadExcel()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                szjdt();
                Excel excel = new Excel();
                excel.openexcel(textBox1.Text);
                Application.DoEvents();
                System.Data.DataTable dt = excel.ReadCellDt(comboBox1.Text,progressBar1);
                Application.DoEvents();
                CommonUtil.bindgrid(dt, grid1);

                panel4.Visible = false;
                this.Cursor = Cursors.Default;
            }
            catch (System.Exception ex)
            {
                panel4.Visible = false;
                this.Cursor = Cursors.Default;
                CommonUtil.msgerr(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Any sheet change reloads grid1 and rebuilds the mapping, which also discards a previous
        /// validation.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadExcel();
            bdzd();
        }

        /// <summary>
        /// Rebuilds the column-2 choices as an empty entry followed by every grid1 header. It then
        /// guesses a match for each target row by comparing names with 第 and 题 removed from both
        /// sides. For example, a target 第3题 matches an Excel header "3题" or "3". The first matching
        /// column wins, and rows with no match stay empty.
        /// </summary>
        private void bdzd()
        {
            // The data in grid1 has just changed, so any earlier validation no longer applies.
            jy = false;
            for (int i = 1; i < grid1.Cols; i++)
            {
                grid1.Column(i).AutoFit();
            }
            grid2.Column(2).CellType = FlexCell.CellTypeEnum.ComboBox;
            FlexCell.ComboBox cb = grid2.ComboBox(2);
            cb.Locked = true;
            cb.Items.Clear();
            cb.Items.Add("");
            for (int r = 1; r < grid2.Rows; r++)
            {
                grid2.Cell(r, 2).Text = "";
            }
            for (int i = 1; i < grid1.Cols; i++)
            {
                cb.Items.Add(grid1.Cell(0,i).Text);
            }
            for (int r = 1; r < grid2.Rows; r++)
            {
                grid2.Cell(r, 2).Text = "";
                for (int i = 1; i < grid1.Cols; i++)
                {
                    if (grid2.Cell(r, 1).Text.Replace("第", "").Replace("题", "") == grid1.Cell(0,i).Text.Replace("第", "").Replace("题", ""))
                    {
                        grid2.Cell(r, 2).Text = grid1.Cell(0,i).Text;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Row 0 of grid1 is the header, so a selection starting there is ignored.
        /// </summary>
        private void 删除当前行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstRow < 1) return;
            grid1.RemoveItem(grid1.Selection.FirstRow);
        }

        /// <summary>
        /// Removes every row in the selection in either drag direction. The bounds are swapped so
        /// that removal runs from the highest index down and earlier removals do not shift rows
        /// still to be removed. For example, a selection of rows 5 to 3 removes 5, then 4, then 3.
        /// </summary>
        private void 删除所选行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstRow < 0) return;
            int XH1 = grid1.Selection.LastRow; int XH2 = grid1.Selection.FirstRow;
            if (XH1 < XH2)
            {
                int d = XH2; XH2 = XH1; XH1 = d;
            }
            for (int i = XH1; i >= XH2; i--)
            {
                grid1.RemoveItem(i);
            }
        }

        /// <summary>
        /// Copies the selected block of grid1 through the grid's own Selection.CopyData.
        /// </summary>
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grid1.Selection.CopyData();
        }

        /// <summary>
        /// Validates the data in stages and stops at the first failure. Each failure hides the
        /// progress panel, shows a message, selects the offending cell where there is one, and
        /// leaves jy false. The stages are: grid1 must have data; each mapped header must be one of
        /// the combo items; 班级 and 姓名 must be mapped; each mapped cell must pass a number and
        /// full-mark check or a length check; and every class name must exist in the system.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            panel4.Visible = true;
            progressBar1.Visible = true;
            string bj="";
            // A Rows value of 1 means only the header row is present.
            if (grid1.Rows == 1)
            {
                panel4.Visible = false;
                CommonUtil.msginfo("当前无数据，不能导入！");
                return;
            }

            FlexCell.ComboBox cb = grid2.ComboBox(2);
            bool bz = false;
            for (int q = 1; q < grid2.Rows; q++)
            {
                bz = false;
                if (grid2.Cell(q, 2).Text != "")
                {
                    for (int w = 0; w < cb.Items.Count; w++)
                    {
                        if (grid2.Cell(q, 2).Text == cb.Items[w].ToString())
                        {
                            bz = true;
                            break;
                        }
                    }
                    if (!bz)
                    {
                        panel4.Visible = false;
                        CommonUtil.msginfo("你要导入的字段：【"+grid2.Cell(q,2).Text +"】不存在（第"+q.ToString()+"行)");
                        grid2.Range(q, 2, q, 2).SelectCells();
                        return;
                    }
                }
                
            }

            // Besides checking that 班级 and 姓名 are mapped, this loop saves the Excel header mapped
            // to 班级 in bj for the class check below.
            for (int q = 1; q < grid2.Rows; q++)
            {
                if (grid2.Cell(q, 1).Text == "班级")
                {
                    if (grid2.Cell(q, 2).Text == "")
                    {
                        panel4.Visible = false;
                        CommonUtil.msginfo("班级信息必须导入!");
                        return;
                    }

                    else
                    {
                        bj = grid2.Cell(q, 2).Text;
                    }
                }
                if (grid2.Cell(q, 1).Text == "姓名")
                {
                    if (grid2.Cell(q, 2).Text == "")
                    {
                        panel4.Visible = false;
                        CommonUtil.msginfo("姓名信息必须导入!");
                        return;
                    }
                }
            }
            //检测数据是否超长

            progressBar1.Maximum = grid2.Rows - 1;
            // For each mapped target row, the field type, field length and full mark come from the
            // Tags that getcjzd set. An empty length Tag gives a limit of 0, and an empty
            // full-mark Tag turns the full-mark check off.
            for (int q = 1; q < grid2.Rows; q++)//遍历将要导入的列
            {
                progressBar1.Value = q;
                Application.DoEvents();
                string dr = grid2.Cell(q, 2).Text;
                string zd = grid2.Cell(q, 1).Text; string[] 类型; string 类型1 = "";
                类型 = grid2.Cell(q, 1).Tag.ToString().Split(new char[] { '|' });
                if (类型.Length > 1) { 类型1 = 类型[1]; }
                int zdcd = 0; int mf=0;
                if (grid2.Cell(q, 0).Tag.ToString() != "")
                {
                    zdcd = Convert.ToInt32(grid2.Cell(q, 0).Tag.ToString());
                }
                if (grid2.Cell(q, 2).Tag.ToString() != "")
                {
                    mf = Convert.ToInt32(grid2.Cell(q, 2).Tag.ToString());
                }

                string zdnr = "";
                for (int w = 1; w < grid1.Cols; w++)//遍历Excel里的列
                {
                    if (grid1.Cell(0,w).Text == dr)//如果在源Excel里找到了要导入的列
                    {
                        for (int i = 1; i < grid1.Rows; i++)
                        {
                            if (类型1 == "数值型")
                            {
                                // Numeric cells are trimmed and their full-width digits and marks
                                // are converted to ASCII, and the result is written back into
                                // grid1 so the import uses the normalized text. For example,
                                // "８５。５" becomes "85.5". With a full mark of 80 this value is then
                                // rejected. Empty numeric cells are allowed and skip both checks.
                                zdnr = grid1.Cell(i,w).Text.Trim();
                                if (zdnr !="")
                                {
                                    zdnr = zdnr.Replace("、", ".");
                                    zdnr = zdnr.Replace("。", ".");
                                    zdnr = zdnr.Replace("、", ".");
                                    zdnr = zdnr.Replace("。", ".");
                                    zdnr = zdnr.Replace("１", "1");
                                    zdnr = zdnr.Replace("２", "2");
                                    zdnr = zdnr.Replace("３", "3");
                                    zdnr = zdnr.Replace("４", "4");
                                    zdnr = zdnr.Replace("５", "5");
                                    zdnr = zdnr.Replace("６", "6");
                                    zdnr = zdnr.Replace("７", "7");
                                    zdnr = zdnr.Replace("８", "8");
                                    zdnr = zdnr.Replace("９", "9");
                                    zdnr = zdnr.Replace("０", "0");
                                    grid1.Cell(i,w).Text = zdnr;
                                    if (!CommonUtil.IsNumber(zdnr))
                                    {
                                        panel4.Visible = false;
                                        CommonUtil.msginfo("第：" + i.ToString()+"行,第："+w.ToString()+"列 必须为一个数值");
                                        grid1.Range(i,w,i,w).SelectCells();
                                        return;
                                    }
                                    if (mf != 0 && Convert.ToDouble(zdnr) > mf)
                                    {
                                        panel4.Visible = false;
                                        CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + w.ToString() + "列数据 " + grid1.Cell(i,w).Text +" 超过科目【"+zd+"】 的满分："+mf.ToString());
                                        grid1.Range(i,w,i,w).SelectCells();
                                        return;
                                    }
                                    
                                }
                            }
                            else
                            {
                                // Non-numeric fields are checked only for length, counted by
                                // Text_Length, where a double-byte character counts as 2.
                                if (Text_Length(grid1.Cell(i,w).Text) > zdcd)
                                {
                                    panel4.Visible = false;
                                    CommonUtil.msginfo ("第：" + i.ToString() + "行,第：" + w.ToString() + "列 数据超过了数据长度(" + zdcd.ToString() + ")[1个汉字长度为2，一个英文字母长度为1]");
                                    grid1.Range(i,w,i,w).SelectCells();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            //检测班级
            DataTable dt = getbj();
            // Runs only for the column whose header equals bj. Each cell there must be non-blank
            // after trimming. It must also equal some 班级名称 from getbj exactly, without trimming.
            for (int q = 1; q < grid1.Cols; q++)
            {
                if (grid1.Cell(0,q).Text == bj)
                {
                    progressBar1.Maximum = grid1.Rows - 1;
                    for (int i = 1; i < grid1.Rows; i++)
                    {
                        bz = false;
                        progressBar1.Value = i;
                        Application.DoEvents();
                        if (grid1.Cell(i,q).Text.Trim () == "")
                        {
                            panel4.Visible = false;
                            CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + q.ToString() + "列班级名称【为空】,不能导入!");
                            grid1.Range(i,q,i,q).SelectCells();
                            return;
                        }
                        for (int w = 0; w < dt.Rows.Count; w++)
                        {
                            if (grid1.Cell(i,q).Text == dt.Rows[w]["班级名称"].ToString())
                            {
                                bz = true;
                            }
                        }
                        if (!bz)
                        {
                            panel4.Visible = false;
                            CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + q.ToString()+"列班级名称【" +  grid1.Cell(i,q).Text + "】在系统中不存在");
                            grid1.Range(i,q,i,q).SelectCells();
                            return;
                        }
                    }
                }
            }
            // Locks the clear-before-import choice while the validated data waits to be imported.
            // toolStripButton2_Click or the end of an import unlocks it.
            checkBox1.Enabled = false;
            jy = true;
            panel4.Visible = false;
            CommonUtil.msginfo("校验数据成功！可以导入了！");
        }
        /// <summary>
        /// Returns the system's class list, whose 班级名称 column the class check compares against.
        /// </summary>
        private DataTable getbj()
        {
            return ClassInfoService.getcjbbj(false);
        }
        /// <summary>
        /// Import entry point. It requires data and a prior successful validation. If checkBox1 is
        /// checked it asks for confirmation, and declining cancels the whole import, not just the
        /// clearing. Accepting deletes all existing records for this score set and subject from the
        /// table of the current mode before importing. radioButton2 selects add mode; otherwise
        /// modify mode runs.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
           
            if (grid1.Rows == 1)
            {
                CommonUtil.msginfo("当前Excel工作表中无数据，不能导入！");
                return;
            }
            if (!jy)
            {
                CommonUtil.msginfo("请你先校验数据！");
                return;
            }
            if(checkBox1.Checked )
            {
                if (!CommonUtil.Confirm("请问导入前是否要清空之前的数据？"))
                {
                    return;
                }
                if (isBigQuestionMode == true)
                {
                    Bririnor.BLL.LargeQuestionScoreTable cjdtbll = new Bririnor.BLL.LargeQuestionScoreTable();
                    cjdtbll.Delete(selectedScoreSet.id, subjectName);
                }
                else
                {
                    Bririnor.BLL.Tbcjxt cjxtbll = new Bririnor.BLL.Tbcjxt();
                    cjxtbll.Delete(selectedScoreSet.id, subjectName);
                }
                
            }
            progressBar1.Visible = true;
            if (isBigQuestionMode == true)
            {
                if (radioButton2.Checked)
                {
                    zjdrdt();
                }
                else
                {
                    xgdrdt();
                }
            }
            else
            {
                if (radioButton2.Checked)
                {
                    zjdrxt();
                }
                else
                {
                    xgdrxt();
                }
                
            }
            // Whether the import succeeded or stopped early, the data must be validated again
            // before another import.
            checkBox1.Enabled = true;
            jy = false;
        }
        /// <summary>
        /// Makes panel4 a child of the form, brings it to the front and centres it, with 30 pixels
        /// taken off the height. For example, a 956×375 form and a 459×74 panel give Left = 248 and
        /// Top = 135 under integer division.
        /// </summary>
        private void szjdt()
        {
            this.Controls.Add(panel4);
            panel4.Parent = this;
            panel4.BringToFront();
            panel4.Left = (this.Width - panel4.Width) / 2;
            panel4.Top = (this.Height - panel4.Height-30) / 2;
            panel4.Visible = true;
        }

        /// <summary>
        /// Add mode for small questions. Every grid1 row becomes one new Tbcjxt record through
        /// AddCj.
        /// </summary>
        private void zjdrxt()
        {
            Bririnor.BLL.Tbcjxt bll = new Bririnor.BLL.Tbcjxt();
            // GetColumn runs once before any row is written. htdata is then filled with one key
            // per mapped field for each row.
            bll.GetColumn(subjectName, selectedScoreSet.id);
            // zd[r - 1] holds, as text, the grid1 column index for grid2 row r. It is left null
            // when the row has no mapping, but it is only read when column 2 is not empty.
            // Validation has already confirmed that such a header exists.
            string[] zd = new string[grid2.Rows - 1];
            for (int r = 1; r < grid2.Rows; r++)
            {
                for (int i = 1; i < grid1.Cols; i++)
                {
                    if (grid2.Cell(r, 2).Text == grid1.Cell(0,i).Text)
                    {
                        zd[r - 1] = i.ToString();
                        break;
                    }
                }
            }
            szjdt();
            progressBar1.Maximum = grid1.Rows - 1;
            for (int rr = 1; rr < grid1.Rows; rr++)
            {
                for (int r = 1; r < grid2.Rows; r++)
                {
                    string[] 类型;
                    类型 = grid2.Cell(r, 1).Tag.ToString().Split(new char[] { '|' });
                    if (grid2.Cell(r, 2).Text != "")
                    {
                       // The key is the part of the column 1 Tag before the pipe: a student field
                       // name, a question key, or 总分.
                       bll.htdata[类型[0]] = grid1.Cell(rr, Convert.ToInt32(zd[r - 1])).Text;
                    }
                }
                // These values come from the form, not from Excel, so every imported row is tied
                // to the selected score set and subject.
                bll.htdata["届别"] = selectedScoreSet.届别;
                bll.htdata["年级"] = selectedScoreSet.年级;
                bll.htdata["父id"] = selectedScoreSet.id;
                bll.htdata["科目"] = subjectName;
                progressBar1.Value = rr;
                Application.DoEvents();
                bll.AddCj();
            }

            panel4.Visible = false;
            TimerCloseMsg.StartKiller();
            CommonUtil.msginfo("导入数据成功！共计导入：" + (grid1.Rows -1).ToString() + "条数据");
        }
        /// <summary>
        /// Modify mode for large questions. Existing records for this set and subject are loaded
        /// with id and the three possible key columns. For each record, the first grid1 row whose
        /// key column matches is written back with xgCj under that record's id. Records with no
        /// match are left unchanged, and Excel rows with no match are not inserted.
        /// </summary>
        private void xgdrdt()
        {
            Bririnor.BLL.LargeQuestionScoreTable bll = new Bririnor.BLL.LargeQuestionScoreTable();
            DataSet ds = bll.GetList(" 父id=" + selectedScoreSet.id + " and 科目='" + SqlText(subjectName) + "'", "id,学籍号,姓名,考号");
            DataTable dt = ds.Tables[0];
            // grstr is 考号, 学籍号 or 姓名 from comboBox2. It is both a column of dt and the header that
            // grid1 must contain literally.
            string grstr = comboBox2.Text;
            for (int r = 1; r < grid2.Rows; r++)
            {
                // Clears the key field's own mapping so the matching key is not rewritten. The
                // cleared mapping stays cleared in grid2 after the import.
                if (grid2.Cell(r, 1).Text == grstr)
                {
                    if (grid2.Cell(r, 2).Text != "")
                    {
                        grid2.Cell(r, 2).Text = "";
                    }
                }
            }
            bool bz = false; int gr = 0;
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0,i).Text == grstr)
                {
                    gr = i;
                    bz = true;
                    break;
                }
            }
            // Returns before the progress panel is shown. toolStripButton7_Click still clears jy
            // afterwards.
            if (!bz)
            {
                CommonUtil.msginfo("你选择了以 " + grstr + " 更新数据,但要导入的数据里没有找到此列");
                return;
            }

            bll.GetColumn(subjectName, selectedScoreSet.id);
            string[] zd = new string[grid2.Rows - 1];
            for (int r = 1; r < grid2.Rows; r++)
            {
                for (int i = 1; i < grid1.Cols; i++)
                {
                    if (grid2.Cell(r, 2).Text == grid1.Cell(0,i).Text)
                    {
                        zd[r - 1] = i.ToString();
                        break;
                    }
                }
            }
            szjdt();
            progressBar1.Maximum = grid1.Rows - 1;
            for (int rr = 0; rr < dt.Rows.Count; rr++)
            {
                for (int i = 1; i < grid1.Rows; i++)
                {
                    // The comparison is exact, with no trimming. If several Excel rows share a
                    // key, only the first is used. If several records share a key, each of them
                    // receives that same row.
                    if (dt.Rows[rr][grstr].ToString() == grid1.Cell(i,gr).Text)
                    {
                        for (int ii = 1; ii < grid2.Rows; ii++)
                        {
                            string[] 类型;
                            类型 = grid2.Cell(ii, 1).Tag.ToString().Split(new char[] { '|' });
                            if (grid2.Cell(ii, 2).Text != "")
                            {
                                bll.htdata[类型[0]] = grid1.Cell(i,Convert.ToInt32(zd[ii - 1])).Text;
                            }
                        }
                        bll.htdata["届别"] = selectedScoreSet.届别;
                        bll.htdata["年级"] = selectedScoreSet.年级;
                        bll.htdata["父id"] = selectedScoreSet.id;
                        bll.htdata["科目"] = subjectName;
                        // The bar shows the position of the matched Excel row, not the number of
                        // records processed.
                        progressBar1.Value = i;
                        Application.DoEvents();
                        bll.xgCj(dt.Rows[rr]["id"].ToString());
                        break;
                    }
                }
            }

            panel4.Visible = false;
            TimerCloseMsg.StartKiller();
            CommonUtil.msginfo("修改方式导入数据成功！共计导入：" + (grid1.Rows - 1).ToString() + "条数据");
        }

        /// <summary>
        /// Add mode for large questions. It follows the same mapping and per-row htdata steps as
        /// zjdrxt, but inserts into LargeQuestionScoreTable.
        /// </summary>
        private void zjdrdt()
        {
            Bririnor.BLL.LargeQuestionScoreTable bll = new Bririnor.BLL.LargeQuestionScoreTable();
            bll.GetColumn(subjectName, selectedScoreSet.id);
            string[] zd = new string[grid2.Rows - 1];
            for (int r = 1; r < grid2.Rows; r++)
            {
                for (int i = 1; i < grid1.Cols; i++)
                {
                    if (grid2.Cell(r, 2).Text == grid1.Cell(0,i).Text)
                    {
                        zd[r - 1] = i.ToString();
                        break;
                    }
                }
            }
            szjdt();
            progressBar1.Maximum = grid1.Rows - 1;
            for (int rr = 1; rr < grid1.Rows; rr++)
            {
                for (int r = 1; r < grid2.Rows; r++)
                {
                    string[] 类型;
                    类型 = grid2.Cell(r, 1).Tag.ToString().Split(new char[] { '|' });
                    if (grid2.Cell(r, 2).Text != "")
                    {
                        bll.htdata[类型[0]] = grid1.Cell(rr, Convert.ToInt32(zd[r - 1])).Text;
                    }
                }
                bll.htdata["届别"] = selectedScoreSet.届别;
                bll.htdata["年级"] = selectedScoreSet.年级;
                bll.htdata["父id"] = selectedScoreSet.id;
                bll.htdata["科目"] = subjectName;
                progressBar1.Value = rr;
                Application.DoEvents();
                bll.AddCj();
            }

            panel4.Visible = false;
            TimerCloseMsg.StartKiller();
            CommonUtil.msginfo("导入数据成功！共计导入：" + (grid1.Rows - 1).ToString() + "条数据");
        }
        /// <summary>
        /// Modify mode for small questions. It uses the same key matching and update flow as
        /// xgdrdt, but reads and writes Tbcjxt.
        /// </summary>
        private void xgdrxt()
        {
            Bririnor.BLL.Tbcjxt bll = new Bririnor.BLL.Tbcjxt();
            DataSet ds = bll.GetList(" 父id=" + selectedScoreSet.id + " and 科目='" + SqlText(subjectName) + "'", "id,学籍号,姓名,考号");
            DataTable dt = ds.Tables[0];
            string grstr = comboBox2.Text;
            for (int r = 1; r < grid2.Rows; r++)
            {
                if (grid2.Cell(r, 1).Text == grstr)
                {
                    if (grid2.Cell(r, 2).Text != "")
                    {
                        grid2.Cell(r, 2).Text = "";
                    }
                }
            }
            bool bz = false; int gr = 0;
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0,i).Text == grstr)
                {
                    gr = i;
                    bz = true;
                    break;
                }
            }
            if (!bz)
            {
                CommonUtil.msginfo("你选择了以 " + grstr + " 更新数据,但要导入的数据里没有找到此列");
                return;
            }

            bll.GetColumn(subjectName, selectedScoreSet.id);
            string[] zd = new string[grid2.Rows - 1];
            for (int r = 1; r < grid2.Rows; r++)
            {
                for (int i = 1; i < grid1.Cols; i++)
                {
                    if (grid2.Cell(r, 2).Text == grid1.Cell(0,i).Text)
                    {
                        zd[r - 1] = i.ToString();
                        break;
                    }
                }
            }
            szjdt();
            progressBar1.Maximum = grid1.Rows - 1;
            for (int rr = 0; rr < dt.Rows.Count; rr++)
            {
                for (int i = 1; i < grid1.Rows; i++)
                {
                    if (dt.Rows[rr][grstr].ToString() == grid1.Cell(i,gr).Text)
                    {
                        for (int ii = 1; ii < grid2.Rows; ii++)
                        {
                            string[] 类型;
                            类型 = grid2.Cell(ii, 1).Tag.ToString().Split(new char[] { '|' });
                            if (grid2.Cell(ii, 2).Text != "")
                            {
                                bll.htdata[类型[0]] = grid1.Cell(i,Convert.ToInt32(zd[ii - 1])).Text;
                            }
                        }
                        bll.htdata["届别"] = selectedScoreSet.届别;
                        bll.htdata["年级"] = selectedScoreSet.年级;
                        bll.htdata["父id"] = selectedScoreSet.id;
                        bll.htdata["科目"] = subjectName;
                        progressBar1.Value = i;
                        Application.DoEvents();
                        bll.xgCj(dt.Rows[rr]["id"].ToString());
                        break;
                    }
                }
            }

            panel4.Visible = false;
            TimerCloseMsg.StartKiller();
            CommonUtil.msginfo("修改导入数据成功！共计导入：" + (grid1.Rows - 1).ToString() + "条数据");
        }
       
        /// <summary>
        /// Loads grid1 from text on the clipboard instead of a file. textBox1 and comboBox1 are not
        /// changed. bdzd then remaps the fields and clears any earlier validation.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            if (!iData.GetDataPresent(DataFormats.Text))
            {
                CommonUtil.msginfo("剪贴板中不是文本数据,不能读取!");
                return;
            }
            DataTable dt = CommonUtil.CliptoDt();
            // A table with no columns is how CliptoDt reports that nothing usable was read. The
            // message lists the possible causes.
            if(dt.Columns.Count ==0)
            {
                CommonUtil.msginfo("原因:(1)剪贴板中没有数据;(2)不是规范数据(第一行名称不能相同,不能为空;(3)只支持Exccel中复制的数据");
                return;
            }
            CommonUtil.bindgrid(dt,grid1);
            bdzd();
        }

        /// <summary>
        /// Cancels a validation: checkBox1 can be changed again, and import is refused until the
        /// data is validated again.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            checkBox1.Enabled =true;

            jy = false;
        }

        /// <summary>
        /// Locks grid2 while the current cell is in column 1, so the target field names cannot be
        /// edited while the Excel mapping in column 2 can.
        /// </summary>
        private void grid2_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            if (e.Col == 1)
            {
                grid2.Locked = true ;
            }
            else
            {
                grid2.Locked = false;
            }
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Fires on both checking and unchecking. In modify mode the existing records are the ones
        /// being updated, so clearing is switched off and unchecked. Switching back to add mode
        /// re-enables checkbox1 but leaves it unchecked.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            checkBox1.Enabled = false;
            checkBox1.Checked = false;
        }

        /// <summary>
        /// Add mode allows clearing existing data first again, but does not re-check the box.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            checkBox1.Enabled = true;
        }

        /// <summary>
        /// Only modify mode uses the key column, so choosing one switches to modify mode.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioButton1.Checked = true;
        }



    }
}
