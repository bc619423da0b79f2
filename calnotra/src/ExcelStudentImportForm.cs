/*
 * Loads student records from an Excel sheet or the clipboard into grid1 and lets the user pair
 * each configured database field (listed in grid2 for the table chosen in comboBox3) with an Excel
 * column header. It then validates the rows and writes them to the database, one insert or update
 * statement per row. On load, the table list and the grade list (comboBox4, with ids kept at the
 * same index in the hidden listBox1) are filled; selecting a table fills grid2, and selecting a
 * sheet reads it into grid1 and rebuilds the header choices. Validation sets the shared jy flag,
 * the import refuses to run while jy is false, and header Tags in grid1 carry the "field|type"
 * pairing into dr.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FlexCell;
using System.Data.OleDb;
using System.Data;
using System.Globalization;
using Bririnor.Common;

namespace calnotra
{
    public partial class ExcelStudentImportForm : Form
    {
        /// <summary>
        /// When non-empty, addjb assigns this to comboBox4.Text after filling the list, replacing
        /// the default first-item selection; it should equal one of the "名称(当前年级)" items built
        /// there.
        /// </summary>
        public string PresetGradeName = "";
        /// <summary>
        /// A value of 1 restricts the grade list to rows whose 新生年级 is '√' and picks the matching
        /// title suffix on load; any other value leaves the grade filter empty.
        /// </summary>
        public int ImportScope = 0;

        /// <summary>
        /// Validation flag: set true by a successful jyjbxx/jyfjxx run or by the checkBox1 bypass,
        /// and set false by bdzd, toolStripButton2 and the end of an import; toolStripButton7_Click
        /// refuses to import while it is false.
        /// </summary>
        private bool jy = false;
        public ExcelStudentImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills comboBox4 with "名称(当前年级)" labels and listBox1 with the matching ids in the same
        /// order, so index k in one list always pairs with index k in the other; validation reads
        /// listBox1.Items[comboBox4.SelectedIndex]. For example, a row with 名称 "2020届" and 当前年级
        /// "高一" becomes "2020届(高一)", which dr later splits at '(' into 届别 "2020届" and 年级 "高一".
        /// </summary>
        private void addjb()
        {
            string swhere = "";
            if (ImportScope == 1)
            {
                swhere = " 新生年级='√'";
            }
            Bririnor.BLL.Tbjb bjb = new Bririnor.BLL.Tbjb();
            DataSet ds1 = bjb.GetList(swhere);
            DataTable dt1 = ds1.Tables[0];
            for (int i1 = 0; i1 < dt1.Rows.Count; i1++)
            {
                comboBox4.Items.Add( dt1.Rows[i1]["名称"].ToString() + "(" + dt1.Rows[i1]["当前年级"].ToString() + ")");
                listBox1.Items.Add(dt1.Rows[i1]["id"].ToString());
            }
            if (comboBox4.Items.Count > 0)
            {
                // Selecting the first item keeps SelectedIndex from staying -1, which the
                // validation methods use to index listBox1.
                comboBox4.SelectedIndex = 0;
            }
            if (PresetGradeName != "")
            {
                comboBox4.Text = PresetGradeName;
            }
        }

        /// <summary>
        /// Sets grid2 to three columns: column 0 (its Tag holds the field length), column 1
        /// (database field name, with the field type in its Tag) and column 2 (a combo choosing the
        /// Excel header).
        /// </summary>
        private void ExcelStudentImportForm_Load(object sender, EventArgs e)
        {
            // The first entry, "在校学生", is the default; dr reads comboBox2.Text to decide which
            // status columns an insert adds.
            comboBox2.SelectedIndex = 0;
            grid2.Rows = 1;
            grid2.Cols = 3;
            grid2.Column(0).Width = 30;
            grid2.Column(2).Width = 100;
            grid2.Column(2).CellType = CellTypeEnum.ComboBox;
            grid2.DisplayFocusRect = false;
            grid2.DisplayDateTimeMask = true;
            grid2.DefaultFont = new Font("Tahoma", 8.0F);
            grid2.DrawMode = DrawModeEnum.OwnerDraw;
            grid2.BorderStyle = BorderStyleEnum.FixedSingle;
            grid2.FixedRowColStyle = FixedRowColStyleEnum.Flat;
            if(ImportScope==1)
            {
            this.Text= this.Text + "(允许导入新生年级)";
            }
            else
            {
               this.Text= this.Text + "(允许导入所有年级)";
            }
            // bdfjb runs before addjb; its SelectedIndex change on comboBox3 raises
            // comboBox3_SelectedIndexChanged, which fills grid2 through getzd.
            bdfjb();
            addjb();
        }

        /// <summary>
        /// Lets the user pick an .xls or .xlsx file, stores the path in the read-only textBox1 and
        /// lists its sheets through GetSheet. Cancelling restores the cursor and leaves the earlier
        /// path and data untouched.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "选择Excel文件";
                dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dlg.Filter = "Excel文件(*.xls，*.xlsx)|*.xls;*.xlsx";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    textBox1.Text = dlg.FileName;

                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    return;
                }
                GetSheet();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The exception text is searched for a fixed message fragment so that a file
                // locked by another program gets its own prompt; any other error shows its raw
                // message.
                if (ex.Message.IndexOf("正由另一进程使用") >= 0)
                {
                    CommonUtil.msgerr("此Excel文件正在由另一程序使用，请先关闭！");
                }
                else
                {
                    CommonUtil.msgerr(ex.Message);
                }
            }
        }
        /// <summary>
        /// Opens the workbook at textBox1's path and replaces the sheet list in comboBox1. Clearing
        /// the items drops the selection, so setting index 0 raises comboBox1_SelectedIndexChanged,
        /// which reads the first sheet at once without a further click.
        /// </summary>
        private void GetSheet()
        {
            Excel ex = new Excel();
            ex.openexcel(textBox1.Text);
            string[] ss = ex.GetSheet();
            comboBox1.Items.Clear();
            for (int i = 0; i < ss.Length; i++)
            {
                comboBox1.Items.Add(ss[i]);
            }
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Reads the sheet named in comboBox1 into grid1, showing panel5 with progressBar1 while it
        /// runs.
        /// </summary>
        private void ReadExcel()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                szjd();
                Excel ex = new Excel();
                ex.openexcel(textBox1.Text);

                // DoEvents lets the freshly shown progress panel paint before the blocking read
                // and refresh again after it.
                Application.DoEvents();
                DataTable dt = ex.ReadCellDt(comboBox1.Text, progressBar1);
                Application.DoEvents();
                CommonUtil.bindgrid(dt, grid1);
                panel5.Visible = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception ex)
            {
                // On failure the panel is hidden and the error shown; grid1 keeps whatever it held
                // before.
                panel5.Visible = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                CommonUtil.msgerr(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the field-to-header pairing after grid1 gets new data, so jy is cleared first
        /// and the data must be validated again. The combo in grid2 column 2 gets a blank first
        /// entry plus one entry per grid1 header in row 0 from column 1 on. Every existing pairing
        /// is blanked, and then any database field whose name equals a header exactly is paired
        /// automatically. For example, a grid2 row "姓名" and a grid1 header "姓名" in column 3 end
        /// with grid2 cell (row, 2) = "姓名".
        /// </summary>
        private void bdzd()
        {
            jy = false;
            int i;
            // Column 0 of grid1 is skipped here and in the header loop below, since data columns
            // start at 1.
            for (i = 1; i < grid1.Cols; i++)
            {
                grid1.Column(i).AutoFit();
            }
            grid2.Column(2).CellType = CellTypeEnum.ComboBox;
            FlexCell.ComboBox cb = grid2.ComboBox(2);
            cb.Locked = true;
            cb.Items.Clear();
            cb.Items.Add("");
            int j;
            for (j = 1; j < grid2.Rows; j++)
            {
                grid2.Cell(j, 2).Text = "";
            }
            for (i = 1; i < grid1.Cols; i++)
            {
                cb.Items.Add(grid1.Cell(0, i).Text);

                for (j = 1; j < grid2.Rows; j++)
                {
                    if (grid2.Cell(j, 1).Text == grid1.Cell(0, i).Text)
                        grid2.Cell(j, 2).Text = grid1.Cell(0, i).Text;
                }
            }
            
        }

        /// <summary>
        /// Imports from text on the clipboard instead of a file. textBox1 is not changed, so
        /// "在Excel中编辑" still opens the last chosen file.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            if (!(iData.GetDataPresent(DataFormats.Text)))
            {
                CommonUtil.msginfo("剪贴板中不是文本数据,不能读取!");
                return;
            }
            // CliptoDt returns a table with no columns when it cannot turn the clipboard into a
            // table; the message then lists the likely causes.
            DataTable dt = CommonUtil.CliptoDt();
            if (dt.Columns.Count == 0)
            {
                CommonUtil.msginfo("原因:(1)剪贴板中没有数据;(2)不是规范数据(第一行名称不能相同,不能为空;(3)只支持Exccel中复制的数据");
                return;
            }
            CommonUtil.bindgrid(dt, grid1);
            bdzd();
            
        }

        /// <summary>
        /// ReadExcel must run before bdzd because bdzd builds its choices from the headers now in
        /// grid1.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadExcel();
            bdzd();
        }

        /// <summary>
        /// Lists the tables whose 类别 is '学籍', except '异动表', in comboBox3. Selecting index 0
        /// triggers comboBox3_SelectedIndexChanged, which loads that table's fields into grid2.
        /// </summary>
        private void bdfjb()
        {
            Bririnor.BLL.tbfjb s1 = new Bririnor.BLL.tbfjb();
            string swhere1 = "";
            swhere1 = " 类别='学籍' and 名称<>'异动表'";
            DataSet ds1 = s1.GetList(swhere1);
            DataTable dt1 = ds1.Tables[0];
            for (int i1 = 0; i1 < dt1.Rows.Count; i1++)
            {
                comboBox3.Items.Add(dt1.Rows[i1]["名称"].ToString());
            }
            if (comboBox3.Items.Count > 0)
            {
                comboBox3.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reloads grid2 for the chosen table. Only the "学籍" table allows choosing between the add
        /// and update modes; for any other table both radio buttons are disabled. Both branches
        /// check radioButton2, so a table change returns to add mode.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            getzd();
            if (comboBox3.Text == "学籍")
            {
                radioButton2.Enabled = true;
                radioButton3.Enabled = true;
                radioButton2.Checked = true;
            }
            else
            {
                radioButton2.Enabled = false;
                radioButton3.Enabled = false;
                radioButton2.Checked = true;
            }
        }
        /// <summary>
        /// Lists the fields of the table named in comboBox3 whose 使用 is '是' in grid2, one per row
        /// starting at row 1. Example: three matching fields give grid2.Rows = 4, with row 0 as the
        /// header.
        /// </summary>
        private void getzd()
        {
            Bririnor.BLL.Tbxjglzd s1 = new Bririnor.BLL.Tbxjglzd();
            DataSet ds1 = s1.GetList(" 表名='" + comboBox3.Text + "' and 使用='是'");
            DataTable dt1 = ds1.Tables[0];
            // Shrinking to one row first drops the old data rows, so no text or Tags from the
            // previous table survive the resize that follows.
            grid2.Rows = 1;
            grid2.Rows = dt1.Rows.Count + 1;
            grid2.Cols = 3;
            for (int i1 = 0; i1 < dt1.Rows.Count; i1++)
            {
                // Column 1 Tag holds the type (数值型, 文本型, 选择型 or 日期型, as tested during validation);
                // column 0 Tag holds the length limit used for 文本型.
                grid2.Cell(i1 + 1, 1).Text = dt1.Rows[i1]["名称"].ToString();
                grid2.Cell(i1 + 1, 1).Tag = dt1.Rows[i1]["类型"].ToString();
                grid2.Cell(i1 + 1, 0).Tag = dt1.Rows[i1]["长度"].ToString();
            }
            grid2.Cell(0, 1).Text = "数据库字段";
            grid2.Column(1).AutoFit();
            grid2.Cell(0, 2).Text = "Excel字段";
        }

        /// <summary>
        /// Runs the validation that matches the chosen table, unless checkBox1 skips it.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            bool f =false;
            // f ends true only when every grid2 data row has an empty pairing. When grid2 has no
            // data rows the loop never runs, f stays false and the check passes.
            for (int i = 1; i < grid2.Rows; i++)
            {
                f = true;
                if (grid2.Cell(i, 2).Text != "")
                {
                    f = false;
                    break;
                }
            }
            if (f==true)
            {
                CommonUtil.msginfo("你至少要选择导入一个字段哦！");
                return;
            }
            // With "不限制届别导入" checked, jy is set without any row checks, and dr then takes 届别 and
            // 年级 from each row instead of comboBox4.
            if (checkBox1.Checked)
            {
                jy = true;
                CommonUtil.msginfo("可以导入了!");
                return;
            }
            progressBar1.Visible = true;
            if (comboBox3.Text == "学籍")
            {
                jyjbxx();
            }
            else
            {
                jyfjxx();
            }

        }




        /// <summary>
        /// Validates grid1 for the main 学籍 table and stops at the first problem, hiding panel5,
        /// showing a message and selecting the offending cell. Checks run in this order: the data
        /// is present, the grade has classes, the pairings are valid, the required fields are
        /// paired, the required columns are present, 学籍号 has no duplicates, the dictionaries are
        /// set, each value's type fits, and then per-row rules on classes and 学籍号 that depend on
        /// the add or update mode. Only when all checks pass does it set jy and lock the mode
        /// buttons.
        /// </summary>
        private void jyjbxx()
        {
            panel5.Visible = true;
            // A grid with one row holds only the header row.
            if (grid1.Rows == 1)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("当前无数据，不能导入！");
                return;
            }
            Bririnor.BLL.Tbbj bbj = new Bririnor.BLL.Tbbj();
            // The grade id comes from listBox1 at comboBox4's index; the grade must have at least
            // one class in the current term whose 组合班级 is empty or null. The returned rows are
            // only counted.
            string swher = "  父id=" + listBox1.Items[comboBox4.SelectedIndex].ToString() + " and 学期='" + userqx.getdqxq() + "'";
            swher = swher + " and (len(组合班级)=0 or 组合班级 is null)";

            DataSet dds2 = bbj.GetList(swher);
            DataTable tt2 = dds2.Tables[0];
            if (tt2.Rows.Count == 0)
            {
                panel5.Visible = false;
                CommonUtil.msgerr("当前届别：" + comboBox4.Text + "还未设置班级！不能导入数据！");
                return;
            }
            //验证字段是否存在
            FlexCell.ComboBox cb = grid2.ComboBox(2);
            // Each non-empty pairing must equal one of the entries that bdzd put in grid2's combo
            // list.
            bool cz = false;
            int i, j;
            for (i = 1; i < grid2.Rows; i++)
            {
                cz = false;
                if (grid2.Cell(i, 2).Text != "")
                {
                    for (j = 0; j < cb.Items.Count; j++)
                    {
                        if (grid2.Cell(i, 2).Text == cb.Items[j].ToString())
                        {
                            cz = true;
                            break;
                        }
                    }
                    if (!cz)
                    {
                        panel5.Visible = false;
                        CommonUtil.msginfo("你要导入的字段：" + grid2.Cell(i, 2).Text + "不存在（第" + i.ToString() + "行)");
                        grid2.Range(i, 2, i, 2).SelectCells();
                        return;
                    }
                }
            }
            //验证导入的数据的字段选择是否正确
            int bjlies = 0;
            // Zero doubles as "column not found" in the three index variables below.
            int xjhlies = 0;
            int xmlies = 0;
            // 班级, 学籍号 and 姓名 must each be paired with an Excel header.
            for (i = 1; i < grid2.Rows; i++)
            {
                if (grid2.Cell(i, 1).Text == "班级" && grid2.Cell(i, 2).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("班级信息必须导入!");
                    return;
                }
                if (grid2.Cell(i, 1).Text == "学籍号" && grid2.Cell(i, 2).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("学籍号信息必须导入!");
                    return;
                }
                if (grid2.Cell(i, 1).Text == "姓名" && grid2.Cell(i, 2).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("姓名信息必须导入!");
                    return;
                }
            }


            // There is no break, so when a header repeats, the last column with that text is the
            // one used.
            for (i = 0; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "班级")
                {
                    bjlies = i;

                }
                if (grid1.Cell(0, i).Text == "学籍号")
                {
                    xjhlies = i;

                }
                if (grid1.Cell(0, i).Text == "姓名")
                {
                    xmlies = i;

                }
            }

            if (bjlies == 0)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("导入数据缺少班级列");
                return;
            }
            if (xjhlies == 0)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("导入数据缺少学籍号列");
                return;
            }
            if (xmlies == 0)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("导入数据缺少姓名列");
                return;
            }
            //验证学号是否存在
            progressBar1.Maximum = grid1.Rows - 1;
            // Compares every pair of rows, so the same pair is checked from both sides. Duplicate
            // rows 2 and 5 stop the loop at i = 2, r = 5. Two empty 学籍号 cells also count as equal
            // and are reported here, before the empty-cell check further down.
            for (i = 1; i < grid1.Rows; i++)
            {
                progressBar1.Value = i;
                Application.DoEvents();
                string xjhh = grid1.Cell(i, xjhlies).Text;
                for (int r = 1; r < grid1.Rows; r++)
                {
                    if (i != r)
                    {
                        if (xjhh == grid1.Cell(r, xjhlies).Text)
                        {
                            panel5.Visible = false;
                            CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + xjhlies.ToString() + "列学籍号【" + grid1.Cell(r, xjhlies).Text + "】与第:" + i.ToString() + "行学籍号【" + grid1.Cell(i, xjhlies).Text + "】重复");
                            grid1.Range(r, xjhlies, r, xjhlies).SelectCells();
                            return;
                        }
                    }
                }
            }
            // The dictionary rows are loaded once and reused below with different RowFilter
            // values.
            System.Data.DataView dv = Getxzzd();

            //验证每个字段有没有 没有设置好字典的 例如 选择型
            for (i = 1; i < grid2.Rows; i++)
            {
                // Each paired 选择型 field must have at least one dictionary entry whose 名称 equals
                // the database field name.
                string md = grid2.Cell(i, 1).Text;
                string lx = grid2.Cell(i, 1).Tag.ToString();
                if (lx == "选择型" && grid2.Cell(i, 2).Text != "")
                {
                    dv.RowFilter = " 名称='" + md + "'";
                    if (dv.Count == 0)
                    {
                        panel5.Visible = false;
                        CommonUtil.msginfo("字段：" + md + "属于选择型字段，还没有设置该选择型的字段的选项，请设置后再导入！");
                        return;
                    }
                }
            }



            //验证数据类型是否合法
            progressBar1.Maximum = grid2.Rows - 1;
            // For each grid2 field, finds the grid1 column whose header equals the paired header
            // and checks every non-empty cell against the field's type. An unpaired field has an
            // empty zd, which matches only a column with a blank header.
            for (i = 1; i < grid2.Rows; i++)
            {
                progressBar1.Value = i;
                Application.DoEvents();
                string zd = grid2.Cell(i, 2).Text;
                string lx = grid2.Cell(i, 1).Tag.ToString();
                int chd = 0;
                // An empty length Tag leaves chd at 0, so any non-empty 文本型 value then exceeds the
                // limit.
                if (grid2.Cell(i, 0).Tag.ToString() != "")
                {
                    chd = Convert.ToInt32(grid2.Cell(i, 0).Tag.ToString());
                }
                string chz;
                for (j = 1; j < grid1.Cols; j++)
                {
                    if (grid1.Cell(0, j).Text == zd)
                    {
                        for (int r = 1; r < grid1.Rows; r++)
                        {
                            // Trimmed, quote-free text is written back into grid1, so dr later
                            // reads the cleaned value.
                            chz = grid1.Cell(r, j).Text.Trim().Replace("'", "");
                            grid1.Cell(r, j).Text = chz;
                            if (chz != "")
                            {
                                // Full-width digits and Chinese punctuation are mapped to ASCII
                                // and the result is stored. The dots are then removed only for the
                                // IsNumber test; for example "１２。５" is stored as "12.5" and tested
                                // as "125".
                                if (lx == "数值型")
                                {
                                    chz = chz.Replace("、", ".");
                                    chz = chz.Replace("。", ".");
                                    chz = chz.Replace("、", ".");
                                    chz = chz.Replace("。", ".");
                                    chz = chz.Replace("１", "1");
                                    chz = chz.Replace("２", "2");
                                    chz = chz.Replace("３", "3");
                                    chz = chz.Replace("４", "4");
                                    chz = chz.Replace("５", "5");
                                    chz = chz.Replace("６", "6");
                                    chz = chz.Replace("７", "7");
                                    chz = chz.Replace("８", "8");
                                    chz = chz.Replace("９", "9");
                                    chz = chz.Replace("０", "0");
                                    grid1.Cell(r, j).Text = chz;
                                    chz = chz.Replace(".", "");
                                    if (!CommonUtil.IsNumber(chz))
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 必须为一个数值");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }
                                }
                                if (lx == "文本型")
                                {
                                    // Length uses Text_Length, which counts two for each character
                                    // that encodes to more than one byte; for example "张三ab"
                                    // counts 6 against chd.
                                    if (Text_Length(grid1.Cell(r, j).Text) > chd)
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 数据超过了数据长度(" + chd.ToString() + ")[1个汉字长度为2，一个英文字母长度为1]");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }

                                }
                                if (lx == "选择型")
                                {
                                    // An entry must match both 名称 (taken from the paired header
                                    // text zd) and 字典 (the cell value).
                                    dv.RowFilter = " 名称='" + zd + "' and 字典='" + chz + "'";
                                    if (dv.Count == 0)
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 数据:" + chz + "在选择字典中不存在！");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }

                                }
                                if (lx == "日期型")
                                {
                                    // Chinese date markers and the listed separators become '-';
                                    // for example "2010年9月1日" becomes "2010-9-1". The value is
                                    // then parsed and written back in the current culture's short
                                    // date form, so every cell in the column ends up in one
                                    // format.
                                    chz = chz.Replace("年", "-");
                                    chz = chz.Replace("月", "-");
                                    chz = chz.Replace("日", "");

                                    chz = chz.Replace(".", "-");
                                    chz = chz.Replace("、", "-");
                                    chz = chz.Replace("/", "-");
                                    chz = chz.Replace("－", "-");
                                    chz = chz.Replace("＼", "-");
                                    chz = chz.Replace("１", "1");
                                    chz = chz.Replace("２", "2");
                                    chz = chz.Replace("３", "3");
                                    chz = chz.Replace("４", "4");
                                    chz = chz.Replace("５", "5");
                                    chz = chz.Replace("６", "6");
                                    chz = chz.Replace("７", "7");
                                    chz = chz.Replace("８", "8");
                                    chz = chz.Replace("９", "9");
                                    chz = chz.Replace("０", "0");
                                   
                                   
                                    if (!CommonUtil.Isdate(chz))
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 不是有效的日期数据");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }
                                    grid1.Cell(r, j).Text = Convert.ToDateTime(chz).ToShortDateString();//这里强制转化成一样.因为上面的分隔符有多种可能但是也有一种数据库支持的情况

                                }
                            }

                        }
                    }
                }

            }

            // Classes are fetched again through getbj, which finds the grade id by the name before
            // '(' in comboBox4 rather than through listBox1.
            DataTable bj = getbj();
            Bririnor.BLL.Tbxj xj = new Bririnor.BLL.Tbxj();
            //验证班级是否存在.验证学号是否存在
               progressBar1.Maximum = grid1.Rows - 1;
            // Per row: class, name and 学籍号 must not be empty. GetXjh's result is non-empty when
            // the 学籍号 is already in use, which is an error in add mode; in update mode the 学籍号
            // must already exist. The class name must equal a 班级名称 returned by getbj.
            for (i = 1; i < grid1.Rows; i++)
            {
                cz = false;
                progressBar1.Value = i;
                Application.DoEvents();
                if (grid1.Cell(i, bjlies).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + bjlies.ToString() + "列班级名称【" + grid1.Cell(i, bjlies).Text + "】为空");
                    grid1.Range(i, bjlies, i, bjlies).SelectCells();
                    return;
                }
                if (grid1.Cell(i, xmlies).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + xmlies.ToString() + "列姓名【" + grid1.Cell(i, xmlies).Text + "】为空");
                    grid1.Range(i, xmlies, i, xmlies).SelectCells();
                    return;
                }
                if (grid1.Cell(i, xjhlies).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + xjhlies.ToString() + "列学籍号【" + grid1.Cell(i, xjhlies).Text + "】为空");
                    grid1.Range(i, xjhlies, i, xjhlies).SelectCells();
                    return;
                }
                string sxm = xj.GetXjh(grid1.Cell(i, xjhlies).Text);
                if (radioButton2.Checked)
                {
                    if (sxm != "")
                    {
                        panel5.Visible = false;
                        CommonUtil.msginfo("学籍号:" + grid1.Cell(i, xjhlies).Text + "已被以下人员使用：" + sxm);
                        grid1.Range(i, xjhlies, i, xjhlies).SelectCells();
                        return;
                    }
                }
                else
                {
                    if (sxm == "")
                    {
                        panel5.Visible = false;
                        CommonUtil.msginfo("学籍号:" + grid1.Cell(i, xjhlies).Text + "在系统中不存在，不能修改导入");
                        grid1.Range(i, xjhlies, i, xjhlies).SelectCells();
                        return;
                    }
                }
                for (int r = 0; r < bj.Rows.Count; r++)
                {
                    if (grid1.Cell(i, bjlies).Text == bj.Rows[r]["班级名称"].ToString())
                    {
                        cz = true;
                        break;
                    }
                }
                if (!cz)
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + bjlies.ToString() + "列班级名称【" + grid1.Cell(i, bjlies).Text + "】在系统中不存在");
                    grid1.Range(i, bjlies, i, bjlies).SelectCells();
                    return;
                
                }
            }
            // Locking the mode buttons keeps add or update fixed between validation and import;
            // toolStripButton2 or a finished import unlocks them.
            radioButton2.Enabled = false;
            radioButton3.Enabled = false;
            jy = true;
            panel5.Visible = false;
            CommonUtil.msginfo("校验数据成功！可以导入了！");
        }


        /// <summary>
        /// Returns every dictionary entry of 类别 '学籍' as a view; callers narrow it with RowFilter
        /// and read Count.
        /// </summary>
        private System.Data.DataView Getxzzd()
        {
            Bririnor.BLL.DictionaryTable s = new Bririnor.BLL.DictionaryTable();
            DataSet ds = s.GetList(" 类别='学籍'");
            System.Data.DataView dv = new System.Data.DataView(ds.Tables[0]);
            return dv;

        }


        /// <summary>
        /// Validates grid1 for a supplementary table with the same stop-at-first-error flow as
        /// jyjbxx. Only 学籍号 is required, duplicate 学籍号 values are not rejected, no class check
        /// runs, and every row's 学籍号 must already exist in the main records.
        /// </summary>
        private void jyfjxx()
        {

            panel5.Visible = true;
            if (grid1.Rows == 1)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("当前无数据，不能导入！");
                return;
            }
            Bririnor.BLL.Tbbj bbj = new Bririnor.BLL.Tbbj();
            string swher = "  父id=" + listBox1.Items[comboBox4.SelectedIndex].ToString()+ " and 学期='" + userqx.getdqxq() + "'";
            swher = swher + " and (len(组合班级)=0 or 组合班级 is null)";
            DataSet dds2 = bbj.GetList(swher);
            DataTable tt2 = dds2.Tables[0];
            if (tt2.Rows.Count == 0)
            {
                panel5.Visible = false;
                CommonUtil.msgerr("当前届别：" + comboBox4.Text + "还未设置班级！不能导入数据！");
                return;
            }
            //验证字段是否存在
            FlexCell.ComboBox cb = grid2.ComboBox(2);
            // Same pairing check as in jyjbxx: each non-empty pairing must be in grid2's combo
            // list.
            bool cz = false;
            int i, j;
            for (i = 1; i < grid2.Rows; i++)
            {
                cz = false;
                if (grid2.Cell(i, 2).Text != "")
                {
                    for (j = 0; j < cb.Items.Count; j++)
                    {
                        if (grid2.Cell(i, 2).Text == cb.Items[j].ToString())
                        {
                            cz = true;
                            break;
                        }
                    }
                    if (!cz)
                    {
                        panel5.Visible = false;
                        CommonUtil.msginfo("你要导入的字段：" + grid2.Cell(i, 2).Text + "不存在（第" + i.ToString() + "行)");
                        grid2.Range(i, 2, i, 2).SelectCells();
                        return;
                    }
                }
            }
            //验证导入的数据的字段选择是否正确
            int xjhlies = 0;

            for (i = 1; i < grid2.Rows; i++)
            {

                if (grid2.Cell(i, 1).Text == "学籍号" && grid2.Cell(i, 1).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("学籍号信息必须存在!");
                    return;
                }
            }
            // Takes the last column whose header is "学籍号"; 0 means no such column.
            for (i = 0; i < grid1.Cols; i++)
            {

                if (grid1.Cell(0, i).Text == "学籍号")
                {
                    xjhlies = i;

                }
            }

            if (xjhlies == 0)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("导入数据缺少学籍号列");
                return;
            }


            //验证每个字段有没有 没有设置好字典的 例如 选择型
            System.Data.DataView dv = Getxzzd();
            // Same dictionary precondition as in jyjbxx for paired 选择型 fields.
            for (i = 1; i < grid2.Rows; i++)
            {
                string md = grid2.Cell(i, 1).Text;
                string lx = grid2.Cell(i, 1).Tag.ToString();
                if (lx == "选择型" && grid2.Cell(i, 2).Text != "")
                {
                    dv.RowFilter = " 名称='" + md + "'";
                    if (dv.Count == 0)
                    {
                        panel5.Visible = false;
                        CommonUtil.msginfo("字段：" + md + "属于选择型字段，还没有设置该选择型的字段的选项，请设置后再导入！");
                        return;
                    }
                }
            }

            progressBar1.Maximum =grid2.Rows- 1;
            //验证数据类型是否合法
            for (i = 1; i < grid2.Rows; i++)
            {
                progressBar1.Value = i;
                Application.DoEvents();
                string zd = grid2.Cell(i, 2).Text;
                string lx = grid2.Cell(i, 1).Tag.ToString();
                int chd = 0;
                if (grid2.Cell(i, 0).Tag.ToString() != "")
                {
                    chd = Convert.ToInt32(grid2.Cell(i, 0).Tag.ToString());
                }
                string chz;
                for (j = 1; j < grid1.Cols; j++)
                {
                    if (grid1.Cell(0, j).Text == zd)
                    {
                        for (int r = 1; r < grid1.Rows; r++)
                        {
                            // Unlike jyjbxx, the trimmed text is not written back here; only the
                            // numeric and date branches store their normalised value.
                            chz = grid1.Cell(r, j).Text.Trim();
                            if (chz != "")
                            {
                                if (lx == "数值型")
                                {
                                    chz = chz.Replace("、", ".");
                                    chz = chz.Replace("。", ".");
                                    chz = chz.Replace("、", ".");
                                    chz = chz.Replace("。", ".");
                                    chz = chz.Replace("１", "1");
                                    chz = chz.Replace("２", "2");
                                    chz = chz.Replace("３", "3");
                                    chz = chz.Replace("４", "4");
                                    chz = chz.Replace("５", "5");
                                    chz = chz.Replace("６", "6");
                                    chz = chz.Replace("７", "7");
                                    chz = chz.Replace("８", "8");
                                    chz = chz.Replace("９", "9");
                                    chz = chz.Replace("０", "0");
                                    grid1.Cell(r, j).Text = chz;
                                    chz = chz.Replace(".", "");
                                    if (!CommonUtil.IsNumber(chz))
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 必须为一个数值");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }
                                }
                                if (lx == "文本型")
                                {
                                    if (Text_Length(grid1.Cell(r, j).Text) > chd)
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 数据超过了数据长度(" + chd.ToString() + ")[1个汉字长度为2，一个英文字母长度为1]");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }

                                }
                                if (lx == "选择型")
                                {
                                    dv.RowFilter = " 名称='" + zd + "' and 字典='" + chz + "'";
                                    if (dv.Count == 0)
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 数据:" + chz + "在选择字典中不存在！");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }

                                }
                                if (lx == "日期型")
                                {
                                    chz = chz.Replace("年", "-");
                                    chz = chz.Replace("月", "-");
                                    chz = chz.Replace("日", "");

                                    chz = chz.Replace(".", "-");
                                    chz = chz.Replace("、", "-");
                                    chz = chz.Replace("/", "-");
                                    chz = chz.Replace("－", "-");
                                    chz = chz.Replace("＼", "-");
                                    chz = chz.Replace("１", "1");
                                    chz = chz.Replace("２", "2");
                                    chz = chz.Replace("３", "3");
                                    chz = chz.Replace("４", "4");
                                    chz = chz.Replace("５", "5");
                                    chz = chz.Replace("６", "6");
                                    chz = chz.Replace("７", "7");
                                    chz = chz.Replace("８", "8");
                                    chz = chz.Replace("９", "9");
                                    chz = chz.Replace("０", "0");
                                    if (!CommonUtil.Isdate(chz))
                                    {
                                        panel5.Visible = false;
                                        CommonUtil.msginfo("第：" + r.ToString() + "行,第：" + j.ToString() + "列 不是有效的日期数据");
                                        grid1.Range(r, j, r, j).SelectCells();
                                        return;
                                    }
                                    grid1.Cell(r, j).Text = Convert.ToDateTime(chz).ToShortDateString();//这里强制转化成一样.因为上面的分隔符有多种可能但是也有一种数据库支持的情况
                                }
                            }

                        }
                    }
                }

            }

            Bririnor.BLL.Tbxj xj = new Bririnor.BLL.Tbxj();
            //验证班级是否存在.验证学号是否存在
            progressBar1.Maximum = grid1.Rows - 1;
            // Each row needs a non-empty 学籍号 that GetXjh finds, because supplementary rows attach
            // to existing student records.
            for (i = 1; i < grid1.Rows; i++)
            {
                cz = false;
                progressBar1.Value = i;
                Application.DoEvents();
                if (grid1.Cell(i, xjhlies).Text == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("第：" + i.ToString() + "行,第：" + xjhlies.ToString() + "列学籍号【" + grid1.Cell(i, xjhlies).Text + "】为空");
                    grid1.Range(i, xjhlies, i, xjhlies).SelectCells();
                    return;
                }
                string sxm = xj.GetXjh(grid1.Cell(i, xjhlies).Text);

                if (sxm == "")
                {
                    panel5.Visible = false;
                    CommonUtil.msginfo("学籍号:" + grid1.Cell(i, xjhlies).Text + "在学籍基本信息中不存在，不能导入附加表");
                    grid1.Range(i, xjhlies, i, xjhlies).SelectCells();
                    return;
                }

            }
            radioButton2.Enabled = false;
            radioButton3.Enabled = false;
            jy = true;
            panel5.Visible = false;
            CommonUtil.msginfo("校验数据成功！可以导入了！");
        }
        /// <summary>
        /// 取得文本长度(一个中文按两个计算)
        /// </summary>
        /// <param name="Text">要取长度的字符串</param>
        /// <returns>字符串长度</returns>
        public int Text_Length(string Text)
        {
            int iLength = 0;

            for (int i = 0; i < Text.Length; i++)
            {
                // Each character is encoded on its own with the system default encoding; anything
                // longer than one byte counts as 2, anything else as 1.
                byte[] bytes = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));

                if (bytes.Length > 1)
                    iLength = iLength + 2;
                else
                    iLength++;
            }

            return iLength;
        }
        /// <summary>
        /// Looks up the grade id by the text before the first '(' of comboBox4, for example "2020届"
        /// from "2020届(高一)".
        /// </summary>
        private string getjbid()
        {
            Bririnor.BLL.Tbjb bjb = new Bririnor.BLL.Tbjb();
            string[] slies=comboBox4.Text.Split('(');

            string swher = bjb.Getjbid(slies[0]);


                 return swher ;
        
        }
        /// <summary>
        /// Returns the current-term classes of the selected grade whose 组合班级 is empty or null;
        /// jyjbxx matches class names against the 班级名称 column.
        /// </summary>
        private System.Data.DataTable  getbj()
        {
            Bririnor.BLL.Tbbj bbj = new Bririnor.BLL.Tbbj();
            string swher = " 父id=" + getjbid() + " and 学期='" + userqx.getdqxq() + "'";
            swher = swher + " and (len(组合班级)=0 or 组合班级 is null)";
          
            DataSet dds2 = bbj.GetList(swher);
            DataTable tt2 = dds2.Tables[0];
            return tt2;
        }
        /// <summary>
        /// Import entry point: refuses when grid1 holds only headers, no grade is chosen or jy is
        /// false. It then tags the grid1 headers and runs dr.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            progressBar1.Visible = true;
            if (grid1.Rows == 1)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("当前Excel工作表中无数据，不能导入！");
                return;
            }
            if (comboBox4.Text == "")
            {
                panel5.Visible = false;
                CommonUtil.msginfo("请选择导入届别名称！");
                return;
            }
            if (jy == false)
            {
                panel5.Visible = false;
                CommonUtil.msginfo("请你先校验数据！");
                return;
            }
            int i,j;
            // For each paired field, tags the matching grid1 header with "field|type", for example
            // "姓名|文本型". For a table other than 学籍, a "学籍号" header passed over before the match is
            // reached gets "学籍号|文本型", so dr can include it as a column.
            for (i = 1; i < grid2.Rows; i++)
            {
                if (grid2.Cell(i, 2).Text != "")
                {
                    for (j = 0; j < grid1.Cols; j++)
                    {
                        if (grid1.Cell(0, j).Text == grid2.Cell(i, 2).Text)
                        {
                            grid1.Cell(0, j).Tag = grid2.Cell(i, 1).Text + "|" + grid2.Cell(i, 1).Tag.ToString();
                            break;
                        }
                        else
                        {
                            if (grid1.Cell(0, j).Text == "学籍号" && comboBox3.Text != "学籍")
                            {
                                grid1.Cell(0, j).Tag = "学籍号|文本型";
                            }
                        }
                    }
                }
            }
            // After dr returns, the mode buttons are unlocked and jy cleared, so another import
            // needs a new validation.
            dr();
            radioButton2.Enabled = true;
            radioButton3.Enabled = true;
            jy = false;
        }
        /// <summary>
        /// Makes panel5 a direct child of the form, above the other controls, and centres it.
        /// Example: a 1081 by 700 form and the 459 by 74 panel give Left (1081-459)/2 = 311 and Top
        /// (700-74-30)/2 = 298.
        /// </summary>
        private void szjd()
        {
            this.Controls.Add(panel5);
            panel5.Parent = this;
            panel5.BringToFront();
            panel5.Left = (this.Width - panel5.Width) / 2;
            panel5.Top = (this.Height - panel5.Height - 30) / 2;
            panel5.Visible = true;

        }
        /// <summary>
        /// Builds a DataTable with one string column per paired field and sends it to the target
        /// table in one bulk copy, instead of one statement per row. The grade text must contain
        /// '(' for ss[1] to exist. Each row sets 届别 and 年级, so the table must have those columns,
        /// which means those fields must be paired.
        /// </summary>
        private void zjdr2()
        {
            string jb = "";
            string nj = "";

            string xq = userqx.getdqxq();
            string[] ss = comboBox4.Text.Split('(');
            jb = ss[0];
            nj = ss[1].Replace(")", "");
            string biao = "";
            if (comboBox3.Text == "学籍")
            {
                biao = "tbxj";
            }
            else
            {
                biao = comboBox3.Text;
            }

            //检查字段
            DataTable dt=new DataTable();
            // Only when no table is chosen does the table get the status columns 审核, 在籍, 毕业, 变动
            // and 学期.
            if (comboBox3.Text == "")
            {
               dt .Columns.Add("审核",System.Type.GetType("System.String"));   
                dt .Columns.Add("在籍",System.Type.GetType("System.String"));   
                dt.Columns.Add("毕业", System.Type.GetType("System.String"));   
                dt.Columns.Add("变动", System.Type.GetType("System.String"));
                dt.Columns.Add("学期", System.Type.GetType("System.String"));

            }
            
            szjd();
            for (int i = 1; i < grid2.Rows; i++)
            {
                if (grid2.Cell(i, 2).Text != "")
                {
                    string ch = grid2.Cell(i, 1).Text;
                    dt.Columns.Add(ch, System.Type.GetType("System.String"));
                }
            }
            // Header Tags are cleared and then set to the plain field name, not "field|type",
            // since only the column name is needed here.
            for (int i = 1; i < grid1.Cols; i++)
            {
                grid1.Cell(0, i).Tag = "";
            }

            for (int i = 1; i < grid2.Rows; i++)
            {
                for (int j = 1; j < grid1.Cols; j++)
                {
                    if (grid2.Cell(i, 2).Text == grid1.Cell(0, j).Text)
                    {
                        grid1.Cell(0, j).Tag = grid2.Cell(i, 1).Text;
                        break;
                    }
                }
            }
            progressBar1.Maximum = grid1.Rows - 1;
            for (int i = 1; i < grid1.Rows; i++)
            {
                progressBar1.Value = i;
                DataRow dr = dt.NewRow();
                for (int j = 1; j < grid1.Cols; j++)
                {

                    string len = grid1.Cell(0, j).Tag.ToString();
                    if (len != "")
                    {
                        dr[len] = grid1.Cell(i, j).Text;
                    }
                }
                dr["届别"] = jb;
                dr["年级"] = nj;
                dt.Rows.Add(dr);
            }
            bool f = Bririnor.DBUtility.DbHelperSQL.SqlBulkCopyDt(biao, dt);
            panel4.Visible = false;
            if (f)
            {
            panel4.Visible = false;
            TimerCloseMsg.StartKiller();
            // The count reported is the number of data rows in grid1.
            CommonUtil.msginfo("导入数据成功！共计导入：" + (grid1.Rows - 1).ToString() + "条数据");
            }
            else
            {
                CommonUtil.msgerr("导入失败！");
            }
        }




        /// <summary>
        /// Builds and runs one SQL statement per grid1 row, using the "field|type" Tags set by
        /// toolStripButton7_Click. Three strings grow in step: the column list, the value list for
        /// an insert, and the "name=value" list for an update. Example for the 学籍 table in add mode
        /// with "在校学生": insert into tbxj (届别,年级,学籍号,年龄,审核,在籍,毕业) values
        /// ('2020届','高一','A01',15,0,0,0), where 年龄 is a 数值型 field.
        /// </summary>
        private void dr()
        {
            string sblies = "";
            string sblie2 = "";
            string smhs = "";
            string jb = "";
            string nj = "";
          
            string xq = userqx.getdqxq();
            
            string[] ss = comboBox4.Text.Split('(');
            jb = ss[0];
            nj = ss[1].Replace(")", "");
            string biao = "";
            if (comboBox3.Text == "学籍")
            {
                biao = "tbxj";
            }
            else
            {
                biao = comboBox3.Text;
            }
            //二种情况 1>如果选择是增加,那就自己重新在从导入来的excel文件中读成功的数据转到新库去,
            //2>如果是修改已经有的指定附加表则就更新到指定附加表

            //得到学籍号列
            int xhlies = 0;
            // The first "学籍号" header is used; its index is held in xhlies.
            for (int i = 0; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "学籍号")
                {
                    xhlies = i;
                    break;
                }
            }
            Bririnor.BLL.Tbxj xj = new Bririnor.BLL.Tbxj();
            string zf = "'";
            string xjh="";
            szjd();
            //得到届别和年纪列
            int jblies = 0;
            int nianji = 0;
            // When no 届别 or 年级 header exists the index stays 0, so with checkBox1 checked those
            // values would be read from column 0.
            for (int i = 1; i < grid1.Cols; i++)
            {
                if (grid1.Cell(0, i).Text == "届别")
                    jblies = i;
                if (grid1.Cell(0, i).Text == "年级")
                    nianji = i;


            }
            progressBar1.Maximum = grid1.Rows - 1;
            for (int i = 1; i < grid1.Rows; i++)
            {
                sblies = "";
                sblie2 = "";
                smhs = "";
                progressBar1.Value = i;
                if (biao == "tbxj")
                {
                    // With checkBox1 checked, each row supplies its own 届别 and 年级, with single
                    // quotes doubled; otherwise the values parsed from comboBox4 apply to every
                    // row.
                    if (checkBox1.Checked)
                    {
                        jb = grid1.Cell(i, jblies).Text.Replace("'", "''");//得到每一行的届别
                        nj = grid1.Cell(i,nianji ).Text.Replace("'", "''");
                    }
                    zf = "'";
                    sblies = "届别";
                    sblie2 = zf + jb + zf;
                    smhs = "届别=" + zf + jb + zf;

                    sblies += ",年级";
                    sblie2 = sblie2 + "," + zf + nj + zf;
                    smhs = smhs + ",年级=" + zf + nj + zf;
                }
                for (int j = 1; j < grid1.Cols; j++)
                {

                    string len = grid1.Cell(0, j).Tag.ToString();
                    if (len != "")
                    {
                        string[] ss1 = len.Split('|');
                        // Straight and curly single quotes are removed from each cell before it is
                        // placed between quotes.
                        string czd = grid1.Cell(i, j).Text.Replace("'", "").Replace("‘", "").Replace("’", "");
                        // Paired 届别 and 年级 fields are skipped because their values were already
                        // added above for the 学籍 table.
                        if (ss1[0] != "届别" && ss1[0] != "年级")
                        {
                            if (ss1[0] == "学籍号")
                            {
                                xjh = czd;
                            }
                            zf = "'";
                            // Numeric values go in unquoted, and an empty value becomes SQL null.
                            // A value that parses under the invariant culture is reformatted, for
                            // example "1,234.5" becomes 1234.5; one that does not parse keeps its
                            // quotes.
                            if (ss1[1] == "数值型")
                            {
                                zf = "";
                                if (czd == "")
                                {
                                    czd = "null";
                                }
                                else
                                {
                                    decimal num;
                                    if (decimal.TryParse(czd, NumberStyles.Number, CultureInfo.InvariantCulture, out num))
                                    {
                                        czd = num.ToString(CultureInfo.InvariantCulture);
                                    }
                                    else
                                    {
                                        zf = "'";
                                    }
                                }
                            }
                            if (sblies == "")
                            {
                                sblies = ss1[0];
                                sblie2 = zf + czd + zf;
                                smhs = ss1[0] + "=" + zf + czd + zf;
                            }
                            else
                            {
                                sblies = sblies + "," + ss1[0];
                                sblie2 = sblie2 + "," + zf + czd + zf;
                                smhs = smhs + "," + ss1[0] + "=" + zf + czd + zf;
                            }
                        }
                    }
                }
                // Add mode appends the status columns chosen in comboBox2: 在籍 is 0, 2, 1 or 3 for
                // 在校, 复学, 转入 and 转出. The last three also record the movement type in 变动 and the
                // current term in 学期.
                if (radioButton2.Checked)//增加方式d导入
                {
                    if (biao == "tbxj")
                    {
                        if (comboBox2.Text == "在校学生")
                        {
                            sblies = sblies + ",审核,在籍,毕业";
                            sblie2 = sblie2 + ",0,0,0";
                        }
                        if (comboBox2.Text == "复学学生")
                        {
                            sblies = sblies + ",审核,在籍,毕业,变动,学期";
                            sblie2 = sblie2 + ",0,2,0,'复学','" + xq + "'";
                        }
                        if (comboBox2.Text == "转入学生")
                        {
                            sblies = sblies + ",审核,在籍,毕业,变动,学期";
                            sblie2 = sblie2 + ",0,1,0,'转入','" + xq + "'";
                        }
                        if (comboBox2.Text == "转出学生")
                        {
                            sblies = sblies + ",审核,在籍,毕业,变动,学期";
                            sblie2 = sblie2 + ",0,3,0,'转出','" + xq + "'";
                        }
                    }
                    sblies = "insert into " + biao + " (" + sblies + ") values (" + sblie2 + ")";

                }
                else
                {
                    // Update mode uses the row's 学籍号 as the key; xjh is set only when a 学籍号 header
                    // carries a tag.
                    sblies = "update " + " " + biao + " set " + " " + smhs + " where 学籍号='" + xjh + "'";

                }
                xj.drqgmbxj(sblies);

            }
            panel5.Visible = false;
            CommonUtil.msginfo("导入Excel数据成功！");
        
        }

        /// <summary>
        /// Discards a finished validation, so the mode can be changed and validation must run again
        /// before importing.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            radioButton2.Enabled = true;
            radioButton3.Enabled = true;
            jy = false;
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (textBox1.Text != "")
            {
                // Opens the chosen workbook with the program the shell associates with the file;
                // nothing happens until a file has been picked.
                System.Diagnostics.Process.Start(textBox1.Text);
            }
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void 删除行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the selected rows from grid1; jy and the grid2 pairings are left unchanged.
            grid1.Selection.DeleteByRow();
        }

        private void 删除列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the selected columns from grid1; the header choices in grid2's combo are not
            // rebuilt here.
            grid1.Selection.DeleteByCol();
        }


    }
}
