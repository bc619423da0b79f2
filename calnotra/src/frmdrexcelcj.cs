/*
 * Imports score rows from an Excel sheet, or from copied Excel text, into the score table
 * described by opencjb. Opening a file lists its sheets. Choosing a sheet reads it into grid1, and
 * bdzd then offers grid1's headers as choices in grid2, where each target field or subject is
 * mapped to one header. The check button cleans and validates the mapped columns of grid1 in place
 * and only then sets jy. The import button needs jy, may clear old records, then either
 * bulk-inserts new rows (zjdr2) or updates records matched on the key chosen in comboBox2 (xgdr),
 * and clears jy again. Types, lengths and full marks live in grid2 cell Tags filled by getcjzd,
 * which reads opencjb.科目 and 年级 during Load, so opencjb must be filled before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Bririnor.Common;

namespace calnotra
{
    /// <summary>
    /// grid1 holds the data to import, with headers in row 0 and data from row 1. grid2 holds one
    /// mapping row per target field from row 1. Most loops below start at index 1, so the header
    /// row and the row-number column are skipped.
    /// </summary>
    public class frmdrexcelcj : Form
    {
        /// <summary>
        /// Set only after a full successful check. Import refuses to run while it is false and
        /// clears it afterwards, so every import needs a fresh check.
        /// </summary>
        bool jy;
        /// <summary>
        /// 科目 is a comma-separated subject list, 年级 selects the full marks, and id becomes 父id of
        /// every imported row.
        /// </summary>
        public ScoreTables.ScoreTableInfo opencjb = new ScoreTables.ScoreTableInfo();
        public frmdrexcelcj()
        {
            InitializeComponent();
        }

        private void frmdrexcelcj_Load(object sender, EventArgs e)
        {
            // Setting this index fires comboBox2_SelectedIndexChanged, which checks radioButton1.
            // The next line must come after it so the form opens in add mode.
            comboBox2.SelectedIndex = 0;

            radioButton2.Checked = true;
            // Rows = 1 leaves only the header row, so getcjzd can append field rows from index 1.
            // Column 0 is the row-number column and only carries the length Tag.
            grid2.Rows = 1; grid2.Cols = 3;
            grid2.Column(0).Width = 30;
            grid2.Column(1).Width = 110;
            grid2.Column(2).Width = 110;
            // Column 2 is the mapping column. Its drop-down items are filled later by bdzd from
            // grid1's headers.
            grid2.Column(2).CellType = FlexCell.CellTypeEnum.ComboBox;
            grid2.Cell(0, 1).Text = "成绩表中字段";
            grid2.Cell(0, 2).Text = "Excel模版中字段";

            grid2.DisplayFocusRect = false;
            grid2.DisplayDateTimeMask = true;
            grid2.DefaultFont = new Font("Tahoma", 8);
            grid2.DrawMode = FlexCell.DrawModeEnum.OwnerDraw;
            grid2.BorderStyle = FlexCell.BorderStyleEnum.FixedSingle;
            grid2.FixedRowColStyle = FlexCell.FixedRowColStyleEnum.Flat;

            // getcjzd runs last because it adds rows under the column layout set above and reads
            // opencjb.
            getcjzd();
        }

        /// <summary>
        /// Rebuilds grid2 with one row per score field, then one numeric row per subject. Column 1
        /// Tag holds the type, column 0 Tag the length and column 2 Tag the full mark. With 5
        /// fields and 科目 "语文,数学", rows 1-5 are fields, rows 6-7 are subjects, and Rows is 8.
        /// </summary>
        private void getcjzd()
        {
            // An empty condition is passed, so no filter is applied here, and field rows follow
            // the order GetList returns.
            Bririnor.BLL.Tbcjglzd zd = new Bririnor.BLL.Tbcjglzd();
            DataSet ds = zd.GetList("");
            DataTable dt = ds.Tables[0];
            // Setting Rows to the count plus one keeps row 0 as the header and drops rows left
            // from an earlier call, so this method can run again after the subject settings
            // change.
            grid2.Rows = dt.Rows.Count + 1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid2.Cell(i + 1, 1).Text = dt.Rows[i]["名称"].ToString();
                grid2.Cell(i + 1, 1).Tag = dt.Rows[i]["类型"].ToString();
                grid2.Cell(i + 1, 0).Tag = dt.Rows[i]["长度"].ToString();
            }
            // Split does not trim, so "语文, 数学" yields a subject " 数学" that matches no header and
            // no subject record. An empty 科目 yields one subject row with empty text.
            string[] km = opencjb.科目.Split(',');
            // a is the first subject row. With 5 fields it is 6, and the full-mark search below
            // starts there.
            int a = grid2.Rows;
            grid2.Rows = grid2.Rows + km.Length;
            for (int i=0;i<km.Length;i++)
            {
                grid2.Cell(i+a,1).Text = km[i];
                grid2.Cell(i+a,1).Tag="数值型";
            }
            Bririnor.BLL.Tbkm kmbll = new Bririnor.BLL.Tbkm();
            // 年级 goes through SqlText, so a quote inside it stays within the literal.
            ds = kmbll.GetList(" 年级='" + SqlText(opencjb.年级) + "'");
            dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Full marks are looked up only among the subject rows, which start right after
                // the fields.
                for (int j = a; j < grid2.Rows; j++)
                {
                    // Names are matched exactly. If the list holds the same subject twice, the
                    // later record's 满分 replaces the earlier one in the Tag.
                    if (grid2.Cell(j, 1).Text == dt.Rows[i]["科目"].ToString())
                    {
                        grid2.Cell(j, 2).Tag = dt.Rows[i]["满分"].ToString();
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Characters that encode to more than one byte in the system code page count as 2, others
        /// as 1. Under a double-byte code page, "张三ab" gives 6.
        /// </summary>
        public int Text_Length(string Text)
        {
            int tcount = 0;
	        for (int i = 0; i < Text.Length; i++)
	        {
		        System.Byte[] Length = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));		
		        if (Length.Length > 1)
		        {
			        tcount += 2;
		        }
		        else
		        {
			        tcount += 1;
		        }
	        }
	        return tcount;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Parses with the invariant culture, so " 1,234.50" gives "1234.50". Text that is not a
        /// number throws FormatException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number = decimal.Parse(value.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Opens the file with its associated program.
            if (textBox1.Text != "")
            {
                System.Diagnostics.Process.Start(textBox1.Text);
            }
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "选择Excel文件";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog1.Filter = "Excel文件(*.xls，*.xlsx)|*.xls;*.xlsx";
            // Cancelling keeps the current file and grid.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBox1.Text = openFileDialog1.FileName;
            }
            else
            {
                return;
            }
            // GetSheet resets the cursor itself before showing an error, so the message box does
            // not appear under a wait cursor. The reset below runs in both cases.
            this.Cursor = Cursors.WaitCursor;
            GetSheet();
            this.Cursor = Cursors.Default;
        }

        private void GetSheet()
        {

            try
            {
                // If opening the file or listing its sheets fails, control lands in the catch
                // below before comboBox1 is cleared, so comboBox1 and grid1 keep their current
                // content.
                Excel ex = new Excel();
                ex.openexcel(textBox1.Text);
                string[] sheet = ex.GetSheet();
                comboBox1.Items.Clear();
                for (int i = 0; i < sheet.Length; i++)
                {
                    comboBox1.Items.Add(sheet[i]);
                }
                // A workbook with no sheet names leaves comboBox1 empty and triggers no read, so
                // grid1 keeps its previous data.
                if (comboBox1.Items.Count > 0)
                {
                    comboBox1.SelectedIndex = 0;
                }

            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                // The match relies on the localized text of the file-in-use error. Other errors
                // show their own message.
                if (e.Message.IndexOf("正由另一进程使用") >= 0)
                {
                    CommonUtil.msgerr("此Excel文件正在由另一程序使用，请先关闭！");
                }
                else
                {
                    CommonUtil.msgerr(e.Message);
                }
            }
        }

        private void ReadExcel()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                szjd();
                Excel ex = new Excel();
                ex.openexcel(textBox1.Text);
                // DoEvents lets the progress panel shown by szjd paint before the long read.
                Application.DoEvents();
                // The sheet is read by the name shown in comboBox1. progressBar1 is handed over so
                // the helper can report progress while it reads.
                System.Data.DataTable dt = ex.ReadCellDt(comboBox1.Text, progressBar1);
                Application.DoEvents();
                // grid1 is rebuilt from the table. Its row 0 then holds the headers that bdzd
                // offers as mapping choices.
                CommonUtil.bindgrid(dt, grid1);
                panel4.Visible = false;
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                panel4.Visible = false;
                this.Cursor = Cursors.Default;
                CommonUtil.msgerr(e.Message);
            }
        }
        /// <summary>
        /// This also fires when GetSheet selects the first sheet, so opening a file loads and maps
        /// it at once.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadExcel();
            bdzd();
        }
        /// <summary>
        /// Clears every mapping and offers an empty choice plus each grid1 header. It then
        /// auto-maps fields whose name equals a header exactly.
        /// </summary>
        private void bdzd()
        {
            // New data invalidates any earlier check, so import is blocked until the check runs
            // again.
            jy = false;
            // Columns are fitted from 1, skipping the row-number column.
            for (int j = 1; j < grid1.Cols; j++)
            {
                grid1.Column(j).AutoFit();
            }
            grid2.Column(2).CellType = FlexCell.CellTypeEnum.ComboBox;
            FlexCell.ComboBox cmb = this.grid2.ComboBox(2);
            cmb.Locked = true;
            cmb.Items.Clear();
            // The empty first item lets the user clear a mapping. The check and both imports treat
            // an empty mapping as unmapped.
            cmb.Items.Add("");
            for (int i = 1; i < grid2.Rows; i++)
            {
                grid2.Cell(i, 2).Text = "";
            }

            for (int i = 1; i < grid1.Cols; i++)
            {
                cmb.Items.Add(grid1.Cell(0, i).Text);
            }

            for (int j = 1; j < grid2.Rows; j++)
            {
                grid2.Cell(j, 2).Text = "";
                for (int l = 1; l < grid1.Cols; l++)
                {
                    // The match is exact and case-sensitive, and break keeps the leftmost header.
                    // A field 姓名 therefore maps to a header 姓名 but not to " 姓名".
                    if (grid2.Cell(j, 1).Text == grid1.Cell(0, l).Text)
                    {
                        grid2.Cell(j, 2).Text = grid1.Cell(0, l).Text;
                        break;
                    }
                }
            }        
        }
        #region 右键功能
        private void 删除当前行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so only data rows are removed.
            if (grid1.Selection.FirstRow < 1)
            {
                return;
            }
            grid1.RemoveItem(grid1.Selection.FirstRow);
        }

        private void 删除所选行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstRow < 0)
            {
                return;
            }
            // The selection can be dragged upward, so the two ends are ordered first. Selecting
            // from row 7 up to row 4 gives b = 4 and a = 7, and rows 7, 6, 5 and 4 are removed.
            int a = grid1.Selection.LastRow;
            int b = grid1.Selection.FirstRow;
            if (a < b)
            {
                int t = b;
                b = a;
                a = t;
            }
            // Rows are removed from the bottom up so each removal does not shift the rows still to
            // go.
            for (int i = a; i >= b; i--)
            {
                grid1.RemoveItem(i);
            }

        }

        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grid1.Selection.CopyData();
        }
        #endregion

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // The panel is shown first, so each early return below hides it again before showing
            // its message.
            panel4.Visible = true;
            progressBar1.Visible = true;
            string bjm = "";
            // Rows == 1 means grid1 has only its header row.
            if (grid1.Rows == 1)
            {
                panel4.Visible = false;
                CommonUtil.msginfo("当前无数据，不能导入！");
                return;
            }
            // The combo items are the empty entry plus the headers added by bdzd.
            FlexCell.ComboBox cmb = this.grid2.ComboBox(2);
            bool ya = false;
            // Each mapped name must still be one of the combo items, that is, a header of the
            // loaded data. A typed or stale name stops the check at that row.
            for (int i = 1; i < grid2.Rows; i++)
            {
                ya = false;
                // An empty mapping is not looked up, so leaving a field unmapped is allowed,
                // except for 班级 and 姓名 below.
                if (grid2.Cell(i, 2).Text != "")
                {
                    for (int j = 0; j < cmb.Items.Count; j++)
                    {
                        if (grid2.Cell(i, 2).Text == cmb.Items[j].ToString())
                        {
                            ya = true;
                            break;
                        }
                    }
                    if (ya == false)
                    {
                        panel4.Visible = false;
                        CommonUtil.msginfo("你要导入的字段：【" + grid2.Cell(i, 2).Text + "】不存在（第" + i.ToString() + "行)");
                        grid2.Range(i, 2, i, 2).SelectCells(); return;
                    }
                }
            }          
            // 班级 and 姓名 are the only fields that must be mapped. bjm keeps the Excel header of the
            // class column for the class check below.
            for (int j = 1; j < grid2.Rows; j++)
            {
                if (grid2.Cell(j, 1).Text == "班级")
                {
                    if (grid2.Cell(j, 2).Text == "")
                    {
                        panel4.Visible = false;
                        CommonUtil.msginfo("班级信息必须导入!");
                        return;
                    }
                    bjm = grid2.Cell(j, 2).Text;
                }
                if (grid2.Cell(j, 1).Text == "姓名")
                {
                    if (grid2.Cell(j, 2).Text == "")
                    {
                        panel4.Visible = false;
                        CommonUtil.msginfo("姓名信息必须导入!");
                        return;
                    }
                }
            }
            // Progress here counts grid2 rows, one step per field or subject. It is reset to
            // grid1's rows for the class check.
            progressBar1.Maximum = grid2.Rows - 1;
            for (int j = 1; j < grid2.Rows; j++)
            {
                progressBar1.Value = j; Application.DoEvents();
                string lmm = grid2.Cell(j, 2).Text;
                string lx = grid2.Cell(j, 1).Tag.ToString();
                int cd = 0;
                int mf = 0;
                // The length Tag is parsed only when it is not empty. An empty Tag leaves cd at 0.
                if (grid2.Cell(j, 0).Tag.ToString() != "")
                {
                    cd = Convert.ToInt32(grid2.Cell(j, 0).Tag.ToString());
                }
                // getcjzd sets this Tag only on subject rows, so mf is the subject's full mark.
                if (grid2.Cell(j, 2).Tag.ToString() != "")
                {
                    mf = Convert.ToInt32(grid2.Cell(j, 2).Tag.ToString());
                }
                string sj = "";
                // The loop does not break, so every grid1 column whose header equals the mapped
                // name is checked. With two headers named 数学, both columns are cleaned and
                // checked.
                for (int i = 1; i < grid1.Cols; i++)
                {
                    if (grid1.Cell(0, i).Text == lmm)
                    {
                        for (int a = 1; a < grid1.Rows; a++)
                        {
                            // Every mapped cell is trimmed and stripped of single quotes in place,
                            // before any type check, so later checks and the import see this text.
                            sj = grid1.Cell(a, i).Text.Trim().Replace("'", "");
                            grid1.Cell(a, i).Text = sj;
                            // getcjzd tags every subject row 数值型, so every mapped subject takes
                            // this branch. An empty numeric cell passes and stays empty.
                            if (lx == "数值型")
                            {
                                if (sj != "")
                                {
                                    // Full-width digits and the marks 、 and 。 become ASCII digits
                                    // and a dot, e.g. "８５。５" becomes "85.5". The cleaned text is
                                    // written back so the import uses it.
                                    sj = sj.Replace("、", ".");
                                    sj = sj.Replace("。", ".");
                                    sj = sj.Replace("、", ".");
                                    sj = sj.Replace("。", ".");
                                    sj = sj.Replace("１", "1");
                                    sj = sj.Replace("２", "2");
                                    sj = sj.Replace("３", "3");
                                    sj = sj.Replace("４", "4");
                                    sj = sj.Replace("５", "5");
                                    sj = sj.Replace("６", "6");
                                    sj = sj.Replace("７", "7");
                                    sj = sj.Replace("８", "8");
                                    sj = sj.Replace("９", "9");
                                    sj = sj.Replace("０", "0");
                                    grid1.Cell(a, i).Text = sj;
                                    // The number test sees the cleaned text, so "８５" is tested as
                                    // "85".
                                    if (!CommonUtil.IsNumber(sj))
                                    {
                                        panel4.Visible = false;
                                        CommonUtil.msginfo("第：" + a.ToString() + "行,第：" + i.ToString() + "列 必须为一个数值");
                                        grid1.Range(a, i, a, i).SelectCells();
                                        return;
                                    }
                                    // A full mark of 0 means none was found for the subject, and
                                    // the limit is skipped. With 100, "100" passes and "100.5" is
                                    // rejected.
                                    if (mf != 0)
                                    {
                                        // The cell is compared as a double against the integer
                                        // full mark.
                                        if (Convert.ToDouble(sj) > mf)
                                        {
                                            panel4.Visible = false;
                                            CommonUtil.msginfo("第：" + a.ToString() + "行,第：" + i.ToString() + "列数据超过【" + grid1.Cell(a, i).Text + "】满分：" + mf);
                                            grid1.Range(a, i, a, i).SelectCells();
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Length counts double-byte characters as 2, matching the message.
                                // With no stored length cd stays 0, so any non-empty text is then
                                // over the limit.
                                if (Text_Length(grid1.Cell(a, i).Text) > cd)
                                {
                                    panel4.Visible = false;
                                    CommonUtil.msginfo("第：" + a.ToString() + "行,第：" + i.ToString() + "列 数据超过了数据长度(" + cd + ")[1个汉字长度为2，一个英文字母长度为1]");
                                    grid1.Range(a, i, a, i).SelectCells();
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // The class list is fetched once and reused for every data row.
            System.Data.DataTable bj = getbj();
            for (int j = 1; j < grid1.Cols; j++)
            {
                // Every column whose header equals bjm is checked, row by row from 1.
                if (grid1.Cell(0, j).Text == bjm)
                {
                    progressBar1.Maximum = grid1.Rows - 1;
                    for (int i = 1; i < grid1.Rows; i++)
                    {
                        ya = false;
                        progressBar1.Value = i;
                        Application.DoEvents(); if (grid1.Cell(i, j).Text.Trim() == "")
                        {
                            panel4.Visible = false;
                            CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + j.ToString() + "列班级名称【为空】,不能导入!");
                            grid1.Range(i, j, i, j).SelectCells();
                            return;
                        }

                        // The scan does not stop at a match. The outcome is the same, because ya
                        // only ever turns true.
                        for (int a = 0; a < bj.Rows.Count; a++)
                        {
                            // The class column was already trimmed by the loop above, because 班级
                            // must be mapped. Names are compared as that trimmed text against the
                            // class list.
                            if (grid1.Cell(i, j).Text == bj.Rows[a]["班级名称"].ToString())
                            {
                                ya = true;
                            }
                        }
                        if (ya == false)
                        {
                            panel4.Visible = false;
                            CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + j.ToString() + "列班级名称【" + grid1.Cell(i, j).Text + "】在系统中不存在");
                            grid1.Range(i, j, i, j).SelectCells();
                            return;

                        }
                    }
                }
            }
            // Locking the mode buttons keeps add or update fixed between a passed check and the
            // import. Import or cancel frees them again.
            radioButton1.Enabled = false;
            radioButton2.Enabled = false;
            // jy is set only here, after every mapped column and every class name has passed.
            jy = true;
            panel4.Visible = false;
            CommonUtil.msginfo("校验数据成功！可以导入了！");
        }

        private DataTable getbj()
        {
            // The false argument is passed through as is. The returned table is read by its 班级名称
            // column in the check above.
            return ClassInfoService.getcjbbj(false);
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // An empty grid is refused before the jy test, so this message appears even when a
            // check has passed.
            if (grid1.Rows == 1)
            {
                CommonUtil.msginfo("当前Excel工作表中无数据，不能导入！");
                return;
            }
            if (jy == false)
            {
                CommonUtil.msginfo("请你先校验数据！");
                return;
            }
            if (checkBox1.Checked == true)
            {
                if (CommonUtil.Confirm("请问导入前是否要清空之前的数据？") == false)
                {
                    return;
                }
                // Clearing is offered only in add mode, because radioButton1 disables the box. It
                // runs after confirmation and before the insert.
                Bririnor.BLL.Tbcj bll = new Bririnor.BLL.Tbcj();
                // delcjb gets opencjb.id, the same value that becomes 父id of the rows inserted
                // next.
                bll.delcjb(opencjb.id);
            }
            progressBar1.Visible = true;
            // radioButton2 selects the bulk insert. Otherwise records are updated by the key
            // chosen in comboBox2.
            if (radioButton2.Checked == true)
            {
                zjdr2();
            }
            else
            {
                xgdr();
            }
            // These lines run once the chosen import returns, including after it reports a
            // failure, so every import attempt needs a fresh check.
            radioButton1.Enabled = true;
            radioButton2.Enabled = true;
            jy = false;

        }

        /// <summary>
        /// Reparents and centres the progress panel. With a form 1053 wide and a panel 459 wide,
        /// Left is 297; the -30 lifts it slightly.
        /// </summary>
        private void szjd()
        {
            // panel4 is added to the form's own controls and brought to the front, so it covers
            // the grids.
            this.Controls.Add(panel4);
            panel4.Parent = this;
            panel4.BringToFront();
            panel4.Left = (this.Width - panel4.Width) / 2;
            panel4.Top = (this.Height - panel4.Height - 30) / 2;
            panel4.Visible = true;
        }

        private void zjdr2()
        {
            // The table always starts with 父id, 届别 and 年级, which are filled from opencjb for every
            // row.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("父id", System.Type.GetType("System.Int32"));
            dt.Columns.Add("届别", System.Type.GetType("System.String"));
            dt.Columns.Add("年级", System.Type.GetType("System.String"));
            szjd();

            // One column is added per mapped grid2 row, named by the text in column 1. Two grid2
            // rows with the same text would make Columns.Add throw DuplicateNameException.
            for (int i = 1; i < grid2.Rows; i++)
            {
                if (grid2.Cell(i, 2).Text != "")
                {
                    string zdm = grid2.Cell(i, 1).Text;
                    // 届别 and 年级 are filled from opencjb below. Adding them again would throw on a
                    // duplicate column name.
                    if (zdm != "届别" && zdm != "年级")
                    {
                        string lx = grid2.Cell(i, 1).Tag.ToString();
                        lx = "文本型";
                        if (lx == "数值型")
                        {
                            if (zdm == "座号")
                            {
                                dt.Columns.Add(zdm, System.Type.GetType("System.Int32"));
                            }
                            else
                            {
                                dt.Columns.Add(zdm, System.Type.GetType("System.Decimal"));
                            }
                        }
                        else
                        {
                            dt.Columns.Add(zdm, System.Type.GetType("System.String"));
                        }
                    }
                }
            }

            for (int i = 1; i < grid1.Cols; i++)
            {
                // Header tags are cleared first so a column mapped in an earlier import is not
                // written again.
                grid1.Cell(0, i).Tag = "";
            }
            for (int i = 1; i < grid2.Rows; i++)
            {
                for (int j = 1; j < grid1.Cols; j++)
                {
                    if (grid2.Cell(i, 2).Text == grid1.Cell(0, j).Text)
                    {
                        // The header Tag holds the target field. If two fields map to one header,
                        // the later one wins.
                        grid1.Cell(0, j).Tag = grid2.Cell(i, 1).Text;
                        break;
                    }
                }
            }
            progressBar1.Maximum = grid1.Rows - 1;
            for (int i = 1; i < grid1.Rows; i++)
            {
                progressBar1.Value = i;
                // Columns with no mapped header stay DBNull in the new row.
                System.Data.DataRow dr = dt.NewRow();
                for (int j = 1; j < grid1.Cols; j++)
                {
                    string clm = grid1.Cell(0, j).Tag.ToString();
                    if (clm != "")
                    {
                        // Cell text is stored as it is, so an empty cell becomes an empty string,
                        // not DBNull.
                        dr[clm] = grid1.Cell(i, j).Text;
                    }
                }
                // These overwrite any value copied from a mapped column of the same name.
                dr["届别"] = opencjb.届别;
                dr["年级"] = opencjb.年级;
                dr["父id"] = opencjb.id;
                dt.Rows.Add(dr);
            }
            // All rows go to tbcj in one bulk-copy call. Only its bool result decides between the
            // success and failure messages.
            bool a = Bririnor.DBUtility.DbHelperSQL.SqlBulkCopyDt("tbcj", dt);
            panel4.Visible = false;
            if (a)
            {
                panel4.Visible = false;
                TimerCloseMsg.StartKiller();
                // The count shown is every data row in grid1.
                CommonUtil.msginfo("导入数据成功！共计导入：" + (grid1.Rows - 1).ToString() + "条数据");
            }
            else
            {
                CommonUtil.msgerr("导入失败！");
            }


        }


        private void xgdr()
        {
            try
            {
                Bririnor.BLL.Tbcj bll = new Bririnor.BLL.Tbcj();
                // Loads only id and the three possible keys for records under this table.
                DataSet ds = bll.GetList("父id=" + opencjb.id, "id,姓名,学籍号,考号");
                DataTable dt = ds.Tables[0];
                bll.GetColumn(opencjb.科目);
                // excelname has one slot per grid2 data row. A slot stays null when its mapping
                // matches no header.
                string[] excelname = new string[grid2.Rows - 1];
                // zd is both the grid2 field name and the stored-record column used as the key. It
                // is one of 考号, 学籍号 or 姓名, the columns loaded above.
                string zd = comboBox2.Text;
                for (int i = 1; i < grid2.Rows; i++)
                {
                    if (grid2.Cell(i, 1).Text == zd)
                    {
                        if (grid2.Cell(i, 2).Text != "")
                        {
                            // The key field is unmapped here, so matching records keep their key
                            // value. The cleared mapping stays visible in grid2 after the import.
                            grid2.Cell(i, 2).Text = "";
                        }
                    }
                }
                bool czd = false;
                int excelzd = 0;
                for (int j = 1; j < grid1.Cols; j++)
                {
                    // The key column is found by an Excel header equal to the key field name
                    // itself, not through the mapping in grid2.
                    if (grid1.Cell(0, j).Text == zd)
                    {
                        excelzd = j;
                        czd = true;
                        break;
                    }
                }
                // Nothing has been written when this returns. The caller still frees the mode
                // buttons and clears jy.
                if (czd == false)
                {
                   CommonUtil.msginfo("你选择了以 "+zd+" 更新数据,但要导入的数据里没有找到此列");
                   return;
                }
                for (int i = 1; i < grid2.Rows; i++)
                {
                    for (int j = 1; j < grid1.Cols; j++)
                    {
                        if (grid2.Cell(i, 2).Text == grid1.Cell(0, j).Text)
                        {
                            // There is no break here, so if several Excel headers share the mapped
                            // name, the rightmost column wins.
                            excelname[i - 1] = j.ToString();
                        }
                    }
                }
                szjd();
                progressBar1.Maximum = grid1.Rows - 1;
                // Each stored record scans grid1 from the top, so the work grows with records
                // times rows.
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    for (int j = 1; j < grid1.Rows; j++)
                    {
                        // Keys are compared as exact strings. Each stored record takes the first
                        // Excel row with the same key, later duplicates are ignored, and records
                        // with no matching row are left unchanged.
                        if (dt.Rows[i][zd].ToString() == grid1.Cell(j, excelzd).Text)
                        {
                            for (int l = 1; l < grid2.Rows; l++)
                            {
                                if (grid2.Cell(l, 2).Text != "")
                                {
                                    // excelname is indexed by grid2 row minus one and holds the
                                    // grid1 column number as text. For example, grid2 row 3 mapped
                                    // to grid1 column 4 stores "4" in excelname[2].
                                    bll.htdata[grid2.Cell(l, 1).Text] = grid1.Cell(j, Convert.ToInt32(excelname[l - 1])).Text;
                                }
                            }
                            bll.htdata["届别"] = opencjb.届别;
                            bll.htdata["年级"] = opencjb.年级;
                            bll.htdata["父id"] = opencjb.id;
                            // The total is cleared on every updated record. htdata is reused
                            // across records, but every key set for one record is set again for
                            // the next, so no value carries over.
                            bll.htdata["总分"] = null;
                            // Progress shows the Excel row just matched, so the bar can jump
                            // around rather than rise steadily.
                            progressBar1.Value = j;
                            Application.DoEvents();
                            bll.xgCj(dt.Rows[i]["id"].ToString());
                            break;
                        }
                    }
                }
                panel4.Visible = false;
                TimerCloseMsg.StartKiller();
                // The count is grid1's data rows, which can differ from the number of records
                // actually matched and updated.
                CommonUtil.msginfo("修改方式导入数据成功！共计导入：" + (grid1.Rows - 1).ToString() + "条数据");
            }
            catch (Exception e)
            {
                panel4.Visible = false;
                // The full exception text, stack trace included, is shown.
                CommonUtil.msginfo(e.ToString());
            }

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Only text on the clipboard is accepted. CliptoDt returns no columns when the text
            // cannot form a table.
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text) == false)
            {
                CommonUtil.msginfo("剪贴板中不是文本数据,不能读取!");
                return;
            }
            System.Data.DataTable ex = CommonUtil.CliptoDt();
            if (ex.Columns.Count == 0)
            {
                CommonUtil.msginfo("原因:(1)剪贴板中没有数据;(2)不是规范数据(第一行名称不能相同,不能为空;(3)只支持Exccel中复制的数据");
                return;
            }
            // Clipboard data replaces grid1 and is mapped the same way as a sheet, which also
            // clears jy through bdzd.
            CommonUtil.bindgrid(ex, grid1);
            bdzd();
        }

        /// <summary>
        /// Cancelling a check frees the mode buttons and requires a new check before import.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            radioButton1.Enabled = true;
            radioButton2.Enabled = true;
            jy = false;
        }

        private void grid2_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            // Field names in column 1 are read-only; only the mapping column can be edited.
            if (e.Col == 1)
            {
                grid2.Locked = true;
            }
            else
            {
                grid2.Locked = false;
            }
        }

        /// <summary>
        /// Each non-empty cell of grid1 is written as a dictionary row. Cells in the 地区 column go
        /// into tbxzqh as name and code. Cells in every other column go into tbzd under 类别 学籍, with
        /// their header as 名称.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string sql = "";
            progressBar1.Maximum = grid1.Cols;
            for (int j = 1; j < grid1.Cols; j++)
            {
                // The loop stops at the first empty header, and each column stops at its first
                // empty cell.
                if (grid1.Cell(0, j).Text == "")
                {
                    break;
                }
                for (int i = 1; i < grid1.Rows; i++)
                {
                    if (grid1.Cell(i, j).Text == "")
                    {
                        break;
                    }
                    string dm = grid1.Cell(i, j).Text;
                    if (grid1.Cell(0, j).Text == "地区")
                    {
                        // Cells are read as "name(code)", e.g. "A(01)" gives 名称 A and 代码 01. A
                        // cell without "(" throws here.
                        string[] xx = dm.Split('(');
                        xx[1] = xx[1].Replace(")", "");
                        sql = "insert into tbxzqh (名称,代码) values ('" + SqlText(xx[0]) + "','" + SqlText(xx[1]) + "')";
                    }
                    else
                    {
                        sql = "insert into tbzd (类别,名称,字典) values ('学籍','" + SqlText(grid1.Cell(0, j).Text) + "','" + SqlText(dm) + "')";
                    }

                    // Each statement is executed by its own call as soon as it is built.
                    Bririnor.DBUtility.DbHelperSQL.ExecuteSql(sql);
                    // progressBar1 tracks columns here. Maximum is Cols and column j sets j + 1,
                    // so the last column reaches Maximum.
                    progressBar1.Value = j + 1;
                }
            }
            CommonUtil.msginfo("成功");

        }

        /// <summary>
        /// One insert into tbtjcslb is built per non-empty cell, stopping at the first empty header
        /// or cell as simpleButton1 does. It runs through DbHelperOleDb rather than DbHelperSQL.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            string sql = "";
            progressBar1.Maximum = grid1.Cols;
            for (int j = 1; j < grid1.Cols; j++)
            {
                if (grid1.Cell(0, j).Text == "")
                {
                    break;
                }
                for (int i = 1; i < grid1.Rows; i++)
                {
                    if (grid1.Cell(i, j).Text == "")
                    {
                        break;
                    }
                    string clc= "'"+SqlText(grid1.Cell(j,2).Text)+"'";
                    // 参数个数 and 顺序 go through SqlNumber and are written unquoted. Text that is not
                    // a number throws FormatException before the statement is built.
                    string cs= SqlNumber(grid1.Cell(j,2).Text);
                    string paixf="'"+SqlText(grid1.Cell(j,2).Text)+"'";
                    string shuomx="'"+SqlText(grid1.Cell(j,2).Text)+"'";
                    string shunx= SqlNumber(grid1.Cell(j,2).Text);
                    sql = "insert into tbtjcslb (名称,参数个数,排名方式,说明,顺序) values (" + clc + "," + cs + "," + paixf + "," + shuomx + "," + shunx + ")";

                    Bririnor.DBUtility.DbHelperOleDb.ExecuteSql(sql);
                    progressBar1.Value = j + 1;
                }
            }
            CommonUtil.msginfo("成功");
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Update mode disables clearing, so existing records cannot be wiped before an update.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            checkBox1.Checked = false;
            checkBox1.Enabled = false;
        }

        /// <summary>
        /// Returning to add mode re-enables the clear option but leaves it unchecked.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            checkBox1.Enabled = true;
        }

        /// <summary>
        /// Choosing a key switches to update mode.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioButton1.Checked = true;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {
             
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the settings form closes. getcjzd then reloads fields and
            // full marks, while the subject rows still come from opencjb.科目, which this handler
            // does not change.
            SubjectSettingsForm f = new SubjectSettingsForm();
            f.ShowDialog();
            getcjzd();
            // grid2 rows were rebuilt, so the mappings are redone, but only when a file path is
            // set.
            if (textBox1.Text != "")
            {
                bdzd();
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // zd receives the header mapped to 班级. The loop stops at the first grid2 row named 班级.
            string zd = "";
            for (int i = 1; i < grid2.Rows; i++)
            {
                if (grid2.Cell(i, 1).Text == "班级")
                {
                    if (grid2.Cell(i, 2).Text == "")
                    {
                        CommonUtil.msginfo("班级信息必须导入，请选择要将哪列信息导入班级");
                        return;
                    }
                    zd = grid2.Cell(i, 2).Text; break;
                }
            }
            // zdlh stays 0 when no header matches the mapped class name.
            int zdlh=0;
            for (int j = 1; j < grid1.Cols; j++)
            {
                if (grid1.Cell(0, j).Text == zd)
                {
                    zdlh = j;
                    break;
                }
            }
            List<string> bjlst = new List<string>();
            // Collects distinct trimmed class names in first-seen order. An empty cell adds an
            // empty name.
            for (int i = 1; i < grid1.Rows; i++)
            {
                bool yy=false;
                // With cells "一班", " 一班 " and "二班", trimming makes the first two equal, and bjlst
                // ends as 一班, 二班.
                string bj = grid1.Cell(i,zdlh).Text.Trim();
                for (int j = 0; j < bjlst.Count; j++)
                {
                    if (bj == bjlst[j])
                    {
                        yy = true;
                        break;
                    }
                }
                if (yy==false)
                {
                    bjlst.Add(bj);
                }
            }
            // bjlst is empty only when grid1 has no data rows, because the first row always adds a
            // name, even an empty one.
            if (bjlst.Count == 0)
            {
                CommonUtil.msginfo("没有发现需要导入的班级！");
                return;
            }
            // The class import form receives 学期, 届别 (as GradeLevel), jbid and the collected names,
            // and is shown modally. Nothing here reads its result.
            frmdrexcelbj frm = new frmdrexcelbj();
            frm.Semester = opencjb.学期;
            frm.GradeLevel = opencjb.届别;
            frm.jbid = opencjb.jbid;
            frm.ClassNames = bjlst;
            frm.ShowDialog();
        }

        #region 设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only components registered in the designer container are disposed here. The grids
            // and other child controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmdrexcelcj));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除当前行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除所选行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.grid1 = new FlexCell.Grid();
            this.grid2 = new FlexCell.Grid();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除当前行ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.删除所选行ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.复制ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(131, 82);
            // 
            // 删除当前行ToolStripMenuItem
            // 
            this.删除当前行ToolStripMenuItem.Name = "删除当前行ToolStripMenuItem";
            this.删除当前行ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.删除当前行ToolStripMenuItem.Text = "删除当前行";
            this.删除当前行ToolStripMenuItem.Click += new System.EventHandler(this.删除当前行ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(127, 6);
            // 
            // 删除所选行ToolStripMenuItem
            // 
            this.删除所选行ToolStripMenuItem.Name = "删除所选行ToolStripMenuItem";
            this.删除所选行ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.删除所选行ToolStripMenuItem.Text = "删除所选行";
            this.删除所选行ToolStripMenuItem.Click += new System.EventHandler(this.删除所选行ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(127, 6);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.ContextMenuStrip = this.contextMenuStrip1;
            this.radioButton2.Location = new System.Drawing.Point(657, 51);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 33;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "增加导入";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(476, 50);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(175, 20);
            this.comboBox1.TabIndex = 30;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(429, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "工作薄";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(255, 80);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(4, 295);
            this.splitter2.TabIndex = 27;
            this.splitter2.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(68, 51);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(355, 21);
            this.textBox1.TabIndex = 14;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "模板文件";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton5,
            this.toolStripSeparator1,
            this.toolStripButton6,
            this.toolStripButton2,
            this.toolStripButton7,
            this.toolStripSeparator3,
            this.toolStripButton10,
            this.toolStripDropDownButton1,
            this.toolStripButton4,
            this.toolStripButton3,
            this.toolStripSeparator2,
            this.toolStripButton14});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(1053, 39);
            this.toolStrip2.TabIndex = 11;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::calnotra.Properties.Resources.Icon0300;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(99, 36);
            this.toolStripButton1.Text = "读取Excel剪贴板";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = global::calnotra.Properties.Resources.Icon0645;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(87, 36);
            this.toolStripButton5.Text = "打开Excel文件";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = global::calnotra.Properties.Resources.Icon0000Alt;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(63, 36);
            this.toolStripButton6.Text = " 校验数据";
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::calnotra.Properties.Resources.box_unchecked;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(81, 36);
            this.toolStripButton2.Text = "取消校验数据";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = global::calnotra.Properties.Resources.Icon0110;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(87, 36);
            this.toolStripButton7.Text = "导入Excel数据";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = global::calnotra.Properties.Resources.Icon0028;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(87, 36);
            this.toolStripButton10.Text = "在Excel中编辑";
            this.toolStripButton10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::calnotra.Properties.Resources.Icon0645;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(57, 36);
            this.toolStripButton4.Text = "导入班级";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.ToolTipText = "将Excel中的班级导入";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::calnotra.Properties.Resources.Icon0030;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(57, 36);
            this.toolStripButton3.Text = "设置科目";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Image = global::calnotra.Properties.Resources.exit;
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(33, 36);
            this.toolStripButton14.Text = "退出";
            this.toolStripButton14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton14_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(738, 9);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(93, 20);
            this.simpleButton1.TabIndex = 36;
            this.simpleButton1.Text = "simpleButton1";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(640, 9);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(93, 20);
            this.simpleButton2.TabIndex = 37;
            this.simpleButton2.Text = "导统计类别到ACCESS";
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Location = new System.Drawing.Point(292, 116);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(459, 74);
            this.panel4.TabIndex = 38;
            this.panel4.Visible = false;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 63);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 30);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(424, 25);
            this.progressBar1.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "进度";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(734, 52);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 16);
            this.checkBox1.TabIndex = 39;
            this.checkBox1.Text = "先清空数据";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ContextMenuStrip = this.contextMenuStrip1;
            this.radioButton1.Location = new System.Drawing.Point(824, 51);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 40;
            this.radioButton1.Text = "修改方式导入";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "考号",
            "学籍号",
            "姓名"});
            this.comboBox2.Location = new System.Drawing.Point(925, 47);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(116, 20);
            this.comboBox2.TabIndex = 41;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.ContextMenuStrip = this.contextMenuStrip1;
            this.grid1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.grid1.DefaultRowHeight = ((short)(23));
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grid1.Location = new System.Drawing.Point(259, 80);
            this.grid1.Name = "grid1";
            this.grid1.ReadonlyFocusRect = FlexCell.FocusRectEnum.Solid;
            this.grid1.Rows = 1;
            this.grid1.Size = new System.Drawing.Size(794, 295);
            this.grid1.TabIndex = 28;
            this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            // 
            // grid2
            // 
            this.grid2.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid2.CheckedImage")));
            this.grid2.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.grid2.DefaultRowHeight = ((short)(23));
            this.grid2.DisplayRowNumber = true;
            this.grid2.Dock = System.Windows.Forms.DockStyle.Left;
            this.grid2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grid2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grid2.Location = new System.Drawing.Point(0, 80);
            this.grid2.Name = "grid2";
            this.grid2.ReadonlyFocusRect = FlexCell.FocusRectEnum.Solid;
            this.grid2.Rows = 1;
            this.grid2.Size = new System.Drawing.Size(255, 295);
            this.grid2.TabIndex = 20;
            this.grid2.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid2.UncheckedImage")));
            this.grid2.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(this.grid2_RowColChange);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 39);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1053, 41);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // frmdrexcelcj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 375);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grid2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolStrip2);
            this.Name = "frmdrexcelcj";
            this.Text = "从Excel中导入成绩";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmdrexcelcj_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        /// <summary>
        /// Runs the check, the only place where jy becomes true.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        /// <summary>
        /// Runs the import, which requires jy and clears it afterwards.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Read-only path of the opened workbook. Clipboard loads leave it unchanged. Its being
        /// non-empty lets the file be opened in Excel and lets the subject settings trigger a
        /// remap.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Mapping grid. Column 1 holds the target name with its type in Tag, column 2 the chosen
        /// grid1 header with the full mark in Tag, and column 0 the length in Tag.
        /// </summary>
        private FlexCell.Grid grid2;
        private System.Windows.Forms.Splitter splitter2;
        /// <summary>
        /// Data grid. The check rewrites mapped cells in place, and the add import stores each
        /// header's target field in the Tag of row 0.
        /// </summary>
        private FlexCell.Grid grid1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Sheet names of the opened workbook. Changing the selection reads that sheet and remaps.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Add mode: mapped rows are bulk-inserted as new records.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 删除当前行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除所选行ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Cancels a passed check, freeing the mode buttons and clearing jy.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.Button simpleButton2;
        /// <summary>
        /// Progress panel shown by szjd and hidden again when each step ends.
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Shared by the read, the check and both imports. Each step sets its own Maximum before
        /// advancing it.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Clears the table's records before an add import. Update mode disables it.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Update mode: stored records are matched on the key in comboBox2 and overwritten from
        /// grid1.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton1;
        /// <summary>
        /// Update key, one of 考号, 学籍号 or 姓名. Choosing one switches to update mode.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox2;
        /// <summary>
        /// Opens the subject settings, then rebuilds grid2.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Collects the distinct class names of the mapped 班级 column and passes them to the class
        /// import form.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        #endregion
    }
}
