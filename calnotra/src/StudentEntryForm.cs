/*
 * Builds a record entry and edit form whose input fields are generated at run time from
 * field-definition rows, then loads, validates and saves one row identified by StudentId. On load,
 * the panels are sized, report buttons are added and the definitions are read into DataView. addzd
 * then lays out one label and one combo box per definition, with each combo box's Tag holding the
 * field name that binddata, Checksave and zjcsh use to match columns. StudentId is the shared mode
 * switch: when it is empty, zjcsh prepares a blank entry and saving inserts a row; otherwise
 * binddata fills the fields and saving updates that row. Photo state, previous and next navigation
 * through the parent form's grid, and the admission and payment actions all key off the same
 * StudentId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FlexCell;
using Bririnor.BLL;

namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    /// <summary>
    /// Most instance state is public so the opening form can set StudentId, GradeName, Semester,
    /// editbool and ParentForm before the form is shown; frmlrzskp_Load reads them in that order of
    /// need.
    /// </summary>
    public class StudentEntryForm : Form
    {
        /// <summary>
        /// Field definitions filtered for the card view by GetCol. It is shared with addzd,
        /// binddata and Checksave, while getzd and getpx replace its RowFilter, so any loop that
        /// runs after those two sees their rows instead of the card fields.
        /// </summary>
        public DataView DataView;
        public string Semester = "";
        /// <summary>
        /// Used in the definition filter in GetCol, preset into the 年级 field by zjcsh, and passed
        /// to GetBmh when a new 报名号 is generated.
        /// </summary>
        public string GradeName = "";
        public string PaymentStatus = "";
        public int row;
        public string FieldType = "";
        /// <summary>
        /// Rebuilt by binddata as column caption to display string for the loaded row, with dates
        /// already in yyyy-MM-dd form.
        /// </summary>
        private Hashtable htdata = new Hashtable();
        /// <summary>
        /// Empty means new-entry mode. Checksave sets it from the id returned by add, and the
        /// navigation buttons set it from the grid's id column.
        /// </summary>
        public string StudentId = "";
        public string StudentName = "";
        /// <summary>
        /// True only after the user picks or clears a photo. On update, Checksave touches the
        /// stored photo only when this flag is set.
        /// </summary>
        public bool PhotoChanged = false;
        /// <summary>
        /// Path of a picked photo file, or empty. With PhotoChanged set, an empty value makes an
        /// update delete the stored photo.
        /// </summary>
        public string PhotoFile = "";
        /// <summary>
        /// Photo size limit in KB as text. drzp multiplies it by 1024, and simpleButton2_Click
        /// replaces it from ParameterTable before the dialog opens.
        /// </summary>
        public string zpsize = "10";
        /// <summary>
        /// Hides Form.ParentForm. The previous and next buttons cast its grid1 control to a Grid,
        /// so it must be assigned before either button is clicked.
        /// </summary>
        public new AdmissionsMainForm ParentForm;
        /// <summary>
        /// When true, the save button is shown on load and a splitter move does not write the panel
        /// height to the INI file.
        /// </summary>
        public bool editbool = false;

        private IContainer components;
        private ToolStrip toolStrip2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator6;
        private Panel panel3;
        private Panel panel6;
        private Button simpleButton2;
        private PictureBox pictureBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 照片另存ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 引入ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 清除ToolStripMenuItem;
        private Label label1;
        private TextBox textBox1;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton14;

        /// <summary>
        /// Layout values are static, so every open instance of this form reads and overwrites the
        /// same numbers. addzd recomputes them on each call.
        /// </summary>
        public class LayoutMetrics
        {
            public static int width1;
            public static int height1;
            public static int width2;
            public static int height2;
            /// <summary>
            /// Vertical gap in pixels between field rows.
            /// </summary>
            public static int rowjg = 6;
            /// <summary>
            /// Starts at 7, but addzd sets it to 15 for fitting and then widens it to spread the
            /// spare width across the gaps.
            /// </summary>
            public static int coljg = 7;
            public static int TopMargin = 30;
            public static int leftjg = 7;
            public static int ColumnCount;
            public static int SecondColumnCount;
            public static int row;
            /// <summary>
            /// Only the rendered width of this text and the next string matter. addzd measures them
            /// in label1's font to get the label width and the editor width.
            /// </summary>
            public static string lbLength = "安安安安安安安安安";
            public static string txLength = "安安安安安安安安安安安安安a";
        }


        public StudentEntryForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Counts a character as 2 when Encoding.Default encodes it in more than one byte, and as 1
        /// otherwise. For example, "ab" gives 2, and two multi-byte characters followed by "a" give
        /// 5. Checksave compares this count with a field's 长度. The result depends on the platform's
        /// default encoding.
        /// </summary>
        public int Text_Length(string Text)
        {
            int num = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                // Each character is encoded on its own, so the byte count reflects only that
                // character.
                byte[] buffer = Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (buffer.Length > 1)
                {
                    num += 2;
                }
                else
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Pins the photo panel to the right edge of panel3 at TopMargin. It then sets panel3 to
        /// three fifths of the form height, for example 514 * 3 / 5 = 308 with integer division. A
        /// positive jskpfjbheight value in the INI parameter section overrides that height, and
        /// Convert.ToInt32 throws on a non-numeric value.
        /// </summary>
        private void size()
        {
            panel6.Left = panel3.Width - panel6.Width;
            panel6.Top = LayoutMetrics.TopMargin;
            panel3.Left = 0;
            panel3.Top = 0;
            panel3.Height = (this.Height * 3) / 5;
            string strValue = ConfigINI.ReadINIFile("parameter", "jskpfjbheight");
            if (strValue != "")
            {
                if (Convert.ToInt32(strValue) > 0)
                {
                    panel3.Height = Convert.ToInt32(strValue);
                }
            }
        }

        /// <summary>
        /// Adds one toolbar button per report definition row returned by the filter. Each button
        /// shows 报表名称 and stores "id|报表类别" in its Tag for TSbb_Click to split. When no rows come
        /// back, nothing is added.
        /// </summary>
        private void addbb(ToolStrip ts)
        {
            Tbbb tbbb = new Tbbb();
            DataSet list = tbbb.GetList(" 表名='招生' and 文件 is not null and 报表类别='招生'");
            DataTable dt = list.Tables[0];
            if (dt.Rows.Count > 0)
            {
                ToolStripItem[] objArray = new ToolStripItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    objArray[i] = new ToolStripButton();
                    objArray[i].Name = dt.Rows[i]["报表名称"].ToString();
                    objArray[i].Text = objArray[i].Name;
                    objArray[i].Size = new Size(33, 32);
                    ((ToolStripButton)objArray[i]).Tag = (dt.Rows[i]["id"].ToString() + "|" + dt.Rows[i]["报表类别"].ToString());
                    ((ToolStripButton)objArray[i]).Click += TSbb_Click;
                    ((ToolStripButton)objArray[i]).DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    ((ToolStripButton)objArray[i]).Image = calnotra.Properties.Resources.Icon0535;
                    ((ToolStripButton)objArray[i]).TextImageRelation = TextImageRelation.ImageAboveText;
                }
                ts.Items.AddRange(objArray);
            }
        }

        /// <summary>
        /// Prints the selected report for the current record only. The Tag is split on '|', so
        /// bb[0] is the report id and bb[1] the category, and the query selects the tbzs row whose
        /// id equals StudentId.
        /// </summary>
        private void TSbb_Click(object sender, EventArgs e)
        {
            if (StudentId == "")
            {
                CommonUtil.msginfo("请选择人员后再打印档案卡!", "提示");
            }
            else
            {
                ToolStripButton tsbtn = (ToolStripButton)sender;
                string qsql = "select * from tbzs where id=" + StudentId;
                if (StudentId == "")
                {
                    CommonUtil.msginfo("请选择人员后再打印档案卡!", "提示");
                }
                else
                {
                    string[] bb = tsbtn.Tag.ToString().Split('|');
                    new printzdybb { StudentIdField = "", bbid = bb[0], ReportCategory = bb[1], QuerySQL = qsql }.print(false, false);
                }
            }
        }

        /// <summary>
        /// Runs on every form resize, so the INI height override from size() is applied again each
        /// time.
        /// </summary>
        private void frmlrzskp_Resize(object sender, EventArgs e)
        {
            size();
        }

        /// <summary>
        /// Loads field definitions meant for every grade, shown by an empty or null 指定年级使用, plus
        /// those tied to GradeName. Single quotes in the grade are doubled so the filter literal
        /// stays intact. Only rows marked 卡片窗口显示='是' stay visible, in 顺序 order.
        /// </summary>
        private void GetCol()
        {
            Tbzszd tbzszd = new Tbzszd();
            DataSet list = tbzszd.GetList("指定年级使用='' or (指定年级使用 is null) or 指定年级使用='" + GradeName.Replace("'", "''") + "'");
            DataView = new DataView(list.Tables[0]);
            DataView.RowFilter = "  卡片窗口显示='是'";
            DataView.Sort = "顺序 asc";
        }

        /// <summary>
        /// Lays out the fields in a grid to the left of the photo panel. It needs GetCol to have
        /// run first and the panel sizes from size().
        /// </summary>
        private void addzd()
        {
            LayoutMetrics.width1 = (panel3.Width - panel6.Width) - LayoutMetrics.leftjg;
            LayoutMetrics.width2 = panel3.Width - (LayoutMetrics.leftjg * 2);
            LayoutMetrics.height1 = (panel3.Height - panel6.Height) - LayoutMetrics.TopMargin;
            LayoutMetrics.height2 = panel3.Height - (LayoutMetrics.leftjg * 2);
            DataView.Sort = "顺序 asc";
            int num = 0;
            int num2 = 0;
            // Counts the visible definitions; num2 sizes the control arrays and the row count.
            foreach (DataRowView _ in DataView)
            {
                num2++;
            }
            // label1 is hidden and is used only for its font. textBox1, also hidden, supplies the
            // row height.
            SizeF ef = label1.CreateGraphics().MeasureString(LayoutMetrics.lbLength, label1.Font);
            int num3 = Convert.ToInt32(ef.Width);
            ef = label1.CreateGraphics().MeasureString(LayoutMetrics.txLength, label1.Font);
            int num4 = Convert.ToInt32(ef.Width);
            int height = textBox1.Height;
            LayoutMetrics.coljg = 15;
            double num5 = LayoutMetrics.width1 / ((num3 + num4) + LayoutMetrics.coljg);
            num = 0;
            num5 = 0.0;
            // Counts how many label-plus-editor pairs fit, with no gap needed after the last one.
            // For example, with width1 600, widths 100 and 180 and gap 15, each step is 295. One
            // pair needs 280 and two need 575, both within 600, but three need 870, so ColumnCount
            // is 2.
            do
            {
                num5 += ((num3 + num4) + LayoutMetrics.coljg);
                if ((num5 - LayoutMetrics.coljg) > LayoutMetrics.width1)
                {
                    break;
                }
                num++;
            } while ((num5 - LayoutMetrics.coljg) <= LayoutMetrics.width1);
            LayoutMetrics.ColumnCount = num;
            // Spreads the spare width into the gaps. In the example, (600 - 2 * 280) / (2 - 1) =
            // 40. With a single column the gap stays at 15.
            if (LayoutMetrics.ColumnCount != 1)
            {
                LayoutMetrics.coljg = (LayoutMetrics.width1 - (num * (num3 + num4))) / (num - 1);
            }
            if (num != 0)
            {
                // Rows needed, rounded up. For example, 9 fields in 2 columns need 5 rows.
                LayoutMetrics.row = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(num2) / num));
            }
            ComboBox[] comboBoxArray = new ComboBox[num2];
            Label[] labelArray = new Label[num2];
            num = 0;
            int x = LayoutMetrics.leftjg;
            int y = LayoutMetrics.TopMargin;
            foreach (DataRowView view in DataView)
            {
                labelArray[num] = new Label();
                labelArray[num].Location = new Point(x, y);
                // The label shows the definition's 名称, and the same name goes into the combo box
                // Tag below as the key used by every later lookup.
                labelArray[num].Text = view["名称"].ToString();
                labelArray[num].Name = "lb" + num.ToString();
                // Required fields and the 编号 field are drawn in dark red to match the checks in
                // Checksave.
                if (view["必填"].ToString() == "是")
                {
                    labelArray[num].ForeColor = Color.FromArgb(192, 0, 0);
                }
                if (labelArray[num].Text == "编号")
                {
                    labelArray[num].ForeColor = Color.FromArgb(192, 0, 0);
                }
                labelArray[num].Size = new Size(num3, height);
                comboBoxArray[num] = new ComboBox();
                comboBoxArray[num].DropDownHeight = 250;
                comboBoxArray[num].Location = new Point(x + num3, y);
                comboBoxArray[num].Tag = view["名称"].ToString();
                // The index suffix must stay sequential in DataView order, because cb_KeyPress
                // finds the next field by adding 1 to it.
                comboBoxArray[num].Name = "cb" + num.ToString();
                comboBoxArray[num].Size = new Size(num4, height);
                comboBoxArray[num].Font = new Font("宋体", 14f, FontStyle.Regular);
                comboBoxArray[num].KeyPress += cb_KeyPress;
                // 选择型 fields and the 部门 field become drop-down lists that addxzzd fills. All other
                // fields are Simple style, which allows free typing.
                if ((view["类型"].ToString() == "选择型") || (view["名称"].ToString() == "部门"))
                {
                    comboBoxArray[num].DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                {
                    comboBoxArray[num].DropDownStyle = ComboBoxStyle.Simple;
                }
                num++;
                // Wraps when the next pair's left edge, less leftjg, would pass width1. In the
                // example, x 7 moves to 327, but from 327 the test gives 640 > 600, so the third
                // field starts a new row at x 7, one row height plus rowjg lower.
                if ((((x + LayoutMetrics.coljg) + num3) + num4) - LayoutMetrics.leftjg > LayoutMetrics.width1)
                {
                    x = LayoutMetrics.leftjg;
                    y = y + LayoutMetrics.rowjg + height;
                }
                else
                {
                    x = ((x + LayoutMetrics.coljg) + num4) + num3;
                }
            }
            // Combo boxes are added before labels, so the panel's control order follows field
            // order for combos. Checksave walks panel3.Controls in this order.
            panel3.Controls.AddRange(comboBoxArray);
            panel3.Controls.AddRange(labelArray);
            addxzzd();
        }

        /// <summary>
        /// Fills every drop-down list combo box in panel3 with dictionary items for its field name
        /// under the 招生 category. Simple-style boxes keep free text. The match is on the exact type
        /// name, so only plain ComboBox controls are filled.
        /// </summary>
        private void addxzzd()
        {
            foreach (Control control in panel3.Controls)
            {
                if (control.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    ComboBox cb = (ComboBox)control;
                    if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        CommonUtil.FillDictComboBox(cb.Tag.ToString(), "招生", cb);
                    }
                }
            }
        }

        /// <summary>
        /// On Enter, it takes the digits of the sender's name, for example "cb12" to 12, and
        /// focuses "cb13". From the last field no match exists and nothing moves. Other keys pass
        /// through unchanged.
        /// </summary>
        private void cb_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox nowcontro = (ComboBox)sender;
            if (e.KeyChar == '\r')
            {
                string na = nowcontro.Name;
                string s = null;
                string sr = na;
                foreach (char c in sr)
                {
                    if ("0123456789".IndexOf(c) > -1)
                    {
                        s += c;
                    }
                }
                s = (Convert.ToInt32(s) + 1).ToString();
                foreach (Control control in panel3.Controls)
                {
                    if (control.Name == "cb" + s.ToString())
                    {
                        control.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Stores panel3's current height under jskpfjbheight so size() restores it next time. This
        /// is skipped when editbool is true.
        /// </summary>
        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!editbool)
            {
                ConfigINI.WriteINIFile("parameter", "jskpfjbheight", panel3.Height.ToString());
            }
        }

        /// <summary>
        /// bh only has to be non-empty; the row is fetched by StudentId. With no matching row, only
        /// the cursor is reset and the fields keep their previous contents.
        /// </summary>
        private void binddata(string bh)
        {
            if (bh != "")
            {
                String getstr = "*";
                Cursor = Cursors.WaitCursor;
                Tbzsdata bll = new Tbzsdata();
                DataSet set = bll.Getlist(getstr, "", StudentId, "", "", "", "", "", "", "", "", "", "", "", "");
                DataTable dt = set.Tables[0];
                if (dt.Rows.Count != 0)
                {
                    // For each definition, fields with 修改 not set to 是 are disabled. 报名号, 缴费, 录取状态
                    // and 学期 are always disabled. Nothing here enables a control again; only zjcsh
                    // does that.
                    foreach (DataRowView view in DataView)
                    {
                        foreach (Control control in panel3.Controls)
                        {
                            if (control is ComboBox)
                            {
                                ComboBox comboBox = (ComboBox)control;
                                if ((comboBox.Tag.ToString() == view["名称"].ToString()) && (view["修改"].ToString() != "是"))
                                {
                                    comboBox.Enabled = false;
                                }
                                if (((control.Tag.ToString() == "报名号") || (control.Tag.ToString() == "缴费")) || (control.Tag.ToString() == "录取状态"))
                                {
                                    control.Enabled = false;
                                }
                                if (control.Tag.ToString() == "学期")
                                {
                                    control.Enabled = false;
                                }
                            }
                        }
                    }
                    // Kept so Checksave writes the same 学期 back into the saved row.
                    Semester = dt.Rows[0]["学期"].ToString();

                    foreach (Control control in panel3.Controls)
                    {
                        if (control is ComboBox)
                        {
                            ComboBox comboBox = (ComboBox)control;
                            // Every field is blanked first, so a field with no matching column
                            // stays empty instead of showing the previous record.
                            comboBox.Text = "";
                            comboBox.SelectedItem = 0;

                            htdata.Clear();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                if (dt.Columns[i].Caption.ToString() == control.Tag.ToString())
                                {
                                    string data = dt.Rows[0][i].ToString();
                                    // Loading the 姓名 field also sets StudentName and rebuilds the
                                    // window title from the name, 报名号 and 录取状态.
                                    if (control.Tag.ToString() == "姓名")
                                    {
                                        StudentName = data;
                                        Text = "修改【" + StudentName + "(" + dt.Rows[0]["报名号"].ToString() + ")】学生信息(" + dt.Rows[0]["录取状态"].ToString() + ")";
                                    }
                                    // Date columns are shown as yyyy-MM-dd. An empty value is
                                    // written as-is, because Convert.ToDateTime would throw on an
                                    // empty string.
                                    if ((dt.Columns[i].DataType.ToString() == "System.DateTime"))
                                    {
                                        if (data == "")
                                        {
                                            comboBox.Text = data;
                                            break;
                                        }

                                        DateTime t = Convert.ToDateTime(data);
                                        comboBox.Text = t.ToString("yyyy-MM-dd");

                                    }
                                    else
                                    {
                                        comboBox.Text = data;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    htdata.Clear();
                    // Records every column, including those with no field on the form, as strings.
                    // Non-empty dates are formatted the same way as in the fields.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        string data = "";
                        data = dt.Rows[0][i].ToString();
                        if (dt.Columns[i].DataType.ToString() == "System.DateTime" && data != "")
                        {
                            DateTime t = Convert.ToDateTime(data);
                            data = t.ToString("yyyy-MM-dd");
                        }
                        htdata.Add(dt.Columns[i].Caption.ToString(), data);
                    }
                    // A non-null 照片 value is treated as image bytes and decoded. A null value
                    // clears the picture and PhotoFile.
                    if (dt.Rows[0]["照片"] != DBNull.Value)
                    {
                        Image returnImage = Image.FromStream(new MemoryStream((byte[])dt.Rows[0]["照片"]));
                        pictureBox1.Image = returnImage;
                        pictureBox1.Refresh();
                    }
                    else
                    {
                        pictureBox1.Image = null;
                        pictureBox1.Refresh();
                        PhotoFile = "";
                    }
                    // Reset after loading, so a later save leaves the stored photo alone unless
                    // the user picks or clears one.
                    PhotoChanged = false;
                    Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    Cursor = Cursors.Default;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets this node and all its descendants to black, depth first, through recursion.
        /// </summary>
        private void selectall(TreeNode TN)
        {
            TN.ForeColor = Color.Black;
            if (TN.Nodes.Count > 0)
            {
                for (int i = 0; i < TN.Nodes.Count; i++)
                {
                    TreeNode SourceNode = TN.Nodes[i];
                    this.selectall(SourceNode);
                }
            }
        }

        /// <summary>
        /// Returns the 名称 values of definitions for the given 表名 that are marked 表格窗口显示,
        /// comma-joined in 顺序 order, for example "A,B", or "" when none match. It replaces
        /// DataView's filter and leaves it replaced.
        /// </summary>
        private string getzd(string tbname)
        {
            string s = "";
            DataView.RowFilter = "表名='" + tbname + "' and 表格窗口显示='是'";
            DataView.Sort = "顺序 ASC";
            foreach (DataRowView row in DataView)
            {
                if (s == "")
                {
                    s = row["名称"].ToString();
                }
                else
                {
                    s = s + "," + row["名称"].ToString();
                }
            }
            return s;
        }

        /// <summary>
        /// Builds an ORDER BY clause from definitions of the given table that have a non-empty 排序,
        /// taken in 排序 order. 升序 gives asc and any other value desc. For example, A (升序) then B
        /// gives " order by A asc,B desc". The result starts with a space and is "" when no row
        /// qualifies.
        /// </summary>
        private string getpx(string tbname)
        {
            string s = "";
            DataView.RowFilter = "表名='" + tbname + "'";
            DataView.Sort = "排序 ASC";
            foreach (DataRowView row in DataView)
            {
                if (row["排序"].ToString() != "")
                {
                    if (s == "")
                    {
                        if (row["排序方式"].ToString() == "升序")
                        {
                            s = " order by " + row["名称"].ToString() + " asc";
                        }
                        else
                        {
                            s = " order by " + row["名称"].ToString() + " desc";
                        }
                    }
                    else if (row["排序方式"].ToString() == "升序")
                    {
                        s = s + "," + row["名称"].ToString() + " asc";
                    }
                    else
                    {
                        s = s + "," + row["名称"].ToString() + " desc";
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Users flagged read-only are blocked. Otherwise the button caption chooses the mode:
        /// "增加保存" inserts, and any other caption updates and needs a loaded StudentId. zjcsh, the
        /// Load handler and a successful insert change the caption.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能保存学生信息！");
            }
            else
            {
                if (toolStripButton6.Text == "增加保存")
                {
                    Checksave(false);
                }
                else
                {
                    if (StudentId == "")
                    {
                        CommonUtil.msginfo("请你选择人员后再编辑！");
                    }
                    else
                    {
                        Checksave(true);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the size limit before every photo pick, so a change to the parameter takes
        /// effect without reopening the form.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            ParameterTable tbcs = new ParameterTable();
            int width = tbcs.Getjszpsize();
            zpsize = width.ToString();
            drzp();
        }

        /// <summary>
        /// Only files up to zpsize KB are accepted; for example, 10 allows 10 * 1024 = 10240 bytes.
        /// The picture box loads from the path, and the file itself is read again only when
        /// Checksave saves it.
        /// </summary>
        private void drzp()
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFile.Filter = "图片文件(*.JPG,*.JPEG,*.BMP)|*.jpg;*.jpeg;*.bmp";
            if (openFile.ShowDialog(this) == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(openFile.FileName);
                if (fi.Length > (Convert.ToInt32(zpsize) * 1024))
                {
                    CommonUtil.msgerr("照片文件不能大于" + zpsize + "KB！请处理后再引入！", "提示");
                }
                else
                {
                    pictureBox1.ImageLocation = openFile.FileName;
                    PhotoFile = openFile.FileName;
                    PhotoChanged = true;
                }
            }
        }

        /// <summary>
        /// Validates every field first and stops at the first failure, focusing that field without
        /// saving anything. It then copies all field texts into a new Tbzsdata and either updates
        /// the row for StudentId (xg true) or inserts a new one.
        /// </summary>
        private void Checksave(bool xg)
        {
            string xxm = "";
            Tbzsdata bll = new Tbzsdata();
            DataView.Sort = "顺序 asc";
            foreach (Control control in panel3.Controls)
            {
                if (control.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    // For a new row, the 報名号 value is generated here from GradeName before the
                    // remaining checks run, and xxm keeps it for the log entry.
                    if ((control.Tag.ToString() == "报名号") && (StudentId == ""))
                    {
                        control.Text = bll.GetBmh(GradeName);
                        xxm = control.Text;
                    }
                    // Full-width digits become ASCII before the length checks. Because the lengths
                    // must be exactly 18 and 11, an empty value in these two fields also fails.
                    if ((control.Tag.ToString() == "身份证号") || (control.Tag.ToString() == "联系电话"))
                    {
                        control.Text = control.Text.Replace("１", "1");
                        control.Text = control.Text.Replace("２", "2");
                        control.Text = control.Text.Replace("３", "3");
                        control.Text = control.Text.Replace("４", "4");
                        control.Text = control.Text.Replace("５", "5");
                        control.Text = control.Text.Replace("６", "6");
                        control.Text = control.Text.Replace("７", "7");
                        control.Text = control.Text.Replace("８", "8");
                        control.Text = control.Text.Replace("９", "9");
                        control.Text = control.Text.Replace("０", "0");
                        int le = control.Text.Length;
                        if ((control.Tag.ToString() == "身份证号") && (le != 18))
                        {
                            CommonUtil.msgerr("身份证号不是18位！");
                            control.Focus();
                            return;
                        }
                        if ((control.Tag.ToString() == "联系电话") && (le != 11))
                        {
                            CommonUtil.msgerr("联系电话不是11位！");
                            control.Focus();
                            return;
                        }
                    }
                    foreach (DataRowView view in DataView)
                    {
                        if ((view["名称"].ToString() == control.Tag.ToString()) && (control.Text.Length > 0))
                        {
                            if ((view["类型"].ToString() == "选择型") || (view["类型"].ToString() == "文本型"))
                            {
                                // Lengths use Text_Length's count. With 长度 10, five two-byte
                                // characters pass, but adding one ASCII letter gives 11 and fails.
                                if (Text_Length(control.Text) > Convert.ToInt32(view["长度"].ToString()))
                                {
                                    CommonUtil.msgerr("【" + control.Tag.ToString() + "】长度超过：" + view["长度"].ToString() + "(汉字长度为2，字母为1）！");
                                    control.Focus();
                                    return;
                                }
                            }
                            // Chinese and other date separators become '-', 日 is dropped, and
                            // full-width digits become ASCII. A value that then parses is
                            // rewritten with ToShortDateString, so the saved text follows the
                            // current culture's short date pattern.
                            if (view["类型"].ToString() == "日期型")
                            {
                                control.Text = control.Text.Replace("年", "-");
                                control.Text = control.Text.Replace("月", "-");
                                control.Text = control.Text.Replace("日", "");
                                control.Text = control.Text.Replace(".", "-");
                                control.Text = control.Text.Replace("、", "-");
                                control.Text = control.Text.Replace("/", "-");
                                control.Text = control.Text.Replace("－", "-");
                                control.Text = control.Text.Replace("＼", "-");
                                control.Text = control.Text.Replace("１", "1");
                                control.Text = control.Text.Replace("２", "2");
                                control.Text = control.Text.Replace("３", "3");
                                control.Text = control.Text.Replace("４", "4");
                                control.Text = control.Text.Replace("５", "5");
                                control.Text = control.Text.Replace("６", "6");
                                control.Text = control.Text.Replace("７", "7");
                                control.Text = control.Text.Replace("８", "8");
                                control.Text = control.Text.Replace("９", "9");
                                control.Text = control.Text.Replace("０", "0");
                                if (!CommonUtil.Isdate(control.Text))
                                {
                                    CommonUtil.msgerr("【" + control.Tag.ToString() + "】 应是日期型数据！请重输！");
                                    control.Focus();
                                    return;
                                }
                                else
                                {
                                    control.Text = Convert.ToDateTime(control.Text).ToShortDateString();
                                }
                            }
                            if ((view["类型"].ToString() == "数值型") && (!CommonUtil.IsNumber(control.Text)))
                            {
                                CommonUtil.msgerr("【" + control.Tag.ToString() + "】 应是数值型数据！请重输！");
                                control.Focus();
                                return;
                            }
                        }
                        // Empty fields fail when marked 必填. 编号 and 姓名 are required even when not
                        // marked.
                        if ((view["名称"].ToString() == control.Tag.ToString()) && (control.Text.Length == 0))
                        {
                            if (view["必填"].ToString() == "是")
                            {
                                CommonUtil.msgerr("【" + view["名称"].ToString() + "】必须填写！");
                                control.Focus();
                                return;
                            }
                            if (view["名称"].ToString() == "编号")
                            {
                                CommonUtil.msgerr("【编号】必须填写！");
                                control.Focus();
                                return;
                            }
                            if (view["名称"].ToString() == "姓名")
                            {
                                CommonUtil.msgerr("【姓名】必须填写！");
                                control.Focus();
                                return;
                            }
                        }
                    }
                }
            }
            Cursor = Cursors.WaitCursor;
            // GetColumn runs before htdata is filled, and each combo's Text is written under its
            // Tag, including disabled and preset fields.
            Tbzsdata bl = new Tbzsdata();
            bl.GetColumn();
            foreach (Control control1 in panel3.Controls)
            {
                if (control1.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    bl.htdata[control1.Tag.ToString()] = control1.Text;
                }
            }
            // 学期 always comes from Semester, which binddata or the caller set, not from the field
            // text.
            bl.htdata["学期"] = Semester;
            if (xg)
            {
                bl.update(StudentId);
                // The photo is only touched when changed. A cleared photo, with an empty path, is
                // deleted, and a picked file is saved from disk.
                if (PhotoChanged)
                {
                    if (PhotoFile == "")
                    {
                        bl.delphoto(StudentId);
                    }
                    else
                    {
                        bl.savephoto(PhotoFile, StudentId);
                    }
                }
                CommonUtil.addlog("修改", "修改报名id为：" + StudentId + " 的信息", "提示");
                CommonUtil.msginfo("修改成功");
            }
            else
            {
                bl.Zpfile = "";
                try
                {
                    // A new row always starts as unpaid and not admitted, whatever the disabled
                    // fields show.
                    bl.htdata["缴费"] = "否";
                    bl.htdata["录取状态"] = "未录取";
                }
                catch (Exception)
                {
                }
                // The returned id becomes StudentId, and the caption switch below makes the next
                // save update this same row.
                StudentId = bl.add().ToString();
                if (PhotoFile != "")
                {
                    bl.savephoto(PhotoFile, StudentId);
                }
                CommonUtil.addlog("增加", "增加报名号为：" + xxm + " 信息", "提示");
                toolStripButton6.Text = "修改保存";
                Cursor = Cursors.Default;
                CommonUtil.msginfo("添加成功");
            }
            Cursor = Cursors.Default;
            TimerCloseMsg.StartKiller();
        }

        /// <summary>
        /// Writes the shown picture as JPEG to the chosen path, whatever format it was loaded from,
        /// after deleting any existing file there.
        /// </summary>
        private void 照片另存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image != null)
            {
                SaveFileDialog savef = new SaveFileDialog();
                savef.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                savef.Filter = "图片文件(*.JPEG)|*.jpeg";
                if (savef.ShowDialog(this) == DialogResult.OK)
                {
                    String vPath = savef.FileName;
                    CommonUtil.DelFile(vPath);
                    if (pictureBox1.Image != null)
                    {
                        pictureBox1.Image.Save(vPath, ImageFormat.Jpeg);
                    }
                    CommonUtil.msginfo("导出照片文件【" + vPath + "】成功！");
                }
            }
        }

        /// <summary>
        /// Clearing sets PhotoChanged with an empty PhotoFile, so the next update deletes the
        /// stored photo.
        /// </summary>
        private void 清除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pictureBox1.Image = null;
            pictureBox1.Refresh();
            PhotoFile = "";
            PhotoChanged = true;
        }

        /// <summary>
        /// Prepares a blank new entry by clearing and enabling every field, then presetting and
        /// disabling 年级, 缴费, 录取状态, 报名号 and 学期. 缴费 ends as 否 because the later assignment wins. The
        /// 报名号 placeholder is replaced by a generated number in Checksave.
        /// </summary>
        private void zjcsh()
        {
            Cursor = Cursors.WaitCursor;
            foreach (Control control2 in panel3.Controls)
            {
                if (control2.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    control2.Text = "";
                    control2.Enabled = true;
                    if (control2.Tag.ToString() == "年级")
                    {
                        control2.Text = GradeName;
                        control2.Enabled = false;
                    }
                    if (control2.Tag.ToString() == "缴费")
                    {
                        control2.Text = PaymentStatus;
                        control2.Enabled = false;
                    }
                    if (control2.Tag.ToString() == "缴费")
                    {
                        control2.Text = "否";
                        control2.Enabled = false;
                    }
                    if (control2.Tag.ToString() == "录取状态")
                    {
                        control2.Text = "未录取";
                        control2.Enabled = false;
                    }
                    if (control2.Tag.ToString() == "报名号")
                    {
                        control2.Text = "自动生成";
                        control2.Enabled = false;
                    }
                    if (control2.Tag.ToString() == "学期")
                    {
                        control2.Text = Semester;
                        control2.Enabled = false;
                    }
                }
            }
            // Clearing StudentId and setting the caption to "增加保存" put the form into insert mode
            // for the next save.
            StudentId = "";
            pictureBox1.Image = null;
            pictureBox1.Refresh();
            PhotoFile = "";
            PhotoChanged = false;
            toolStripButton6.Text = "增加保存";
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The order matters: the panels are sized, report buttons are added, definitions are
        /// loaded and then fields are laid out, because addzd needs both DataView and the panel
        /// widths. A new entry hides previous and next, while an existing StudentId is loaded.
        /// </summary>
        private void frmlrzskp_Load(object sender, EventArgs e)
        {
            if (editbool)
            {
                toolStripButton6.Visible = true;
            }
            size();
            addbb(toolStrip2);
            size();
            GetCol();
            addzd();
            if (StudentId == "")
            {
                zjcsh();
                toolStripButton6.Visible = true;
                toolStripButton6.Text = "增加保存";
                toolStripButton8.Visible = false;
                toolStripButton5.Visible = false;
                toolStripSeparator3.Visible = false;
            }
            else
            {
                binddata(StudentId);
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            zjcsh();
        }

        /// <summary>
        /// Row 0 of the parent grid is the header. This moves the selection one row up and stops
        /// with a message when that would reach the header. The new id is read from the column
        /// whose header text is "id". No action is taken when nothing below the header is selected.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Grid msgrid = (Grid)ParentForm.Controls["grid1"];
            if (msgrid.Selection.FirstRow >= 1)
            {
                String msbh = "";
                int mscur = msgrid.Selection.FirstRow - 1;
                if (mscur <= 0)
                {
                    CommonUtil.msginfo("已到第一个了！");
                    return;
                }
                msgrid.Range(mscur, 1, mscur, msgrid.Cols - 1).SelectCells();

                for (int mi = 1; mi < msgrid.Cols; mi++)
                {
                    if (msgrid.Cell(0, mi).Text == "id")
                    {
                        msbh = msgrid.Cell(msgrid.Selection.FirstRow, mi).Text;
                    }
                }
                StudentId = msbh;
                binddata(StudentId);
            }
        }

        /// <summary>
        /// Moves the grid selection one row down and stops with a message at the last row, then
        /// loads the record whose id sits in the "id" column of the new row.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            Grid msgrid = (Grid)ParentForm.Controls["grid1"];
            String msbh = "";
            int mscur = msgrid.Selection.FirstRow + 1;
            if (mscur >= msgrid.Rows)
            {
                CommonUtil.msginfo("已到最后一个了！");
                return;
            }
            msgrid.Range(mscur, 1, mscur, msgrid.Cols - 1).SelectCells();

            for (int mi = 1; mi < msgrid.Cols; mi++)
            {
                if (msgrid.Cell(0, mi).Text == "id")
                {
                    msbh = msgrid.Cell(msgrid.Selection.FirstRow, mi).Text;
                }
            }
            StudentId = msbh;
            binddata(StudentId);
        }

        /// <summary>
        /// Requires the 招生录取 permission, marks only the current StudentId as admitted and rebuilds
        /// the title to show the new status.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string qx = "招生录取";
            if (!userqx.jcqx(qx))
            {
                CommonUtil.msgerr("你不具有管理 " + qx + " 的权限");
                return;
            }
            Tbzsdata tbzs=new Tbzsdata();
            List<string> ids = new List<string>();
            ids.Add(StudentId);
            tbzs.updatelq(ids);
            CommonUtil.msginfo("录取成功！");
            Text = "修改【" + StudentName + "(" + textBox1.Text + ")】学生信息(已录取)";
        }

        /// <summary>
        /// Requires the 招生收费 permission and a loaded record. It re-reads the row so the checks use
        /// stored values: the status must be 已录取 and 缴费 must not be 是. Only then does the payment
        /// dialog open modally for this id.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            string qx = "招生收费";
            if (!userqx.jcqx(qx))
            {
                CommonUtil.msgerr("你不具有管理 " + qx + " 的权限");
                return;
            }
            if (StudentId == "")
            {
                return;
            }
            Tbzsdata tbzs = new Tbzsdata();
            DataSet ds = tbzs.Getlist(StudentId);
            DataTable dt=ds.Tables[0];
            if (dt.Rows.Count==0)
            {
                return;
            }
            if (dt.Rows[0]["录取状态"].ToString() != "已录取")
            {
                CommonUtil.msgerr("该生：" + dt.Rows[0]["录取状态"].ToString() + " 不能缴费！");
                return;
            }
            if (dt.Rows[0]["缴费"].ToString() == "是")
            {
                CommonUtil.msgerr("该生：已缴费, 不能重复缴费！");
                return;
            }
            frmzssf frm = new frmzssf();
            frm.id = StudentId;
            frm.ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar order sets the button positions. panel3 fills the area below the toolbar and
        /// hosts the photo panel that size() repositions. label1 and textBox1 stay hidden and exist
        /// only to supply the font and height that addzd measures.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton14 = new ToolStripButton();
            this.panel3 = new Panel();
            this.panel6 = new Panel();
            this.simpleButton2 = new Button();
            this.pictureBox1 = new PictureBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.照片另存ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.引入ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.清除ToolStripMenuItem = new ToolStripMenuItem();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.toolStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton8,
                this.toolStripButton5,
                this.toolStripSeparator3,
                this.toolStripButton7,
                this.toolStripSeparator2,
                this.toolStripButton6,
                this.toolStripSeparator6,
                this.toolStripButton1,
                this.toolStripSeparator1,
                this.toolStripButton14});
            this.toolStrip2.Location = new Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new Size(857, 55);
            this.toolStrip2.TabIndex = 16;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.toolStripButton8.ForeColor = Color.FromArgb(0, 0, 192);
            this.toolStripButton8.Image = calnotra.Properties.Resources.Icon4846;
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(48, 52);
            this.toolStripButton8.Text = "上一个";
            this.toolStripButton8.TextAlign = ContentAlignment.MiddleRight;
            this.toolStripButton8.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.toolStripButton5.ForeColor = Color.FromArgb(0, 0, 192);
            this.toolStripButton5.Image = calnotra.Properties.Resources.Icon4746;
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(48, 52);
            this.toolStripButton5.Text = "下一个";
            this.toolStripButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 55);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.toolStripButton7.ForeColor = Color.FromArgb(0, 0, 192);
            this.toolStripButton7.Image = calnotra.Properties.Resources.Icon0030;
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(74, 52);
            this.toolStripButton7.Text = "新增初始化";
            this.toolStripButton7.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 55);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.CheckOnClick = true;
            this.toolStripButton6.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.toolStripButton6.ForeColor = Color.FromArgb(0, 0, 192);
            this.toolStripButton6.Image = calnotra.Properties.Resources.Icon0100;
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(61, 52);
            this.toolStripButton6.Text = "修改保存";
            this.toolStripButton6.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 55);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.toolStripButton1.ForeColor = Color.FromArgb(0, 0, 192);
            this.toolStripButton1.Image = calnotra.Properties.Resources.Icon0110;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(61, 52);
            this.toolStripButton1.Text = "录取学生";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 55);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.Font = new Font("宋体", 9f, FontStyle.Bold);
            this.toolStripButton14.ForeColor = Color.FromArgb(0, 0, 192);
            this.toolStripButton14.Image = calnotra.Properties.Resources.Icon0535;
            this.toolStripButton14.ImageTransparentColor = Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new Size(61, 52);
            this.toolStripButton14.Text = "收费操作";
            this.toolStripButton14.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton14.Click += new EventHandler(this.toolStripButton14_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 55);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(857, 459);
            this.panel3.TabIndex = 17;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.simpleButton2);
            this.panel6.Controls.Add(this.pictureBox1);
            this.panel6.Location = new Point(582, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(174, 233);
            this.panel6.TabIndex = 1;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(15, 194);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(142, 28);
            this.simpleButton2.TabIndex = 59;
            this.simpleButton2.Text = "引入照片";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.ImeMode = ImeMode.NoControl;
            this.pictureBox1.Location = new Point(15, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(142, 182);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.照片另存ToolStripMenuItem,
                this.toolStripMenuItem1,
                this.引入ToolStripMenuItem,
                this.toolStripMenuItem2,
                this.清除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(119, 82);
            // 
            // 照片另存ToolStripMenuItem
            // 
            this.照片另存ToolStripMenuItem.Name = "照片另存ToolStripMenuItem";
            this.照片另存ToolStripMenuItem.Size = new Size(118, 22);
            this.照片另存ToolStripMenuItem.Text = "照片另存";
            this.照片另存ToolStripMenuItem.Click += new EventHandler(this.照片另存ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(115, 6);
            // 
            // 引入ToolStripMenuItem
            // 
            this.引入ToolStripMenuItem.Name = "引入ToolStripMenuItem";
            this.引入ToolStripMenuItem.Size = new Size(118, 22);
            this.引入ToolStripMenuItem.Text = "引入";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(115, 6);
            // 
            // 清除ToolStripMenuItem
            // 
            this.清除ToolStripMenuItem.Name = "清除ToolStripMenuItem";
            this.清除ToolStripMenuItem.Size = new Size(118, 22);
            this.清除ToolStripMenuItem.Text = "清除";
            this.清除ToolStripMenuItem.Click += new EventHandler(this.清除ToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(472, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 14);
            this.label1.TabIndex = 22;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(607, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(109, 22);
            this.textBox1.TabIndex = 21;
            this.textBox1.Visible = false;
            // 
            // StudentEntryForm
            // 
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(857, 514);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip2);
            this.Name = "frmlrzskp";
            this.Text = "录入修改学生信息";
            this.Load += new EventHandler(this.frmlrzskp_Load);
            this.Resize += new EventHandler(this.frmlrzskp_Resize);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
