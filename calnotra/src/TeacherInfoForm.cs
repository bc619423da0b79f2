/*
 * Builds a teacher record card whose input boxes are generated at run time from field metadata,
 * with a grid below it that lists the teacher's rows in one chosen extra table. On load the form
 * sizes its top panel and adds report buttons. It then reads all field metadata into FieldView,
 * adds one button per extra table, and lays out a label and combo box for each field of the main
 * table. Finally it either clears the card for a new entry or fills it from the stored record for
 * TeacherId. FieldView is shared by nearly every method, and each one resets its RowFilter and
 * Sort before reading it, so the last caller decides which rows it holds. An empty TeacherId marks
 * add mode; after a successful add it takes the new number and the save button switches to update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FlexCell;

namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    public class TeacherInfoForm : Form
    {
        /// <summary>
        /// Static layout values for the generated field grid: gaps, margins, and sample strings
        /// whose measured widths give each label and box its width. Being static, they are shared
        /// by every instance of the form, and addzd overwrites coljg, width1, width2, height1,
        /// height2, ColumnCount and row each time it runs.
        /// </summary>
        public class LayoutMetrics
        {
            /// <summary>
            /// Vertical gap in pixels between rows of fields, added to the box height when a row
            /// wraps.
            /// </summary>
            public static int rowjg=3;
            /// <summary>
            /// Horizontal gap between field columns; addzd sets it to 15 before counting columns,
            /// then widens it to spread the columns across width1.
            /// </summary>
            public static int coljg=7;
            /// <summary>
            /// Y position of the first field row; size() also uses it as the top of the photo
            /// panel.
            /// </summary>
            public static int TopMargin=30;
            /// <summary>
            /// X position where every field row starts; also subtracted from the panel width when
            /// widths are derived.
            /// </summary>
            public static int leftjg=7;
            /// <summary>
            /// Sample text measured with label1's font; its measured width becomes the width of
            /// every generated label.
            /// </summary>
            public static string lbLength = "安安安安安安安安安";
            /// <summary>
            /// Sample text measured the same way; its width becomes the width of every generated
            /// combo box.
            /// </summary>
            public static string txLength = "安安安安安安安安安a";
            /// <summary>
            /// Width left for fields beside the photo panel: panel3 width minus panel6 width minus
            /// leftjg.
            /// </summary>
            public static int width1;
            public static int height1;
            public static int width2;
            public static int height2;
            /// <summary>
            /// Number of label-and-box pairs that fit across width1, found by addzd.
            /// </summary>
            public static int ColumnCount;
            public static int SecondaryColumnCount;
            /// <summary>
            /// Number of field rows: field count divided by ColumnCount, rounded up.
            /// </summary>
            public static int row;
        }
        public int RecordIndex = 0;
        /// <summary>
        /// Metadata table name for the main card; also the category used to pick extra tables and
        /// the value handed to the data layer as Lb.
        /// </summary>
        public string CategoryName;
        /// <summary>
        /// Quoted, comma-separated names of the extra tables, built by addfjb. With tables A and B
        /// it ends as 'A','B'.
        /// </summary>
        public string AttachmentNameList;
        /// <summary>
        /// Name of the extra table currently shown in grid1, taken from the checked button on
        /// toolStrip1.
        /// </summary>
        public string AttachmentName;
        /// <summary>
        /// Table name handed to the data layer as Tbname when the card is saved.
        /// </summary>
        public string tbname;
        /// <summary>
        /// Text put in the 部门 box whenever the card is cleared for a new entry.
        /// </summary>
        public string DepartmentName = "";
        public string FieldType = "";
        /// <summary>
        /// Number of the record on the card; an empty string means a new, unsaved entry.
        /// </summary>
        public string TeacherId = "";
        public string TeacherName="";
       /// <summary>
       /// Path of a photo picked from disk. When PhotoChanged is true and this is empty, an update
       /// deletes the stored photo.
       /// </summary>
       public string PhotoFile = "";
       /// <summary>
       /// Largest allowed photo file in KB, as text; replaced from the parameter table before the
       /// file dialog opens.
       /// </summary>
       public string zpsize = "10";
        /// <summary>
        /// Field metadata shared by the card, the grid and the save checks. Callers must set their
        /// own RowFilter and Sort before reading it.
        /// </summary>
        public DataView FieldView=null;
        public int row=0;
        /// <summary>
        /// Set when a photo is picked or cleared. It is reset when a record loads or the card is
        /// cleared, so only user changes reach the save.
        /// </summary>
        public bool PhotoChanged = false;
        /// <summary>
        /// When true, the save button is shown on load and splitter moves are not written to the
        /// INI file.
        /// </summary>
        public bool editbool = false;
        public bool editbh = false;
        /// <summary>
        /// Column caption to text for the loaded record, with dates as yyyy-MM-dd; rebuilt by
        /// binddata.
        /// </summary>
        System.Collections.Hashtable htdata = new System.Collections.Hashtable();
        public TeacherInfoForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Counts each character as 2 if Encoding.Default needs more than one byte for it, and as 1
        /// otherwise. Under a double-byte code page, two CJK characters plus "ab" give 2+2+1+1 = 6.
        /// Checksave compares this count with a field's 长度.
        /// </summary>
        public int Text_Length(string Text)
        {
            int Value = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                Byte[] Text2 = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (Text2.Length > 1)
                {
                    Value += 2;
                }
                else
                {
                    Value += 1;
                }

            }
            return Value;
        }
        /// <summary>
        /// Puts the photo panel at the right edge of panel3 at TopMargin, then sets panel3 to three
        /// fifths of the form height. An 800-pixel form gives 480. A positive height stored in the
        /// INI file, written by the splitter handler, replaces that value.
        /// </summary>
        private void size()
        {
            this.panel6.Left = this.panel3.Width - this.panel6.Width;
            this.panel6.Top = LayoutMetrics.TopMargin;
            panel3.Left = 0;
            panel3.Top = 0;
            panel3.Height = this.Height * 3 / 5;
            string fjbheight = ConfigINI.ReadINIFile("parameter", "jskpfjbheight");
            // A stored value that is not a whole number makes Convert.ToInt32 throw here.
            if (fjbheight!="" && Convert.ToInt32(fjbheight)>0 )
                panel3.Height = Convert.ToInt32(fjbheight);
        }
        /// <summary>
        /// Reads the report definitions for the teacher table that have a file, and adds one
        /// image-above-text button per row to the given strip. All of these buttons share
        /// TSbb_Click.
        /// </summary>
        private void addbb(ToolStrip ts)
        {
            Bririnor.BLL.Tbbb bll = new Bririnor.BLL.Tbbb();

            DataSet ds = bll.GetList(" 表名='教师' and 文件 is not null and 报表类别='教师'");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                ToolStripItem[] tst = new ToolStripItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tst[i] = new ToolStripButton();
                    tst[i].Name = dt.Rows[i]["报表名称"].ToString();
                    tst[i].Text = tst[i].Name;
                    tst[i].Size = new System.Drawing.Size(33, 32);
                    // Tag holds "id|category"; TSbb_Click splits it on '|' to learn which report
                    // to print.
                    tst[i].Tag = dt.Rows[i]["id"].ToString() + "|" + dt.Rows[i]["报表类别"].ToString();
                    tst[i].Click += new System.EventHandler(this.TSbb_Click);
                    tst[i].DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
                    tst[i].Image = global::calnotra.Properties.Resources.Icon0535;
                    tst[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
                }
                ts.Items.AddRange(tst);


            }
        }
        /// <summary>
        /// Prints the chosen report for the teacher on the card. A teacher must be loaded first.
        /// The report gets its id and category from the button Tag, and the query that selects the
        /// teacher's row.
        /// </summary>
        private void TSbb_Click(object sender, EventArgs e)
        {

            if (TeacherId == "")
            {
                CommonUtil.msginfo("请选择人员后再打印档案卡!", "提示");
                return;
            }
            ToolStripButton item = (ToolStripButton)sender;
            // Single quotes are doubled so the number stays inside the SQL literal: O'Neil becomes
            // O''Neil.
            string sql = "select * from tbjs where 编号='" + (TeacherId ?? "").Replace("'", "''") + "'";
            if (TeacherId == "")
            {
                CommonUtil.msginfo("请选择人员后再打印档案卡!", "提示");
                return;
            }
            printzdybb report = new printzdybb();
            // barr[0] is the report id and barr[1] the report category, in the order addbb joined
            // them.
            string[] barr = item.Tag.ToString().Split('|');
            {

                report.StudentIdField = "编号";
                report.bbid = barr[0];
                report.ReportCategory = barr[1];
                report.QuerySQL = sql;
                report.print(false, false);
            }

        }
        private void TeacherInfoForm_Resize(object sender, EventArgs e)
        {
            size();
        }
        /// <summary>
        /// Adds one button per extra table of CategoryName, excluding '教师', to toolStrip1, then
        /// checks the first one and builds its grid columns. With no rows, no button is added and
        /// AttachmentName stays null, so bindfjbdata shows only the header row.
        /// </summary>
        private void addfjb()
        {
            Bririnor.BLL.Tbjsfjb bll = new Bririnor.BLL.Tbjsfjb();

            DataSet ds = bll.GetList(" 类别='" + (CategoryName ?? "").Replace("'", "''") + "' and 名称<>'教师'");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                ToolStripItem[] tst = new ToolStripItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tst[i] = new ToolStripButton();
                    tst[i].Name = dt.Rows[i]["名称"].ToString();
                    tst[i].Text = tst[i].Name;
                    tst[i].Size = new System.Drawing.Size(33, 32);
                    tst[i].Click += new System.EventHandler(this.TSButton_Click);
                    // AttachmentNameList starts null, and concatenating null gives an empty
                    // string, so the first pass yields ",'A'".
                    AttachmentNameList = AttachmentNameList + ",'" + tst[i].Name + "'";

                }
                // Drops the leading comma: ",'A','B'" becomes "'A','B'".
                if (AttachmentNameList.Length != 0)
                    AttachmentNameList = AttachmentNameList.Remove(0, 1);
                toolStrip1.Items.AddRange(tst);
                // toolStrip1 has no designer items, so item 0 is the first button added just
                // above.
                ToolStripButton tsb = toolStrip1.Items[0] as ToolStripButton;
                tsb.Checked = true;
                AttachmentName = tsb.Text;
                getfjbcol();
            }
        }
        /// <summary>
        /// Switches the grid to another extra table: it unchecks every button, checks the clicked
        /// one, rebuilds the columns, and reloads rows if a teacher is loaded.
        /// </summary>
        private void TSButton_Click(object sender, EventArgs e)
        {
            ToolStripButton item = (ToolStripButton)sender;
            AttachmentName = item.Text;
            ToolStripButton Bt;
            foreach ( ToolStripItem ti in toolStrip1.Items)
            {  Bt=ti as ToolStripButton ;
            Bt.Checked = false;
            }
            item.Checked = true;
            getfjbcol();
            if (TeacherId != "")
            {
                bindfjbdata(grid1, TeacherId);
            }
        }
        /// <summary>
        /// Builds the grid header. Column 0 holds row numbers and column 1 a hidden id. After them
        /// comes one column per field of AttachmentName marked 表格窗口显示='是', in 顺序 order. Three such
        /// fields give Cols = 5, with headers at 2, 3 and 4. Saved widths are then applied under
        /// the key AttachmentName + "表格查询".
        /// </summary>
        private void getfjbcol()
        {
            FieldView.RowFilter = "表名='" + AttachmentName + "' and 表格窗口显示='是'";
            FieldView.Sort = "顺序 asc";
            grid1.Rows = 1;
            grid1.Cols = 2;
            grid1.Cell(0, 1).Text = "id";
            grid1.Column(1).Visible = false;
            int i = 1;
            foreach (DataRowView drv in FieldView)
            {
                i = i + 1;
                grid1.Cols = grid1.Cols + 1;
                grid1.Cell(0, i).Text = drv["名称"].ToString();
            }
            CommonUtil.szgridwith(grid1, AttachmentName + "表格查询");
        }
        /// <summary>
        /// Loads all field metadata through the data layer into FieldView, first filtered to the
        /// fields of CategoryName shown on the card.
        /// </summary>
        private void GetCol()
        {
            Bririnor.BLL.Tbjsdata bll = new Bririnor.BLL.Tbjsdata();
            bll.Lb = CategoryName;
            bll.Tbname = CategoryName;
            DataSet ds;
            ds = bll.GetCol();
            FieldView = new DataView(ds.Tables[0]);
            FieldView.RowFilter = " 表名='" + CategoryName + "' and 卡片窗口显示='是'";
            FieldView.Sort = "顺序 asc";
        }
        /// <summary>
        /// Lays out the card. It counts the fields of CategoryName, measures label and box widths,
        /// and works out how many pairs fit across width1. It spreads the spare width into the gap,
        /// then creates a label and combo box for each field in 顺序 order, wrapping to a new row
        /// when the next pair would pass width1.
        /// </summary>
        private void addzd()
        {
            LayoutMetrics.width1 = panel3.Width - panel6.Width - LayoutMetrics.leftjg;
            LayoutMetrics.width2 = panel3.Width - LayoutMetrics.leftjg * 2;
            LayoutMetrics.height1 = panel3.Height - panel6.Height - LayoutMetrics.TopMargin;
            LayoutMetrics.height2 = panel3.Height - LayoutMetrics.leftjg * 2;
            // The filter drops the 卡片窗口显示 condition that GetCol set, so a box is made for every
            // field of the table.
            FieldView.RowFilter = "表名='" + CategoryName + "'";
            FieldView.Sort = "顺序 asc";
            int i = 0, j = 0;
            foreach (DataRowView drv in FieldView)
                i = i + 1;
            // The measured widths of the two sample strings become the label and box widths used
            // for every field.
            SizeF s = label1.CreateGraphics().MeasureString(LayoutMetrics.lbLength, label1.Font);
            int lalength = Convert.ToInt32(s.Width);
            s = label1.CreateGraphics().MeasureString(LayoutMetrics.txLength, label1.Font);
            int talength = Convert.ToInt32(s.Width);
            // Box height comes from the hidden textBox1, so every row is as tall as a standard
            // text box.
            int cbheight = textBox1.Height;
            LayoutMetrics.coljg = 15;
            j = 0;
            double wi = 0;
            // Adds one pair plus a gap per pass and stops when the pairs, minus the trailing gap,
            // pass width1. With label 120, box 130, gap 15 and width1 700: wi reaches 265, then
            // 530, then 795, and 780 > 700 stops it at j = 2.
            while (true)
            {
                wi = wi + lalength + talength + LayoutMetrics.coljg;
                if (wi - LayoutMetrics.coljg > LayoutMetrics.width1)
                    break;

                j = j + 1;

                if (wi - LayoutMetrics.coljg > LayoutMetrics.width1)
                    break;
            }
            LayoutMetrics.ColumnCount = j;
            // With more than one column, the spare width is split among the j-1 gaps. In the
            // example above, (700 - 2*250) / 1 = 200, so the second box ends at the right edge of
            // width1.
            if (LayoutMetrics.ColumnCount != 1)
                LayoutMetrics.coljg = (LayoutMetrics.width1 - j * (lalength + talength)) / (j - 1);
            // Ten fields in 2 columns give Ceiling(10/2) = 5 rows.
            if (j != 0)
            LayoutMetrics.row = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(i) / j));
            ComboBox[] tbc = new ComboBox[i];
            Label[] tbl = new Label[i];
            j = 0;
            int x = LayoutMetrics.leftjg;
            int y = LayoutMetrics.TopMargin;
            foreach (DataRowView drv in FieldView)
            {

                tbl[j] = new Label();
                tbl[j].Location = new Point(x, y);
                tbl[j].Text = drv["名称"].ToString();
                tbl[j].Name = "lb" + j.ToString();
                // Required fields, and the 编号 field, get dark red labels.
                if (drv["必填"].ToString() == "是")
                {
                    tbl[j].ForeColor = Color.FromArgb(192, 0, 0);
                }
                if (tbl[j].Text == "编号")
                    tbl[j].ForeColor = Color.FromArgb(192, 0, 0);
                tbl[j].Size = new Size(lalength, cbheight);
                tbc[j] = new ComboBox();
                tbc[j].DropDownHeight = 250;
                tbc[j].Location = new Point(x + lalength, y);
                // The Tag holds the field name. Every other method matches a box to its metadata
                // row and its data column through it.
                tbc[j].Tag = drv["名称"].ToString();
                // The "cb" + index names follow field order; cb_KeyPress reads the digits to find
                // the next box.
                tbc[j].Name = "cb" + j.ToString();
                tbc[j].Size = new Size(talength, cbheight);
                tbc[j].KeyPress += new KeyPressEventHandler(cb_KeyPress);
                // Choice fields and 部门 become drop-down lists that cannot be typed into, filled
                // later by addxzzd. All other fields get a Simple, free-text box.
                if (drv["类型"].ToString() == "选择型" || drv["名称"].ToString() == "部门")
                    tbc[j].DropDownStyle = ComboBoxStyle.DropDownList;
                else
                    tbc[j].DropDownStyle = ComboBoxStyle.Simple;
                j = j + 1;
                // Wraps when the next pair would start past width1. From x = 7, with gap 200 and
                // pair 250, the test gives 450, so x moves to 457. From 457 it gives 900 > 700, so
                // x returns to 7 and y moves down by rowjg plus the box height.
                if (x + LayoutMetrics.coljg + lalength + talength - LayoutMetrics.leftjg > LayoutMetrics.width1)
                {
                    x = LayoutMetrics.leftjg;
                    y = y + LayoutMetrics.rowjg + cbheight;
                }
                else
                {
                    x = x + LayoutMetrics.coljg + talength + lalength;
                }


            }
            this.panel3.Controls.AddRange(tbc);
            this.panel3.Controls.AddRange(tbl);
            // Lists can only be filled once the boxes are inside panel3, because addxzzd finds
            // them there.
            addxzzd();
        }
        /// <summary>
        /// Fills every drop-down-list box on the card. 部门 is filled by addjsbm.addglbm; every other
        /// box gets the dictionary entries for its field name under "教师".
        /// </summary>
        private void addxzzd()
        {
            ComboBox cb; ;
            foreach (Control c in panel3.Controls)
            {

                // Compares the exact type name, so only plain ComboBox instances match, not
                // labels, panel6 or types derived from ComboBox.
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    cb = (ComboBox)c;
                    if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        if (cb.Tag.ToString() == "部门")
                        {
                            addjsbm.addglbm(cb);
                        }
                        else
                            CommonUtil.FillDictComboBox(cb.Tag.ToString(), "教师", cb);
                    }
                }
            }
        }
        /// <summary>
        /// On Enter (character 13), moves focus to the box with the next index. For "cb4" the
        /// digits give 4, so focus goes to "cb5". On the last box nothing matches and focus stays
        /// put.
        /// </summary>
        private void cb_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (e.KeyChar == 13)
            {
                string myString = cb.Name;
                string numString = null;
                foreach (char a in myString)
                {
                    if (a >= '0' && a <= ':')
                        numString += a;
                }
                int xh = Convert.ToInt32(numString);
                xh = xh + 1;
                foreach (Control c in panel3.Controls)
                {
                    if (c.Name == "cb" + xh.ToString())
                    {
                        c.Focus();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Stores panel3's height in the INI file so size() restores it next time, except when
        /// editbool is set.
        /// </summary>
        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!editbool)
                ConfigINI.WriteINIFile("parameter", "jskpfjbheight", panel3.Height.ToString());
        }
        /// <summary>
        /// Fills the card from the stored record with number bh. It disables boxes for fields whose
        /// 修改 is not '是', puts each column into the box whose Tag equals its caption, and sets the
        /// title from 姓名. It then rebuilds htdata, shows the stored photo, and loads the
        /// extra-table rows.
        /// </summary>
        private void binddata(string bh)
        {
            if (bh == "")
                return;
            string myzd = "*";
            this.Cursor = Cursors.WaitCursor;
            Bririnor.BLL.Tbjsdata tbjs = new Bririnor.BLL.Tbjsdata();
            DataSet ds = tbjs.Getlist(myzd, "", bh, "", "", "", "", "", "");
            DataTable dt = ds.Tables[0];
            // When no record has that number, the boxes keep their current text and only the
            // cursor is restored.
            if (dt.Rows.Count == 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            FieldView.RowFilter = "表名='" + CategoryName + "'";
            FieldView.Sort = "顺序 asc";
            // Disabling depends only on field metadata, so the same boxes are disabled for every
            // record; zjcsh enables them again for a new entry.
            foreach (DataRowView drv in FieldView)
            {
                foreach (Control cx in panel3.Controls)
                {
                    if (cx is ComboBox)
                    {
                        ComboBox cbx = (ComboBox)cx;
                        if (cbx.Tag.ToString() == drv["名称"].ToString())
                        {
                            if (drv["修改"].ToString() != "是")
                                cbx.Enabled = false;
                        }
                    }
                }
            }
            foreach (Control c in panel3.Controls)
            {
                if (c is ComboBox)
                {
                    ComboBox cb = (ComboBox)c;
                    // Each box is blanked first, so a box with no matching column stays empty.
                    cb.Text = "";
                    cb.SelectedItem = 0;
                    htdata.Clear();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (dt.Columns[i].Caption.ToString() == c.Tag.ToString())
                        {
                            string t = dt.Rows[0][i].ToString();
                            if (c.Tag.ToString() == "姓名")
                            {
                                TeacherName = t;
                                this.Text = "修改【" + TeacherName + "(" + bh + ")】教师信息";
                            }
                            // DateTime columns are shown as yyyy-MM-dd, and an empty value leaves
                            // the box blank instead of being parsed.
                            if (dt.Columns[i].DataType.ToString() == "System.DateTime")
                            {
                                if (t == "")
                                {
                                    cb.Text = t;
                                    break;
                                }
                                DateTime dd = Convert.ToDateTime(t);
                                cb.Text = dd.ToString("yyyy-MM-dd");

                                break;
                            }
                            cb.Text = t;
                            break;
                        }
                    }


                }
            }
            // Hashtable.Add throws if two columns share a caption.
            htdata.Clear();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string t = "";
                t = dt.Rows[0][i].ToString();
                if (dt.Columns[i].DataType.ToString() == "System.DateTime" && t != "")
                {
                    DateTime dd = Convert.ToDateTime(t);
                    t = dd.ToString("yyyy-MM-dd");
                }
                htdata.Add(dt.Columns[i].Caption.ToString(), t);
            }
            if (dt.Rows[0]["照片"] != System.DBNull.Value)
            {
                // The stream is left open, because an Image made from a stream needs that stream
                // for as long as the image lives.
                System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dt.Rows[0]["照片"]);
                System.Drawing.Image im = System.Drawing.Image.FromStream(ms);
                pictureBox1.Image = im;
                pictureBox1.Refresh();
            }
            else
            {
                pictureBox1.Image = null;
                pictureBox1.Refresh();
                PhotoFile = "";
            }
            if (bh != "")
            {
                bindfjbdata(grid1, bh);
            }

            // Loading a record never counts as a photo change, so a save right after loading
            // leaves the stored photo alone.
            PhotoChanged = false;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Reloads grid1 with the rows of AttachmentName for teacher bh. The query asks for id plus
        /// the grid-display fields, ordered by getpx's clause. Data column j goes to grid column
        /// j+1, so id lands in column 1 and is hidden, and column 0 shows a row number.
        /// </summary>
        private void bindfjbdata(FlexCell.Grid grid, string bh)
        {
            // With no extra table chosen, only the header row is left.
            if (AttachmentName == "" || AttachmentName == null)
            {
                grid1.Rows=1;
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // Both getpx and getzd reset FieldView's filter, so FieldView ends filtered to the
            // grid fields of AttachmentName.
            string q = getpx(AttachmentName);
            string myzd = "id," + getzd(AttachmentName);
            
            int j = 0;
            Bririnor.BLL.Tbjsdata tbjs = new Bririnor.BLL.Tbjsdata();
            DataSet ds = tbjs.Getfjblist(AttachmentName, myzd, q, bh, "", "", "", "", "", "");
            DataTable dt;
            dt = ds.Tables[0];
            // gc is the index of the last data column. id plus three fields gives gc = 3 and Cols
            // = 5: column 0 for row numbers and columns 1 to 4 for data.
            int gc = dt.Columns.Count - 1;
            grid.Cols = gc + 2;
            grid.AutoRedraw = false;
            if (dt != null && dt.Rows.Count != 0)
            {
                // Rows is first cut to the header alone, then grown to one row per record plus the
                // header.
                grid.Rows = 1;
                grid.Rows = dt.Rows.Count + 1;


                for (j = 0; j <= gc; j++)
                {

                    grid.Cell(0, j + 1).Text = dt.Columns[j].Caption;
                }
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    for (j = 0; j <= gc; j++)
                    {
                        grid.Cell(i + 1, j + 1).Text = dt.Rows[i][j].ToString();
                    }
                    grid.Cell(i + 1, 0).Text = (i + 1).ToString(); ;
                }
            }
            else
            {
                grid.Rows = 1;
            }
            // Date columns are shown as yyyy-MM-dd and edited with a calendar cell.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].DataType.ToString() == "System.DateTime")
                {
                    grid.Column(i + 1).FormatString = "yyyy-MM-dd";
                    grid.Column(i + 1).CellType = CellTypeEnum.Calendar;
                }
            }
            // Column 1 holds the record id; deletefjxx and toolStripButton2_Click read it from the
            // selected row.
            grid.Column(1).Visible = false;
            grid.AutoRedraw = true;
            grid.Refresh();
            this.Cursor =Cursors.Default;
        }
        /// <summary>
        /// Sets the node and all its descendants, at every depth, to black text by recursion.
        /// </summary>
        private void selectall(TreeNode TN)
        {

            TN.ForeColor = Color.Black;
            if (TN.Nodes.Count > 0)
            {
                TreeNode Tn;


                for (int i = 0; i < TN.Nodes.Count; i++)
                {
                    Tn = TN.Nodes[i];
                    selectall(Tn);
                }
            }
        }
        /// <summary>
        /// Returns the names of the fields of tbname marked for the grid, comma-joined in 顺序 order.
        /// Fields A, B and C give "A,B,C"; no such field gives "".
        /// </summary>
        private string getzd(string tbname)
        {
            string myzd = "";
            FieldView.RowFilter = "表名='" + tbname + "' and 表格窗口显示='是'";
            FieldView.Sort = "顺序 ASC";
            foreach (DataRowView drv in FieldView)
            {
                if (myzd == "")
                    myzd = drv["名称"].ToString();
                else
                    myzd = myzd + "," + drv["名称"].ToString();
            }
            return myzd;
        }
        /// <summary>
        /// Builds an ORDER BY clause from the fields of tbname whose 排序 is not empty, taken in 排序
        /// order. 升序 gives asc and any other value desc. X ranked first ascending and Y second
        /// descending give " order by X asc,Y desc"; no ranked field gives "".
        /// </summary>
        private string getpx(string tbname)
        {
            string myzd = "";
            FieldView.RowFilter = "表名='" + tbname+"'" ;
            FieldView.Sort = "排序 ASC";
             foreach (DataRowView drv in FieldView)
            {
                if (drv["排序"].ToString() !="")
                {                   
                    if(myzd=="")
                    {                        
                        if (drv["排序方式"].ToString() =="升序")
                            myzd = " order by " + drv["名称"].ToString() +" asc";
                        else
                            myzd = " order by " + drv["名称"].ToString() + " desc";
                    }
                    else
                    {
                        if (drv["排序方式"].ToString() == "升序")
                            myzd = myzd + "," + drv["名称"].ToString()+ " asc";
                        else
                            myzd = myzd + "," + drv["名称"].ToString() + " desc";
                    }
                }

            }
            return myzd;
        }
        /// <summary>
        /// Deletes the extra-table row selected in grid1 after confirmation. A data row must be
        /// selected, since row 0 is the header. The id comes from hidden column 1. The grid row is
        /// removed, and the deletion logged, only if the data layer reports success.
        /// </summary>
        private void deletefjxx()
        {
            int sel;
            if (grid1.Rows <= 1)
                return;
            if (grid1.Selection.FirstRow < 1)
                return;
            if (!CommonUtil.Confirm("请问你是否要删除？"))
                return;
            sel = Convert.ToInt32(grid1.Cell(grid1.Selection.FirstRow, 1).Text);
            Bririnor.BLL.Tbjsdata bll = new Bririnor.BLL.Tbjsdata();
            bll.Tbname = AttachmentName;
            if (bll.Deletefjb(sel))
            {
                grid1.RemoveItem(grid1.Selection.FirstRow);
                CommonUtil.addlog("删除", "删除编号为：" + TeacherId + "的【" + AttachmentName + "】信息", "");
                CommonUtil.msginfo("删除成功！");
            }
        }
        /// <summary>
        /// Saves the card. Read-only users are stopped first. The teacher-table lock and the edit
        /// permission are checked only when a record is loaded. The button text then chooses
        /// between an insert and an update, and an update needs a loaded TeacherId.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能保存教师信息！");
                return;
            }

            Bririnor.BLL.Tbjsfjb bllx = new Bririnor.BLL.Tbjsfjb();
            if (TeacherId != "")
            {

                if (!bllx.GetXgLock("教师"))
                {
                    CommonUtil.msginfo(@"当前教师表已锁定，不能修改教师信息！");
                    return;
                }
                string _gnmc = "修改教师信息";
                if (!userqx.jcqx(_gnmc))
                {

                    CommonUtil.msgerr(@"你不具有管理 " + _gnmc + " 的权限");
                    return;
                }

            }

            if (toolStripButton6.Text == "增加保存")
            {
                Checksave(false);
                return;
            }
            if (TeacherId == "")
            {
                CommonUtil.msginfo("请你选择人员后再编辑！");
                return;
            }
            Checksave(true);
        }

        /// <summary>
        /// Reads the largest allowed photo size from the parameter table before opening the file
        /// dialog, so the limit is current.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Bririnor.BLL.ParameterTable bllcs = new Bririnor.BLL.ParameterTable();
            Int32 i = bllcs.Getjszpsize();
            zpsize = i.ToString();
            drzp();
        }
        /// <summary>
        /// Lets the user pick a JPG or BMP file and rejects it if it is larger than zpsize KB. With
        /// zpsize 10, the limit is 10240 bytes. The file is only shown and remembered here; it is
        /// written when the card is saved.
        /// </summary>
        private void drzp()
        {
            OpenFileDialog OpenDialog = new OpenFileDialog();
            OpenDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            OpenDialog.Filter = "图片文件(*.JPG,*.JPEG,*.BMP)|*.jpg;*.jpeg;*.bmp";
            if (OpenDialog.ShowDialog(this) == DialogResult.OK)
            {

                FileInfo fi = new FileInfo(OpenDialog.FileName);
                if (fi.Length > (Convert.ToInt32(zpsize)) * 1024)
                {
                    CommonUtil.msgerr("照片文件不能大于" + zpsize + "KB！请处理后再引入！", "提示");
                    return;
                }

                pictureBox1.ImageLocation = OpenDialog.FileName;
                PhotoFile = OpenDialog.FileName;
                PhotoChanged = true;

            }
        }


        /// <summary>
        /// Checks every box against its field's metadata, then copies all box texts into the data
        /// layer's hashtable and updates (xg true) or inserts the record. Any failed check shows a
        /// message, focuses the box and returns before anything is written.
        /// </summary>
        private void Checksave(bool xg)
        {
            string xh = "";
            Bririnor.BLL.Tbjs jsbll = new Bririnor.BLL.Tbjs();
            Bririnor.BLL.ParameterTable bllcs = new Bririnor.BLL.ParameterTable();
            bllcs.boolsfzjy();
            FieldView.RowFilter = "表名='" + CategoryName + "'";
            FieldView.Sort = "顺序 asc";
            // Each box is checked against the metadata row whose 名称 equals its Tag.
            foreach (Control c in panel3.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    foreach (DataRowView drv in FieldView)
                    {
                        // Filled fields are checked against their type: text and choice fields
                        // against their byte length, date fields by parse, numeric fields by
                        // IsNumber.
                        if (drv["名称"].ToString() == c.Tag.ToString() && c.Text.Length > 0)
                        {
                            // The limit uses Text_Length, not Length. With 长度 10, five CJK
                            // characters pass (10) and five plus "a" fail (11).
                            if (drv["类型"].ToString() == "选择型" || drv["类型"].ToString() == "文本型")
                            {
                                if (this.Text_Length(c.Text) > Convert.ToInt32(drv["长度"].ToString()))
                                {

                                    CommonUtil.msgerr("【" + c.Tag.ToString() + "】长度超过：" + drv["长度"].ToString() + "(汉字长度为2，字母为1）！");
                                    c.Focus();
                                    return;
                                }

                            }
                            // Date text is normalized before parsing: Chinese date separators,
                            // dots, slashes and full-width marks become hyphens, and full-width
                            // digits become ASCII digits.
                            if (drv["类型"].ToString() == "日期型")
                            {
                                c.Text = c.Text.Replace("年", "-");
                                c.Text = c.Text.Replace("月", "-");
                                c.Text = c.Text.Replace("日", "");
                                c.Text = c.Text.Replace(".", "-");
                                c.Text = c.Text.Replace("、", "-");
                                c.Text = c.Text.Replace("/", "-");
                                c.Text = c.Text.Replace("－", "-");
                                c.Text = c.Text.Replace("＼", "-");
                                c.Text = c.Text.Replace("１", "1");
                                c.Text = c.Text.Replace("２", "2");
                                c.Text = c.Text.Replace("３", "3");
                                c.Text = c.Text.Replace("４", "4");
                                c.Text = c.Text.Replace("５", "5");
                                c.Text = c.Text.Replace("６", "6");
                                c.Text = c.Text.Replace("７", "7");
                                c.Text = c.Text.Replace("８", "8");
                                c.Text = c.Text.Replace("９", "9");
                                c.Text = c.Text.Replace("０", "0");
                                if (!CommonUtil.Isdate(c.Text))
                                {

                                    CommonUtil.msgerr("【" + c.Tag.ToString() + "】 应是日期型数据！请重输！");
                                    c.Focus();
                                    return;
                                }
                                // The box gets the parsed date back in the current culture's short
                                // date format.
                                c.Text = Convert.ToDateTime(c.Text).ToShortDateString();
                            }
                            if (drv["类型"].ToString() == "数值型" && !CommonUtil.IsNumber(c.Text))
                            {
                                CommonUtil.msgerr("【" + c.Tag.ToString() + "】 应是数值型数据！请重输！");
                                c.Focus();
                                return;
                            }
                            // xh keeps the entered number for the uniqueness check and the add
                            // log.
                            if (drv["名称"].ToString() == "编号")
                                xh = c.Text;

                        }
                        // An empty box fails if its field is marked required; 编号 and 姓名 are
                        // required whatever the metadata says.
                        if (drv["名称"].ToString() == c.Tag.ToString() && c.Text.Length == 0)
                        {
                            if (drv["必填"].ToString() == "是")
                            {
                                CommonUtil.msgerr("【" + drv["名称"].ToString() + "】必须填写！");
                                c.Focus();
                                return;
                            }
                            if (drv["名称"].ToString() == "编号")
                            {
                                CommonUtil.msgerr("【编号】必须填写！");
                                c.Focus();
                                return;
                            }
                            if (drv["名称"].ToString() == "姓名")
                            {
                                CommonUtil.msgerr("【姓名】必须填写！");
                                c.Focus();
                                return;
                            }
                        }
                    }
                    // For a new record, any existing number blocks the save; for a loaded record,
                    // only a number changed from TeacherId is looked up. xh was set by the inner
                    // loop for this same box just above.
                    if (c.Tag.ToString() == "编号")
                    {
                        bool t = false;
                        if (TeacherId == "") t = jsbll.Exists(xh);
                        else if (xh != TeacherId) t = jsbll.Exists(xh);
                        if (t)
                        {
                            CommonUtil.msgerr("编号已存在，不能重复！");
                            return;
                        }
                    }
                }
            }
            Bririnor.BLL.ParameterTable bllx = new Bririnor.BLL.ParameterTable();
        this.Cursor = Cursors.WaitCursor;
        {
            Bririnor.BLL.Tbjsdata bll = new Bririnor.BLL.Tbjsdata();
            bll.Lb = CategoryName;
            bll.Tbname = tbname;

            bll.GetColumn();
            foreach (Control c in panel3.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    // Every box text, from enabled and disabled boxes alike, goes in under its
                    // field name.
                    bll.htdata[c.Tag.ToString()] = c.Text;
                }
            }

            if (xg)
            {
                // The 编号 sent with the update is TeacherId, the number the record was loaded
                // under, whatever the box holds.
                bll.htdata["编号"] = TeacherId;
                bll.update(TeacherId);
                // The photo is touched only if it changed. An empty PhotoFile, set by the 清除 menu,
                // deletes it; a path saves that file.
                if (PhotoChanged)
                {

                    if (PhotoFile == "")
                    {
                        bll.delphoto("tbjs", TeacherId);
                    }
                    else
                    {
                        bll.savephoto(PhotoFile, "tbjs", TeacherId);
                    }
                }
                CommonUtil.addlog("修改", "修改编号为：" + TeacherId +" 的信息", "提示");
            }
            else
            {
                // For a new record the photo path travels in Zpfile, left empty when no photo was
                // picked.
                bll.Zpfile = "";
                if (PhotoFile != "")
                {
                    bll.Zpfile = PhotoFile;
                }
                bll.add();
                CommonUtil.addlog("增加", "增加编号为：" + xh + " 信息", "提示");
            }
            this.Cursor = Cursors.Default;
            TimerCloseMsg.StartKiller();
            if (xg)
            {
                CommonUtil.msginfo("修改成功");
                return;
            }
            else
                
            {
                
                // After an insert the card switches to the new record, so the next save is an
                // update.
                TeacherId = xh;
                toolStripButton6.Text = "修改保存";
                this.Cursor = Cursors.Default;
                CommonUtil.msginfo("添加成功");
            }
        }

            

        }
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            zjcsh();
        }
        /// <summary>
        /// Clears the card for a new entry. Every box is blanked and enabled, 部门 gets
        /// DepartmentName, and the photo, grid rows and TeacherId are cleared. The save button is
        /// switched to add.
        /// </summary>
        private void zjcsh()
        {
            this.Cursor = Cursors.WaitCursor;
            foreach (Control c in panel3.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    c.Text = "";
                    c.Enabled = true;
                    if (c.Tag.ToString() == "部门")
                        c.Text = DepartmentName;
                }

            }
            TeacherId = "";
            pictureBox1.Image = null;
            pictureBox1.Refresh();
            PhotoFile = "";
            PhotoChanged = false;
            grid1.Rows = 1;
            toolStripButton6.Text = "增加保存";
            this.Cursor = Cursors.Default;
        }

        private void TeacherInfoForm_Load(object sender, EventArgs e)
        {
           
            // The order below matters. size() sets panel3's height before addzd reads the panel
            // sizes. GetCol fills FieldView before addfjb and addzd read it. The boxes must exist
            // before zjcsh or binddata fill them.
            if (editbool)
                toolStripButton6.Visible = true;
            size();
            addbb(toolStrip2);
            size();
                GetCol();
                addfjb();
                addzd();
            // For a new entry, the previous and next buttons and their separator are hidden.
            if (TeacherId == "")
            {
                
                zjcsh();
                toolStripButton6.Visible = true;
                toolStripButton6.Text = "增加保存";
                toolStripButton8.Visible = false;
                toolStripButton5.Visible = false;
                toolStripSeparator3.Visible = false;
            }
            else
                binddata(TeacherId);
            
        }

        /// <summary>
        /// Moves to the previous teacher in the owner TeacherReportForm's grid, found by the
        /// control names panel2, panel3 and grid1. The row above the selection is selected, the 编号
        /// column is found by its header text, and that teacher is loaded. Row 1 is the first data
        /// row, so a result of 0 means the start was reached.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            TeacherReportForm f1 =(TeacherReportForm)Owner;
            Panel p1 = (Panel)f1.Controls["panel2"];
            Panel p2 = (Panel)p1.Controls["panel3"];
            FlexCell.Grid cyg = (FlexCell.Grid)p2.Controls["grid1"];
            if (cyg.Selection.FirstRow < 1)
                return;

            string bhi="";
            int i;
            i = cyg.Selection.FirstRow - 1;
            if (i <= 0)
            {
                CommonUtil.msginfo("已到第一个了！");
                return;
            }
            // Selecting the whole row makes Selection.FirstRow the new row, which the lookup below
            // reads.
            cyg.Range(i, 1, i, cyg.Cols - 1).SelectCells();
             for(int j=1;j<cyg.Cols;j++)
            {
                if(cyg.Cell(0,j).Text=="编号")
                {
                    bhi = cyg.Cell(cyg.Selection.FirstRow, j).Text;
                }
            }

            TeacherId = bhi;
            binddata(TeacherId);
        }

        /// <summary>
        /// Moves to the next teacher the same way. A target row equal to Rows lies past the last
        /// data row, so the move stops.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            
            TeacherReportForm f1 =(TeacherReportForm)Owner;
            Panel p1 = (Panel)f1.Controls["panel2"];
            Panel p2 = (Panel)p1.Controls["panel3"];
            FlexCell.Grid cyg = (FlexCell.Grid)p2.Controls["grid1"];
            string bhi="";
            int i;
            i = cyg.Selection.FirstRow + 1;
            if (i >= cyg.Rows)
            {
                CommonUtil.msginfo("已到最后一个了！");
                return;
            }
            cyg.Range(i, 1, i, cyg.Cols - 1).SelectCells();
            for (int j = 1; j < cyg.Cols; j++)
            {
                if (cyg.Cell(0, j).Text == "编号")
                {
                    bhi = cyg.Cell(cyg.Selection.FirstRow, j).Text;
                }
            }

            TeacherId = bhi;
            binddata(TeacherId);
        }

        /// <summary>
        /// Adds a row to the current extra table. The table must not be locked for adding, the user
        /// needs the permission, and a teacher must be loaded. The entry form is modal, and the
        /// grid is reloaded after it closes whatever the outcome.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Bririnor.BLL.Tbjsfjb bll = new Bririnor.BLL.Tbjsfjb();
            if (!bll.GetZjLock(AttachmentName))
            {
                CommonUtil.msginfo(@"当前数据已锁定，不能增加！", "提示");
                return;
            }
            string _gnmc = "增加教师附加信息";
            if (!userqx.jcqx(_gnmc))
            {
                CommonUtil.msgerr(@"你不具有管理 " + _gnmc + " 的权限");
                return;
            }

            if (TeacherId == "")
            {
                CommonUtil.msginfo("请选择人员后再添加！", "提示");
                return;
            }
            TeacherExtraInfoForm fi = new TeacherExtraInfoForm();
            fi.ExtraTableName = AttachmentName;
            fi.RecordView = FieldView;
            fi.RecordNumber = TeacherId;
            fi.PersonName = TeacherName;
            fi.Text = "录入【" + TeacherName + "】的" + AttachmentName + "信息";
            fi.ShowDialog();
            bindfjbdata(grid1, TeacherId);

        }

        /// <summary>
        /// Edits the selected extra-table row in the same modal form, passing the id from hidden
        /// column 1 and IsEditMode, then reloads the grid.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Bririnor.BLL.Tbjsfjb bll = new Bririnor.BLL.Tbjsfjb();
            if (!bll.GetXgLock(AttachmentName))
            {
                CommonUtil.msginfo(@"当前数据已锁定，不能修改！", "提示");
                return;
            }
            string _gnmc = "修改教师附加信息";
            if (!userqx.jcqx(_gnmc))
            {
                CommonUtil.msgerr(@"你不具有管理 " + _gnmc + " 的权限");
                return;
            }
            // Nothing happens when the grid has only its header or the header row is selected.
            if (grid1.Rows == 1)
                return;
            if (grid1.Selection.FirstRow == 0)
                return;
            TeacherExtraInfoForm fi = new TeacherExtraInfoForm();
            fi.ExtraTableName = AttachmentName;
            fi.RecordView = FieldView;
            fi.RecordNumber = TeacherId;
            fi.PersonName = TeacherName;
            fi.id = Convert.ToInt32(grid1.Cell(grid1.Selection.FirstRow, 1).Text);
            fi.IsEditMode = true;
            fi.Text = "修改【" + TeacherName + "】的" + AttachmentName + "信息";
            fi.ShowDialog();
            bindfjbdata(grid1, TeacherId);
        }

        /// <summary>
        /// Deletes the selected extra-table row after the delete lock and permission checks pass.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Bririnor.BLL.Tbjsfjb bll = new Bririnor.BLL.Tbjsfjb();
            if (!bll.GetScLock(AttachmentName))
            {
                CommonUtil.msginfo(@"当前数据已锁定，不能删除！", "提示");
                return;
            }
            string _gnmc = "删除教师附加信息";
            if (!userqx.jcqx(_gnmc))
            {
                CommonUtil.msgerr(@"你不具有管理 " + _gnmc + " 的权限");
                return;
            }

            deletefjxx();
        }

        /// <summary>
        /// Shows a print preview of grid1 titled with the teacher's number, name and extra table.
        /// Any exception is reported as a printer problem.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (TeacherId == "")
                return;
            try
            {
                grid1.ReportTitles.Clear();
                grid1.ReportTitles.Add(new ReportTitle("编号【" + TeacherId + "】姓名【" + TeacherName + "】"+AttachmentName+"记录", new Font("Arial", 18, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                grid1.ReportTitles.Add(new ReportTitle("", new Font("Arial", 18, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                //设置打印选项
               grid1.PageSetup.PrintGridLines = true;//设置打印表格线
               grid1.PageSetup.PrintFixedRow = true;//设置打印固定行在每页上都显示
               grid1.PageSetup.PrintFixedColumn = true;//设置打印固定列在每页上都显示
               grid1.PageSetup.BlackAndWhite = true;//设置打印黑白
               grid1.PrintPreview();
            }
            catch(Exception)
            {
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            CommonUtil.GridtoExcel(grid1, true,false);
        }

        /// <summary>
        /// Saves the column widths under AttachmentName + "表格查询", the key getfjbcol reads back, so
        /// each extra table keeps its own widths.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            CommonUtil.savegridwith(grid1, AttachmentName + "表格查询");
            CommonUtil.msginfo("保存列宽成功！", "提示");
        }

        /// <summary>
        /// Saves the displayed photo as a JPEG, deleting any file of that name first.
        /// </summary>
        private void 照片另存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog1.Filter = "图片文件(*.JPEG)|*.jpeg";
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    String fileName = saveFileDialog1.FileName;
                    CommonUtil.DelFile(fileName);
                    if (pictureBox1.Image != null)
                    {
                        pictureBox1.Image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    CommonUtil.msginfo("导出照片文件【" + fileName + "】成功！");
                }
            }
        }

        /// <summary>
        /// Clears the photo and marks it changed with an empty path, so the next update deletes the
        /// stored photo.
        /// </summary>
        private void 清除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBox1.Image = null;
            pictureBox1.Refresh();
            PhotoFile = "";
            PhotoChanged = true;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. toolStrip1 starts empty and is filled by addfjb; label1 and textBox1
        /// are hidden and serve only as measuring samples for addzd.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeacherInfoForm));
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.grid1 = new FlexCell.Grid();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.照片另存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.引入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.清除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton8,
            this.toolStripButton5,
            this.toolStripSeparator3,
            this.toolStripButton7,
            this.toolStripSeparator2,
            this.toolStripButton6,
            this.toolStripSeparator6});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(854, 55);
            this.toolStrip2.TabIndex = 16;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButton8.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.toolStripButton8.Image = global::calnotra.Properties.Resources.Icon4846;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(48, 52);
            this.toolStripButton8.Text = "上一个";
            this.toolStripButton8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButton5.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.toolStripButton5.Image = global::calnotra.Properties.Resources.Icon4746;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(48, 52);
            this.toolStripButton5.Text = "下一个";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 55);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButton7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.toolStripButton7.Image = global::calnotra.Properties.Resources.Icon0030;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(74, 52);
            this.toolStripButton7.Text = "新增初始化";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.CheckOnClick = true;
            this.toolStripButton6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripButton6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.toolStripButton6.Image = global::calnotra.Properties.Resources.Icon0100;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(61, 52);
            this.toolStripButton6.Text = "修改保存";
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 55);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.splitter2.Location = new System.Drawing.Point(0, 310);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(854, 10);
            this.splitter2.TabIndex = 18;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 55);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(854, 255);
            this.panel3.TabIndex = 17;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.simpleButton2);
            this.panel6.Controls.Add(this.pictureBox1);
            this.panel6.Location = new System.Drawing.Point(582, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(174, 233);
            this.panel6.TabIndex = 1;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(15, 194);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(142, 28);
            this.simpleButton2.TabIndex = 59;
            this.simpleButton2.Text = "引入照片";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(15, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(142, 182);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.grid1);
            this.panel1.Controls.Add(this.toolStrip3);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(854, 157);
            this.panel1.TabIndex = 19;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 135);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(854, 22);
            this.statusStrip1.TabIndex = 17;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.DefaultFont = new System.Drawing.Font("宋体", 9F);
            this.grid1.DefaultRowHeight = ((short)(23));
            this.grid1.DisplayRowNumber = true;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.grid1.GridColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.grid1.Location = new System.Drawing.Point(0, 65);
            this.grid1.Name = "grid1";
            this.grid1.Rows = 1;
            this.grid1.Size = new System.Drawing.Size(854, 92);
            this.grid1.TabIndex = 16;
            this.grid1.UncheckedImage = ((System.Drawing.Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            // 
            // toolStrip3
            // 
            this.toolStrip3.AutoSize = false;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton4,
            this.toolStripButton10,
            this.toolStripSeparator7,
            this.toolStripButton12});
            this.toolStrip3.Location = new System.Drawing.Point(0, 25);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip3.Size = new System.Drawing.Size(854, 40);
            this.toolStrip3.TabIndex = 15;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(49, 37);
            this.toolStripButton1.Text = "添加";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(49, 37);
            this.toolStripButton2.Text = "修改";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(49, 37);
            this.toolStripButton3.Text = "删除";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::calnotra.Properties.Resources.Icon0200;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(49, 37);
            this.toolStripButton4.Text = "打印";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Image = global::calnotra.Properties.Resources.toexcel;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(79, 37);
            this.toolStripButton10.Text = "导到Excel";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 40);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.Image = global::calnotra.Properties.Resources.Icon0110;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(73, 37);
            this.toolStripButton12.Text = "保存列宽";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(854, 25);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.照片另存ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.引入ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.清除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 82);
            // 
            // 照片另存ToolStripMenuItem
            // 
            this.照片另存ToolStripMenuItem.Name = "照片另存ToolStripMenuItem";
            this.照片另存ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.照片另存ToolStripMenuItem.Text = "照片另存";
            this.照片另存ToolStripMenuItem.Click += new System.EventHandler(this.照片另存ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(115, 6);
            // 
            // 引入ToolStripMenuItem
            // 
            this.引入ToolStripMenuItem.Name = "引入ToolStripMenuItem";
            this.引入ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.引入ToolStripMenuItem.Text = "引入";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(115, 6);
            // 
            // 清除ToolStripMenuItem
            // 
            this.清除ToolStripMenuItem.Name = "清除ToolStripMenuItem";
            this.清除ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.清除ToolStripMenuItem.Text = "清除";
            this.清除ToolStripMenuItem.Click += new System.EventHandler(this.清除ToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(472, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 14);
            this.label1.TabIndex = 22;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(334, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(109, 22);
            this.textBox1.TabIndex = 21;
            this.textBox1.Visible = false;
            // 
            // TeacherInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 477);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip2);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "TeacherInfoForm";
            this.Text = "录入修改教师信息";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TeacherInfoForm_Load);
            this.Resize += new System.EventHandler(this.TeacherInfoForm_Resize);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Splitter splitter2;
        /// <summary>
        /// Hosts the photo panel and the labels and boxes created by addzd; its Controls are what
        /// every card method walks.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Extra-table grid: column 0 shows row numbers, column 1 holds the hidden id, and the data
        /// fields follow.
        /// </summary>
        private FlexCell.Grid grid1;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 照片另存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 引入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 清除ToolStripMenuItem;
        /// <summary>
        /// Hidden; its font measures the sample strings in addzd.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden; its height sets the height of every generated box.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
