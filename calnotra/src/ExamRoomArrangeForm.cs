/*
 * Assigns the students of one cohort in an exam to exam rooms, seats and exam numbers, working
 * from a room grid the user can edit. On load, the form fills the sort-field and cohort lists;
 * checking a cohort stores its student count in label28, loads its rooms into grid1 through bdkc
 * and totals their seats with jsgljzw. Edits to a room's column counts are parsed in
 * grid1_CellChange and saved per room with gxkczx, and the pd flag keeps the bdkc load out of that
 * path. The start button checks seats against label28, saves the exam-number rule to the INI file,
 * fills the bjdm class-code cache and then runs bpks, which orders the students, fills room, seat
 * and number for each, and saves the table in one call. The exam id in ksid is concatenated into
 * the room, session and class query filters, so it has to be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexCell;
using Bririnor.BLL;
using Bririnor.DBUtility;
using Bririnor.Common;

namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    public class ExamRoomArrangeForm : Form
    {
        /// <summary>
        /// Guard flag written only by bdkc and read only by grid1_CellChange.
        /// </summary>
        bool pd = false;
        /// <summary>
        /// Entries have the form "class name|class code". bdbjdm clears and refills the list, and
        /// getbjdm searches it; it stays empty until the start button runs bdbjdm.
        /// </summary>
        List<string> bjdm = new List<string>();
        /// <summary>
        /// Exam id, placed unquoted into SQL filters, so it must be numeric text. bdjb lists no
        /// cohorts while it is empty.
        /// </summary>
        public string ksid = "";

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupControl2;
        private ComboBox comboBox5;
        private GroupBox groupControl3;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private Label label10;
        private TextBox textBox3;
        private CheckBox checkBox5;
        private GroupBox groupControl4;
        private TextBox textBox4;
        private Label label11;
        private GroupBox groupControl5;
        private GroupBox groupControl7;
        private CheckedListBox checkedListBox1;
        private Grid grid1;
        private Button simpleButton2;
        private Button simpleButton3;
        private TextBox textBox5;
        private Label label17;
        private Button simpleButton1;
        private Label label18;
        private GroupBox groupControl8;
        private Label label23;
        private Label label24;
        private Label label27;
        private Label label28;
        private Label label29;
        private TextBox textBox9;
        private Label label21;
        private TextBox textBox10;
        private Label label30;
        private GroupBox groupControl1;
        private RadioButton radioButton1;
        private CheckBox checkBox3;
        private RadioButton radioButton4;
        private Label label8;
        private TextBox textBox2;
        private Label label7;
        private RadioButton radioButton3;
        private ComboBox comboBox2;
        private ComboBox comboBox1;
        private RadioButton radioButton2;
        private RadioButton radioButton11;
        private RadioButton radioButton9;
        private CheckBox checkBox1;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox6;
        private ComboBox comboBox8;
        private Label label3;
        private ProgressBar progressBar1;
        private Label label1;

        public ExamRoomArrangeForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Fills comboBox1 and comboBox4 from Tbcjglzd records that are in use, shown and not
        /// flagged 显示总分后, plus the record named 班级. comboBox1's text later becomes the sort column
        /// in getcjdt.
        /// </summary>
        void bdzd()
        {
            Tbcjglzd zd = new Tbcjglzd();
            // "总分" is added first, ahead of the listed fields, so index 0 always means total
            // score.
            DataSet ds = zd.GetList(" (使用='是' and 显示='是' and 显示总分后<>'是') or 名称='班级'");
            DataTable dt = ds.Tables[0];
            this.comboBox1.Items.Add("总分");
            this.comboBox4.Items.Add("总分");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.comboBox1.Items.Add(dt.Rows[i]["名称"].ToString());
                this.comboBox4.Items.Add(dt.Rows[i]["名称"].ToString());
            }
            this.comboBox1.SelectedIndex = 0;
            this.comboBox4.SelectedIndex = 0;
            // Index 1 of these lists is the descending option, which is the default.
            this.comboBox2.SelectedIndex = 1;
            this.comboBox3.SelectedIndex = 1;
        }
        /// <summary>
        /// Rooms are not loaded here; grid1 keeps only its header row until a cohort is checked in
        /// checkedListBox1.
        /// </summary>
        private void ExamRoomArrangeForm_Load(object sender, EventArgs e)
        {

            string str = "";
            // An empty INI value leaves the rule box as the designer set it.
            str = ConfigINI.ReadINIFile("parameter", "kckhgz");
            if (str != "")
            {
                this.textBox4.Text = str;
            }
            bdzd();
            bdjb();

        }

        /// <summary>
        /// Rebuilds grid1 for the checked cohort. It resets the grid to the header row, writes the
        /// headers, then appends one row per room found in that cohort's room list, in list order.
        /// </summary>
        void bdkc()
        {


            // Setting Rows back to 1 drops the rows left from the previously checked cohort.
            this.grid1.Rows = 1;
            this.grid1.Cols = 8;
            this.grid1.Cell(0, 1).Text = "考场编号";
            this.grid1.Cell(0, 2).Text = "考场名称";
            this.grid1.Cell(0, 3).Text = "总座位数";
            this.grid1.Cell(0, 4).Text = "A年级座位数";
            this.grid1.Cell(0, 5).Text = "B年级座位数";
            this.grid1.Cell(0, 6).Text = "各列人数";
            this.grid1.Cell(0, 7).Text = "指定坐的班级";


            // Columns 0–5 are frozen; column 6 (column counts) stays editable.
            grid1.FixedCols = 6;
            grid1.Range(0, 1, 0, 6).WrapText = true;
            grid1.Column(0).Width = 25;
            grid1.Column(1).Width = 35;
            grid1.Column(3).Width = 30;
            grid1.Column(4).Width = 40;
            grid1.Column(5).Width = 40;
            grid1.Column(6).Width = 140;
            grid1.Column(6).Width = 100;

            grid1.Row(0).Height = 40;


            pd = true;

            Tbkskc bll = new Tbkskc();
            // All rooms of the exam are loaded once; both parsing branches below search this one
            // table.
            DataSet ds = bll.GetList(" 父id=" + ksid);
            DataTable dt = ds.Tables[0];

            // The room list is a comma-separated string of single numbers and inclusive ranges.
            // For example, "1,3-5" loads rooms 1, 3, 4 and 5, in that order. Entries that are not
            // integers, and numbers with no matching room, are skipped.
            string js = getljkc();
            foreach (string js2 in js.Split(','))
            {
                string[] line = js2.Split('-');
                // A single entry adds at most one row, because the search stops at the first room
                // with that number.
                if (line.Length == 1 && CommonUtil.IsNumber(line[0]))
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Room numbers are compared as integers, so "01" matches 1. Non-numeric
                        // room numbers never match.
                        if (CommonUtil.IsNumber(dt.Rows[i]["考场编号"].ToString()) == true && Convert.ToInt32(line[0]) == Convert.ToInt32(dt.Rows[i]["考场编号"].ToString()))
                        {
                            // Each match grows the grid by one row and then fills that new last
                            // row.
                            grid1.Rows = grid1.Rows + 1;
                            grid1.Cell(grid1.Rows - 1, 0).Tag = dt.Rows[i]["id"].ToString();
                            // Column 1 shows the number as it was typed in the list, so "03" stays
                            // "03", while range entries show k without padding. bpks pads both
                            // forms to two digits through gshksh.
                            grid1.Cell(grid1.Rows - 1, 1).Text = line[0];
                            grid1.Cell(grid1.Rows - 1, 2).Text = dt.Rows[i]["考场名称"].ToString();
                            grid1.Cell(grid1.Rows - 1, 3).Text = dt.Rows[i]["总座位数"].ToString();
                            grid1.Cell(grid1.Rows - 1, 4).Text = dt.Rows[i]["A年级座位数"].ToString();
                            grid1.Cell(grid1.Rows - 1, 5).Text = dt.Rows[i]["B年级座位数"].ToString();
                            grid1.Cell(grid1.Rows - 1, 6).Text = dt.Rows[i]["各列人数"].ToString();

                            break;
                        }
                    }
                }
                // A reversed range such as "5-3" adds nothing, and an entry with two dashes is
                // skipped. A room named in two entries, as in "2,1-3", is added twice.
                if (line.Length == 2 && CommonUtil.IsNumber(line[0]) == true && CommonUtil.IsNumber(line[1]) == true)
                {
                    int fw1 = Convert.ToInt32(line[0]);
                    int fw2 = Convert.ToInt32(line[1]);
                    for (int k = fw1; k <= fw2; k++)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (CommonUtil.IsNumber(dt.Rows[i]["考场编号"].ToString()) == true && k == Convert.ToInt32(dt.Rows[i]["考场编号"].ToString()))
                            {
                                grid1.Rows = grid1.Rows + 1;
                                grid1.Cell(grid1.Rows - 1, 0).Tag = dt.Rows[i]["id"].ToString();
                                grid1.Cell(grid1.Rows - 1, 1).Text = k.ToString();
                                grid1.Cell(grid1.Rows - 1, 2).Text = dt.Rows[i]["考场名称"].ToString();
                                grid1.Cell(grid1.Rows - 1, 3).Text = dt.Rows[i]["总座位数"].ToString();
                                grid1.Cell(grid1.Rows - 1, 4).Text = dt.Rows[i]["A年级座位数"].ToString();
                                grid1.Cell(grid1.Rows - 1, 5).Text = dt.Rows[i]["B年级座位数"].ToString();
                                grid1.Cell(grid1.Rows - 1, 6).Text = dt.Rows[i]["各列人数"].ToString();
                                break;
                            }
                        }
                    }
                }
            }

            // Because pd suppresses CellChange during the load, the seat totals are computed once
            // here after all rows exist.
            jsgljzw();
            pd = false;

        }
        /// <summary>
        /// Reads the grade from the checked item's text, which has the form "届别(年级)". It returns
        /// that grade's room list for this exam, or "" when there is none.
        /// </summary>
        string getljkc()
        {
            string njdm = "";

            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    // This assumes the item text contains "(", as built in bdjb.
                    string[] tmp = checkedListBox1.Items[i].ToString().Split('(');
                    njdm = tmp[1].Replace(")", "");
                    break;
                }
            }
            Tbksrc bll = new Tbksrc();
            // When nothing is checked, njdm stays empty and the query looks for a room list whose
            // grade is empty.
            DataSet ds = bll.GetList(" 年级='" + njdm.Replace("'", "''") + "' and 父id=" + ksid);
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                // Only the first matching record is used; its 考场编号 field holds the whole list
                // string that bdkc parses.
                return dt.Rows[0]["考场编号"].ToString();
            }
            return "";


        }
        /// <summary>
        /// Lists only cohorts that have a session in this exam, ordered as the cohort table returns
        /// them. Each item is shown as "届别(年级)". Nothing is listed when ksid is empty.
        /// </summary>
        void bdjb()
        {
            if (ksid == "")
            {
                return;
            }
            Tbjb bll = new Tbjb();
            // An empty filter loads every cohort record.
            DataSet ds = bll.GetList("");
            DataTable dt = ds.Tables[0];

            Tbcjb bll2 = new Tbcjb();
            ds = bll2.GetList(" 父id=" + ksid);
            DataTable dt2 = ds.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                
                for (int j = 0; j < dt2.Rows.Count; j++)
                {
                    // A cohort matches a session when its name equals the session's 届别. The break
                    // lists each cohort at most once, even when it has several sessions.
                    if (dt.Rows[i]["名称"].ToString() == dt2.Rows[j]["届别"].ToString())
                    {
                        // getljkc, getjb, getcjcount and simpleButton3_Click later split this text
                        // at "(".
                        checkedListBox1.Items.Add(dt2.Rows[j]["届别"].ToString() + "(" + dt2.Rows[j]["年级"].ToString() + ")");
                        break;
                    }
                }
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unchecking every item and then checking the selected one keeps at most one grade
            // checked. The other methods use the first checked item.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.SetItemChecked(i, false);
            }
            checkedListBox1.SetItemChecked(checkedListBox1.SelectedIndex,true);
            // label3 shows the full item text as the grade being arranged.
            this.label3.Text = this.checkedListBox1.Items[checkedListBox1.SelectedIndex].ToString();
            // The student count must be set before bdkc, because jsgljzw compares seats against
            // label28.
            this.label28.Text = getcjcount().ToString();
            bdkc();
            // comboBox8 has no selection at first, so bdkc's own jsgljzw call ran with index -1
            // and counted every room as 0. Setting index 0 here raises
            // comboBox8_SelectedIndexChanged, which recomputes the totals with the total-seat
            // column.
            if (this.comboBox8.Text=="")
            {
                comboBox8.SelectedIndex = 0;
            }
        }

        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        /// <summary>
        /// Handles edits to the column-count cell. It normalises the text, derives the A, B and
        /// total seats, shows them in columns 3–5, saves them to the room record and refreshes the
        /// totals.
        /// </summary>
        private void grid1_CellChange(object Sender, Grid.CellChangeEventArgs e)
        {
            if (e.Row <= 0)
            {
                return;
            }
            // pd is true while bdkc fills the grid, so rows being loaded are not parsed and
            // written back to the database.
            if (pd == true)
            {
                return;
            }
            if (e.Col != 6)
            {
                return;
            }
            // Clearing the cell returns here, so the stored counts for that room are left
            // unchanged.
            if (this.grid1.Cell(e.Row, e.Col).Text == "")
            {
                return;
            }

            // Column 0's Tag holds the room record id set in bdkc; the update is keyed on it.
            string id = this.grid1.Cell(e.Row, 0).Tag.ToString();
            string zx = this.grid1.Cell(e.Row, e.Col).Text;
            // Both the ASCII backslash and the full-width backslash are accepted in place of "/".
            zx = zx.Replace("\\", "/");
            zx = zx.Replace("＼", "/");



            // A string without "/" is read as one digit per column. For example, "87898" becomes
            // "8/7/8/9/8", so this short form only works when no column holds more than 9
            // students.
            string zx1 = "";
            for (int i = 0; i < zx.Length; i++)
            {
                if (zx1 == "")
                {
                    zx1 = zx.Substring(i, 1);
                }
                else
                {
                    zx1 = zx1 + "/" + zx.Substring(i, 1);
                }
            }
            if (zx.IndexOf("/") < 0)
            {
                zx = zx1;
                this.grid1.Cell(e.Row, e.Col).Text = zx;
            }
            string[] zxs = zx.Split('/');
            int rs1 = 0;
            int rs2 = 0;

            for (int i = 0; i < zxs.Length; i++)
            {
                if (this.grid1.Cell(e.Row, e.Col).Text == "")
                {
                    return;
                }
                // On a non-number, rs1 and rs2 are still 0 at this point, so the room record is
                // saved with an empty distribution and zero seats. The cleared cell then returns
                // early at the empty-text check.
                if (CommonUtil.IsNumber(zxs[i]) == false)
                {
                    CommonUtil.msginfo("各列人数中包含非数字！请修改");
                    this.grid1.Cell(e.Row, e.Col).Text = "";
                    gxkczx(id, "", rs1.ToString(), rs2.ToString(), (rs1 + rs2).ToString());
                    return;
                }
            }
            // Even positions add to the A count and odd positions to the B count. Example:
            // "8/7/8/9/8" gives A = 8+8+8 = 24, B = 7+9 = 16, total 40.
            for (int i = 0; i < zxs.Length; i++)
            {
                if (i % 2 == 0)
                {
                    rs1 = rs1 + Convert.ToInt32(zxs[i]);
                }
                else
                {
                    rs2 = rs2 + Convert.ToInt32(zxs[i]);
                }
            }
            // Columns 3–5 are overwritten from the parsed counts, replacing the values loaded from
            // the database.
            this.grid1.Cell(e.Row, 3).Text = (rs1 + rs2).ToString();
            this.grid1.Cell(e.Row, 4).Text = rs1.ToString();
            this.grid1.Cell(e.Row, 5).Text = rs2.ToString();
            // The text saved here is the slash form, including any expansion done above.
            gxkczx(id, zx, rs1.ToString(), rs2.ToString(), (rs1 + rs2).ToString());
            jsgljzw();
        }

        /// <summary>
        /// Does nothing when the row has no room id.
        /// </summary>
        void gxkczx(string id, string zx, string aljrs, string bljrs, string zrs)
        {
            if (id == "")
            {
                return;
            }

            // The counts arrive as strings and must parse as integers.
            Tbkskc model = new Tbkskc
            {
                id = Convert.ToInt32(id),
                A年级座位数 = Convert.ToInt32(aljrs),
                B年级座位数 = Convert.ToInt32(bljrs),
                各列人数 = zx,
                总座位数 = Convert.ToInt32(zrs)
            };
            // All four conversions run in the object initializer before UpdateZx, so a bad count
            // throws before anything is written.
            model.UpdateZx();

        }

        /// <summary>
        /// Applies one column distribution to every listed room at once.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (this.textBox5.Text == "")
            {
                CommonUtil.msginfo("请输入各列人数！");
                return;
            }

            string zx = this.textBox5.Text;
            zx = zx.Replace("\\", "/");
            zx = zx.Replace("＼", "/");
            // The normalised text is written back so that the grid receives "/" separators.
            this.textBox5.Text = zx;
            // Every part between slashes must be an integer, so input like "8//7" is rejected.
            foreach (string dzx in zx.Split('/'))
            {
                if (CommonUtil.IsNumber(dzx) == false)
                {
                    CommonUtil.msginfo("各列人数中包含非数字！请修改");
                    return;
                }
            }

            // The same distribution is written to every listed room, starting below the header
            // row.
            for (int i = 1; i < grid1.Rows; i++)
            {
                // pd is false here, unlike in bdkc, so each write reaches grid1_CellChange, which
                // parses and saves that row. Digit-only input such as "87898" passes the check
                // above and is expanded to the slash form there.
                this.grid1.Cell(i, 6).Text = this.textBox5.Text;
            }

        }

        /// <summary>
        /// Shows the arrangement-options group and hides the progress group.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            this.groupControl1.Visible = true;
            this.groupControl8.Visible = false;
        }

        /// <summary>
        /// Shows the progress group and hides the arrangement-options group.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            this.groupControl8.Visible = true;
            this.groupControl1.Visible = false;
        }

        /// <summary>
        /// Sums seats over all rooms using the total, A or B column, depending on comboBox8. It
        /// then shows the shortfall or surplus against the student count. Example: 90 students and
        /// 100 seats give "余-10个".
        /// </summary>
        void jsgljzw()
        {
            int zs = 0;
            int zs1 = 0;
            for (int i = 1; i < grid1.Rows; i++)
            {
                // A row whose chosen cell is blank adds 0.
                zs1 = 0;
                // The comboBox8 index picks the column to sum: 0 uses column 3 (total), 1 uses
                // column 4 (A) and 2 uses column 5 (B). With no selection (-1), every row adds 0.
                if (comboBox8.SelectedIndex == 0 && grid1.Cell(i, 3).Text.Trim() != "")
                {
                    zs1 = Convert.ToInt32(grid1.Cell(i, 3).Text);
                }
                if (comboBox8.SelectedIndex == 1 && grid1.Cell(i, 4).Text.Trim() != "")
                {
                    zs1 = Convert.ToInt32(grid1.Cell(i, 4).Text);
                }
                if (comboBox8.SelectedIndex == 2 && grid1.Cell(i, 5).Text.Trim() != "")
                {
                    zs1 = Convert.ToInt32(grid1.Cell(i, 5).Text);
                }
                zs = zs + zs1;
            }
            textBox10.Text = zs.ToString();
            textBox9.Text = "";
            // label28 starts as "0" in the designer, so the comparison also runs before any cohort
            // is chosen.
            if (label28.Text == "")
            {
                return;
            }
            int kscount = Convert.ToInt32(label28.Text);
            zs = kscount - zs;
            if (zs > 0)
            {
                textBox9.Text = "差" + zs.ToString() + "个";
            }
            if (zs < 0)
            {
                textBox9.Text = "余" + zs.ToString() + "个";
            }
            if (zs == 0)
            {
                textBox9.Text = "正合适";
            }



        }

        /// <summary>
        /// bdbjdm must run before bpks, because bpks builds exam numbers through getbjdm, which
        /// reads the cache bdbjdm fills.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            string njdm = "";
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    njdm = checkedListBox1.Items[i].ToString();
                    string[] tmp = njdm.Split('(');
                    // njdm keeps the cohort part before "(", not the grade inside the parentheses;
                    // it is passed on to bdbjdm.
                    njdm = tmp[0];
                    break;
                }
            }

            if (njdm == "")
            {
                CommonUtil.msginfo("请选择要编排的年级!");
                return;
            }
            int ksrs = 0;
            // The student count is read from label28, which was set from getcjcount when the
            // cohort was selected.
            if (CommonUtil.IsNumber(this.label28.Text) == true)
            {
                ksrs = Convert.ToInt32(this.label28.Text);
                if (ksrs == 0)
                {
                    CommonUtil.msginfo("该年级:" + njdm + "没有考生!");
                    return;
                }
            }
            else
            {
                CommonUtil.msginfo("该年级:" + njdm + "没有考生!");
                return;
            }
            // Row 0 is the header, so a single row means no rooms are listed.
            if (this.grid1.Rows == 1)
            {
                CommonUtil.msginfo("请先设置:" + njdm + " 所需要的考室!");
                return;
            }
            if (this.textBox10.Text == "")
            {
                CommonUtil.msginfo("请先设置:" + njdm + " 所需要的考室!");
                return;
            }
            int zws = 0;
            // textBox10 holds the seat total that jsgljzw computed for the current comboBox8
            // choice.
            zws = Convert.ToInt32(this.textBox10.Text);
            // Arranging stops when the configured seats are fewer than the students. Extra seats
            // are allowed.
            if (ksrs > zws)
            {
                CommonUtil.msginfo("当前差:" + (ksrs - zws).ToString() + "个座位!");
                return;
            }

            string gz = "";
            gz = this.textBox4.Text;
            // Checks the exam-number rule by substituting sample values for every placeholder.
            // Anything left that is not all digits means the rule contains other characters. An
            // empty rule is allowed.
            gz = gz.Replace("班级代码", "1").Replace("考室编号", "1").Replace("座号", gshzwh("1"));
            // For example, the rule "考室编号座号序号" becomes "1"+"01"+"1" = "1011" and passes. "A座号"
            // becomes "A01" and is rejected.
            gz = gz.Replace("序号", "1");
            if (gz != "" && CommonUtil.IsNumber(gz) == false)
            {
                CommonUtil.msginfo("考号生成规则设置失败!请不要有系统定义外的字符!");
                return;
            }

            // The rule is saved to the INI file before arranging, so it is restored the next time
            // the form loads.
            ConfigINI.WriteINIFile("parameter", "kckhgz", this.textBox4.Text);
            bdbjdm(njdm);
            bpks();
        }


        /// <summary>
        /// Returns dt as given. With field ordering, the order already comes from the sorted query
        /// in getcjdt.
        /// </summary>
        DataTable szbtb(DataTable dt)
        {


            return dt;
        }


        /// <summary>
        /// Returns count distinct integers from minValue..maxValue in random order. It does this by
        /// sorting the integers using random bytes as keys. count must not exceed maxValue -
        /// minValue + 1.
        /// </summary>
        int[] GetRandomUnrepeatArray(int minValue, int maxValue, int count)
        {
            long ticks = DateTime.Now.Ticks;
            // The seed folds the high and low halves of the 64-bit tick count into one int.
            Random ran = new Random((int)(ticks & 0xffffffff) | (int)(ticks >> 32));

            // resultCount is the size of the whole range; 1..5 gives five random bytes and the
            // five values 1 to 5.
            int resultCount = maxValue - minValue + 1;
            byte[] btArr = new byte[resultCount];
            ran.NextBytes(btArr);
            int[] intArr = new int[resultCount];
            for (int i = 0; i < resultCount; i++)
            {
                intArr[i] = i + minValue;
            }

            // 根据随机大小，交换数组的值
            Array.Sort(btArr, intArr);

            int[] resultArr = new int[count];
            // Only the first count values are copied. szsj passes count equal to the range size,
            // so it gets the whole shuffled range.
            Array.Copy(intArr, resultArr, count);

            return resultArr;
        }

        /// <summary>
        /// Gives each row a random distinct number 1..n in 座号, then reorders rows by it. This is
        /// done three times, each pass on the table produced by the previous one. An empty table
        /// stays empty.
        /// </summary>
        DataTable szsj(DataTable dt)
        {
            for (int j = 0; j < 3; j++)
            {
                int[] a = GetRandomUnrepeatArray(1, dt.Rows.Count, dt.Rows.Count);
                for (int i = 0; i < a.Length; i++)
                {
                    // 座号 serves here only as a scratch sort key; bpks later overwrites it with the
                    // real seat number.
                    dt.Rows[i]["座号"] = a[i];
                }
                DataView dv = new DataView(dt);
                dv.Sort = "座号 asc";
                // ToTable builds a new table in view order, so the next pass and the return value
                // use that new table.
                dt = dv.ToTable();
            }
            return dt;
        }

        /// <summary>
        /// Assigns a room, room name, seat and exam number to each student in table order. It saves
        /// the table once the last student is placed, or reports the shortfall if the seats run out
        /// first.
        /// </summary>
        void bpks()
        {
            DataTable dt = new DataTable();
            dt = getcjdt();

            // With neither ordering option checked, rows keep the order getcjdt returned.
            if (this.radioButton2.Checked == true)     //按字段
            {
                dt = szbtb(dt);
            }
            if (this.radioButton1.Checked == true)     //随机
            {
                dt = szsj(dt);
            }

            grid1.Cell(0, 3).Text = "总座位数";
            grid1.Cell(0, 4).Text = "A年级座位数";
            grid1.Cell(0, 5).Text = "B年级座位数";
            grid1.Cell(0, 6).Text = "各列人数";


            int rsi = 0;    //学生位置
            int zwh = 1;
            // A start seat that is not numeric is ignored, and seats then start at 1.
            if (this.textBox3.Text != "" && CommonUtil.IsNumber(this.textBox3.Text) == true)
            {
                zwh = Convert.ToInt32(this.textBox3.Text);
            }
            int jcs = 1;

            // This local ksid holds the formatted room number and hides the exam-id field for the
            // rest of the method.
            string ksid = "";
            string ksmc = "";
            string kswzt = this.textBox4.Text;
            // The even or odd seat option overrides the start seat typed in textBox3 and makes
            // seats step by 2.
            if (comboBox6.SelectedIndex == 1)
            {
                zwh = 2;
                jcs = 2;
            }
            if (comboBox6.SelectedIndex == 2)
            {
                zwh = 1;
                jcs = 2;
            }
            // The progress bar counts rooms, not students.
            progressBar1.Maximum = grid1.Rows - 1;
            for (int i = 1; i < grid1.Rows; i++)     //考场循环
            {
                progressBar1.Value = i;
                // DoEvents lets the progress bar repaint during the loop. It also lets other UI
                // events run before the loop ends.
                Application.DoEvents();

                // With "same room numbering", seats restart at the start value for every room: 1,
                // or 2 with the even-seat option. With the other choice, zwh carries on across
                // rooms. In that case the start seat from textBox3 only applies to the first room.
                if (this.radioButton6.Checked == true)     //相同考室座位号连编
                {
                    zwh = 1;
                    if (comboBox6.SelectedIndex == 1)
                    {
                        zwh = 2;
                        jcs = 2;
                    }
                    if (comboBox6.SelectedIndex == 2)
                    {
                        zwh = 1;
                        jcs = 2;
                    }
                }


                // gshksh pads the room number to two digits, so "3" becomes "03". That value goes
                // into 考场 and into the 考室编号 placeholder.
                ksid = gshksh(grid1.Cell(i, 1).Text);
                ksmc = grid1.Cell(i, 2).Text;
                // Only the columns that belong to the comboBox8 choice are returned.
                List<string> ksrs = getksl(grid1.Cell(i, 6).Text);


                for (int k = 0; k < ksrs.Count; k++)    //考室人数循环
                {
                    // Empty column entries are skipped.
                    if (ksrs[k] != "")
                    {
                        // A count of 0 places no student in that column.
                        for (int j = Convert.ToInt32(ksrs[k]); j > 0; j--)      //列人数循环
                        {
                            // Students are consumed in table order, so the random or field order
                            // prepared above decides who lands in which room, column and seat.
                            // Rooms follow grid order, columns follow getksl order, and each
                            // column is filled by its full count before the next one starts.
                            dt.Rows[rsi]["考场"] = ksid;
                            dt.Rows[rsi]["考场名称"] = ksmc;
                            // zwh advances by jcs after every student. With the even-seat option
                            // it runs 2, 4, 6…; with the odd-seat option it runs 1, 3, 5…;
                            // otherwise it runs 1, 2, 3…
                            dt.Rows[rsi]["座号"] = zwh;
                            string bj = dt.Rows[rsi]["班级"].ToString();
                            // The rule is read again for each student because the previous
                            // student's substitutions replaced kswzt.
                            kswzt = this.textBox4.Text;
                            // Placeholders are replaced in a fixed order: class code, then room
                            // number, then seat, then sequence. Example: rule "考室编号座号序号" for room
                            // 3, seat 5, student 7 of 150 gives "0305007".
                            kswzt = kswzt.Replace("班级代码", getbjdm(bj)).Replace("考室编号", ksid).Replace("座号", gshzwh(zwh.ToString()));

                            kswzt = kswzt.Replace("序号", gshxh((rsi + 1).ToString()));


                            // An empty rule writes no 考号 at all, so students keep their existing
                            // exam numbers. This matches the on-screen hint next to the box.
                            if (textBox4.Text != "")
                            {
                                try
                                {
                                    if (kswzt == "")
                                    {
                                        dt.Rows[rsi]["考号"] = DBNull.Value;
                                    }
                                    else
                                    {
                                        dt.Rows[rsi]["考号"] = kswzt;
                                    }
                                }
                                catch (Exception)
                                {
                                    dt.Rows[rsi]["考号"] = DBNull.Value;
                                }
                            }

                            zwh = zwh + jcs;
                            rsi = rsi + 1;
                            // The save happens only once the last student has been placed. Seats
                            // left over after that are never visited, and the method returns right
                            // after the message.
                            if (rsi >= dt.Rows.Count)
                            {

                                // A return value of -1 means the save failed; any other value is
                                // reported as success.
                                int fh = DbHelperSQL.Updatekc(dt);
                                if (fh == -1)
                                {
                                    CommonUtil.msginfo("保存考场编排失败！");
                                    return;
                                }
                                CommonUtil.msginfo("编排考场成功！");
                                return;
                            }
                        }
                    }
                }
            }
            // Fewer seats were laid out in the rooms' 各列人数 than there are students, so nothing is saved.
            CommonUtil.msginfo("当前差:" + (dt.Rows.Count - rsi).ToString() + "个座位!");





        }
        /// <summary>
        /// Pads to at least two digits: 3 becomes "03", while 123 stays "123".
        /// </summary>
        string gshzwh(string zwh)
        {
            return string.Format("{0:00}", Convert.ToInt32(zwh));
        }

        /// <summary>
        /// Uses the same two-digit padding as gshzwh, applied to room numbers. Text that is not an
        /// integer makes Convert.ToInt32 throw.
        /// </summary>
        string gshksh(string ksh)
        {
            return string.Format("{0:00}", Convert.ToInt32(ksh));
        }

        /// <summary>
        /// The width of the sequence number depends on the student count in label28: under 100
        /// gives 2 digits, 100–999 gives 3, and 1000 or more gives 4. Example: 150 students,
        /// sequence 7 gives "007".
        /// </summary>
        string gshxh(string xh)
        {
            string gs1 = "{0:00}";
            // simpleButton3_Click has already checked that label28 is numeric before bpks calls
            // this.
            int zjcount = Convert.ToInt32(this.label28.Text);
            if (zjcount >= 100 && zjcount < 1000)
            {
                gs1 = "{0:000}";
            }
            if (zjcount >= 1000)
            {
                gs1 = "{0:0000}";
            }
            return string.Format(gs1, Convert.ToInt32(xh));
        }

        /// <summary>
        /// Picks the column counts this grade uses from a "各列人数" string such as "8/7/9/8". Option 0
        /// takes every column (8, 7, 9, 8). Option 1 (A) takes positions 0, 2, … (8, 9). Option 2
        /// (B) takes positions 1, 3, … (7, 8).
        /// </summary>
        List<string> getksl(string lzx)
        {
            string[] lieshu = lzx.Split('/');
            int jclx = 0;
            int qishiid = 0;
            if (comboBox8.SelectedIndex == 0)       //只坐本年级学生
            {
                jclx = 1;
                qishiid = 0;
            }
            if (comboBox8.SelectedIndex == 1)       //A年级学生
            {
                jclx = 2;
                qishiid = 0;
            }
            if (comboBox8.SelectedIndex == 2)       //B年级学生
            {
                jclx = 2;
                qishiid = 1;
            }
            List<string> list1 = new List<string>();
            // For option 2 with "8/7/9/8", i takes the values 1 and 3, then stops at 5.
            for (int i = qishiid; i < lieshu.Length; i = i + jclx)
            {
                list1.Add(lieshu[i]);
            }

            return list1;
        }

        /// <summary>
        /// Returns the cohort part before "(" of the first checked item, or "" when nothing is
        /// checked.
        /// </summary>
        string getjb()
        {
            string jb = "";
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    jb = checkedListBox1.Items[i].ToString();
                    string[] cs = jb.Split('(');
                    jb = cs[0];
                    break;
                }
            }
            return jb;
        }


        /// <summary>
        /// Counts score rows of the checked cohort's session in this exam. It returns 0 when the
        /// cohort has no session.
        /// </summary>
        int getcjcount()
        {
            string jb = "";
            string cjid = "";
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    jb = checkedListBox1.Items[i].ToString();
                    string[] cs = jb.Split('(');
                    jb = cs[0];
                    break;
                }
            }

            Tbcjb bll2 = new Tbcjb();
            // The session is found by exam id and cohort, and only the first match's id is used.
            DataSet ds = bll2.GetList(" 父id=" + ksid + " and 届别='" + jb.Replace("'", "''") + "'");
            DataTable dt2 = ds.Tables[0];
            if (dt2.Rows.Count > 0)
            {
                cjid = dt2.Rows[0]["id"].ToString();
            }
            else
            {
                return 0;
            }

            Tbcj bll = new Tbcj();
            // The result is the number of score rows under that session, converted to int.
            return Convert.ToInt32(bll.GetListcount(" 父id=" + cjid));
        }
        /// <summary>
        /// With field ordering, the score table is sorted by the chosen field; comboBox2 index 1
        /// means descending. Otherwise rows come back in the data layer's default order.
        /// </summary>
        DataTable getcjdt()
        {
            string jb = getjb();
            string cjid = "";
            string zd = "";
            string pxid = "";
            // The sort field and direction are set only when field ordering is chosen; otherwise
            // zd stays empty and the unsorted query is used.
            if (radioButton2.Checked)
            {
                zd = this.comboBox1.Text;
                if (comboBox2.SelectedIndex == 1)
                {
                    pxid = "降序";
                }
                else
                {
                    pxid = "升序";
                }

            }
            Tbcjb bll2 = new Tbcjb();
            DataSet ds = bll2.GetList(" 父id=" + ksid + " and 届别='" + jb.Replace("'", "''") + "'");
            DataTable dt2 = ds.Tables[0];
            DataTable dt = new DataTable();
            if (dt2.Rows.Count > 0)
            {
                cjid = dt2.Rows[0]["id"].ToString();
            }
            else
            {
                // When no session matches, the result is an empty table with no columns.
                return dt;
            }

            Tbcj bll = new Tbcj();
            if (zd == "")
            {
                // Only these eight columns are fetched. bpks fills 考场, 考场名称, 座号 and 考号 in them
                // before the table goes to Updatekc.
                ds = bll.GetList(" 父id=" + cjid, "id,姓名,班级,总分,考号,考场,考场名称,座号");
            }
            else
            {
                // The field name and "降序" or "升序" are passed to the data layer to order the rows.
                ds = bll.GetList(" 父id=" + cjid, "id,姓名,班级,总分,考号,考场,考场名称,座号", zd, pxid);
            }
            dt = ds.Tables[0];


            return dt;




        }

        /// <summary>
        /// Caches "class name|class code" for the grade and term of this exam. Combined classes are
        /// excluded, so their students fall back to getbjdm's default.
        /// </summary>
        void bdbjdm(string jb)
        {
            Tbjb bll = new Tbjb();
            Tbbj bll2 = new Tbbj();
            // Classes are filtered by the cohort id from Getjbid and by the exam's term from
            // getksxq; the exam id comes from the ksid field.
            string jbs = " 父id=" + bll.Getjbid(jb) + " and 学期='" + getksxq(ksid).Replace("'", "''") + "'";
            jbs = jbs + " and (len(组合班级)=0 or 组合班级 is null)";

            DataSet ds2 = bll2.GetList(jbs);
            DataTable dt2 = ds2.Tables[0];
            // The list is cleared first so that classes from an earlier run are not kept.
            bjdm.Clear();
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                bjdm.Add(dt2.Rows[i]["班级名称"].ToString() + "|" + dt2.Rows[i]["班级代码"].ToString());
            }

        }

        /// <summary>
        /// 考试(成绩表的父行)的学期，取自它的成绩表：父行本身不记学期
        /// </summary>
        string getksxq(string id)
        {
            Tbcjb bll = new Tbcjb();
            DataSet ds = bll.GetList(" 父id=" + id);
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                // The term of the first session is used. An exam with no session gives "", which
                // the class query then compares against an empty 学期.
                return dt.Rows[0]["学期"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Returns "0" for a class not in the cache, so the exam number still gets a code.
        /// </summary>
        string getbjdm(string bj)
        {
            for (int i = 0; i < bjdm.Count; i++)
            {
                string[] tmp = bjdm[i].Split('|');
                // Entries without "|" are skipped.
                if (tmp.Length > 1)
                {
                    // Class names are compared exactly, and the first match wins.
                    if (tmp[0] == bj) return tmp[1];
                }
            }

            return "0";
        }

        string getksdm(string ks)
        {
            for (int i = 1; i < grid1.Rows; i++)
            {
                int iks = Convert.ToInt32(ks);
                if (iks.ToString() == Convert.ToInt32(grid1.Cell(i, 1)).ToString())
                {
                    return "";
                }
            }



            return "";
        }

        /// <summary>
        /// Changing the all/A/B choice recomputes the seat total against label28, so the 差/余 hint
        /// follows the choice.
        /// </summary>
        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            jsgljzw();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The wired events are form Load, checkedListBox1 ItemCheck and
        /// SelectedIndexChanged, grid1 CellChange, comboBox8 SelectedIndexChanged and the three
        /// buttons; the other controls are only read when arranging. Defaults set here include
        /// random ordering (radioButton1), same-room seat numbering (radioButton6), start seat "1"
        /// and label28 "0".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamRoomArrangeForm));
            this.groupControl2 = new GroupBox();
            this.radioButton11 = new RadioButton();
            this.radioButton9 = new RadioButton();
            this.checkBox1 = new CheckBox();
            this.comboBox5 = new ComboBox();
            this.groupControl3 = new GroupBox();
            this.comboBox6 = new ComboBox();
            this.checkBox5 = new CheckBox();
            this.label10 = new Label();
            this.textBox3 = new TextBox();
            this.radioButton7 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.groupControl4 = new GroupBox();
            this.label1 = new Label();
            this.label21 = new Label();
            this.label3 = new Label();
            this.label23 = new Label();
            this.textBox4 = new TextBox();
            this.comboBox8 = new ComboBox();
            this.label11 = new Label();
            this.textBox9 = new TextBox();
            this.label24 = new Label();
            this.label29 = new Label();
            this.textBox10 = new TextBox();
            this.label28 = new Label();
            this.label30 = new Label();
            this.label27 = new Label();
            this.groupControl5 = new GroupBox();
            this.checkedListBox1 = new CheckedListBox();
            this.groupControl7 = new GroupBox();
            this.label18 = new Label();
            this.simpleButton1 = new Button();
            this.textBox5 = new TextBox();
            this.label17 = new Label();
            this.grid1 = new Grid();
            this.groupControl8 = new GroupBox();
            this.progressBar1 = new ProgressBar();
            this.simpleButton2 = new Button();
            this.simpleButton3 = new Button();
            this.groupControl1 = new GroupBox();
            this.comboBox3 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.radioButton1 = new RadioButton();
            this.checkBox3 = new CheckBox();
            this.radioButton4 = new RadioButton();
            this.label8 = new Label();
            this.textBox2 = new TextBox();
            this.label7 = new Label();
            this.radioButton3 = new RadioButton();
            this.comboBox2 = new ComboBox();
            this.comboBox1 = new ComboBox();
            this.radioButton2 = new RadioButton();
            this.groupControl2.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.groupControl4.SuspendLayout();
            this.groupControl5.SuspendLayout();
            this.groupControl7.SuspendLayout();
            this.groupControl8.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.radioButton11);
            this.groupControl2.Controls.Add(this.radioButton9);
            this.groupControl2.Controls.Add(this.checkBox1);
            this.groupControl2.Controls.Add(this.comboBox5);
            this.groupControl2.Location = new Point(213, 10);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(200, 117);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.TabStop = false;
            this.groupControl2.Text = "是否指定考室坐的班级";
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Checked = true;
            this.radioButton11.Location = new Point(14, 34);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new Size(131, 16);
            this.radioButton11.TabIndex = 20;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "不指定考室坐的班级";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new Point(12, 83);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new Size(155, 16);
            this.radioButton9.TabIndex = 19;
            this.radioButton9.Text = "编排前指定考室坐的班级";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(14, 55);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(108, 16);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "前后尽量不同班";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            "升序(从低到高)",
            "升序(从高到低)"});
            this.comboBox5.Location = new Point(309, 157);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size(53, 20);
            this.comboBox5.TabIndex = 17;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.comboBox6);
            this.groupControl3.Controls.Add(this.checkBox5);
            this.groupControl3.Controls.Add(this.label10);
            this.groupControl3.Controls.Add(this.textBox3);
            this.groupControl3.Controls.Add(this.radioButton7);
            this.groupControl3.Controls.Add(this.radioButton6);
            this.groupControl3.Location = new Point(10, 284);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(403, 82);
            this.groupControl3.TabIndex = 2;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "座号生成规则";
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            "",
            "偶数座位号",
            "奇数座位号"});
            this.comboBox6.Location = new Point(286, 56);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new Size(83, 20);
            this.comboBox6.TabIndex = 33;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new Point(15, 55);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(138, 16);
            this.checkBox5.TabIndex = 6;
            this.checkBox5.Text = "座位的坐法按N之排列";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(156, 58);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 12);
            this.label10.TabIndex = 5;
            this.label10.Text = "起始座位号";
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(220, 55);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(53, 21);
            this.textBox3.TabIndex = 4;
            this.textBox3.Text = "1";
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new Point(159, 30);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new Size(131, 16);
            this.radioButton7.TabIndex = 1;
            this.radioButton7.Text = "不同考室座位号连编";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Checked = true;
            this.radioButton6.Location = new Point(15, 30);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new Size(131, 16);
            this.radioButton6.TabIndex = 0;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "相同考室座位号连编";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.label1);
            this.groupControl4.Controls.Add(this.label21);
            this.groupControl4.Controls.Add(this.label3);
            this.groupControl4.Controls.Add(this.label23);
            this.groupControl4.Controls.Add(this.textBox4);
            this.groupControl4.Controls.Add(this.comboBox8);
            this.groupControl4.Controls.Add(this.label11);
            this.groupControl4.Controls.Add(this.textBox9);
            this.groupControl4.Controls.Add(this.label24);
            this.groupControl4.Controls.Add(this.label29);
            this.groupControl4.Controls.Add(this.textBox10);
            this.groupControl4.Controls.Add(this.label28);
            this.groupControl4.Controls.Add(this.label30);
            this.groupControl4.Controls.Add(this.label27);
            this.groupControl4.Location = new Point(10, 371);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new Size(403, 93);
            this.groupControl4.TabIndex = 3;
            this.groupControl4.TabStop = false;
            this.groupControl4.Text = "考号规则(支持:班级代码 考室编号 座号 序号；考室编号2位,座号2位)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(246, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(155, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "为空不生成考号,保留原考号";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(287, 73);
            this.label21.Name = "label21";
            this.label21.Size = new Size(29, 12);
            this.label21.TabIndex = 13;
            this.label21.Text = "座位";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(209, 52);
            this.label3.Name = "label3";
            this.label3.Size = new Size(11, 12);
            this.label3.TabIndex = 22;
            this.label3.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(11, 70);
            this.label23.Name = "label23";
            this.label23.Size = new Size(41, 12);
            this.label23.TabIndex = 6;
            this.label23.Text = "学生坐";
            // 
            // textBox4
            // 
            this.textBox4.Location = new Point(58, 27);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(180, 21);
            this.textBox4.TabIndex = 1;
            // 
            // comboBox8
            // 
            this.comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "考室只坐本年级学生",
            "本年级坐奇数列(A年级)",
            "本年级坐偶数列(B年级)"});
            this.comboBox8.Location = new Point(58, 69);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new Size(128, 20);
            this.comboBox8.TabIndex = 21;
            this.comboBox8.SelectedIndexChanged += new EventHandler(this.comboBox8_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(20, 29);
            this.label11.Name = "label11";
            this.label11.Size = new Size(29, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "考号";
            // 
            // textBox9
            // 
            this.textBox9.Enabled = false;
            this.textBox9.Location = new Point(322, 70);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(54, 21);
            this.textBox9.TabIndex = 14;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(129, 52);
            this.label24.Name = "label24";
            this.label24.Size = new Size(77, 12);
            this.label24.TabIndex = 5;
            this.label24.Text = "当前编排年级";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(8, 52);
            this.label29.Name = "label29";
            this.label29.Size = new Size(65, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "待编排考生";
            // 
            // textBox10
            // 
            this.textBox10.Enabled = false;
            this.textBox10.Location = new Point(248, 70);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new Size(38, 21);
            this.textBox10.TabIndex = 12;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = Color.Red;
            this.label28.Location = new Point(74, 52);
            this.label28.Name = "label28";
            this.label28.Size = new Size(11, 12);
            this.label28.TabIndex = 1;
            this.label28.Text = "0";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(191, 73);
            this.label30.Name = "label30";
            this.label30.Size = new Size(53, 12);
            this.label30.TabIndex = 11;
            this.label30.Text = "已设座位";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(93, 51);
            this.label27.Name = "label27";
            this.label27.Size = new Size(17, 12);
            this.label27.TabIndex = 2;
            this.label27.Text = "人";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.checkedListBox1);
            this.groupControl5.Location = new Point(10, 10);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new Size(197, 117);
            this.groupControl5.TabIndex = 14;
            this.groupControl5.TabStop = false;
            this.groupControl5.Text = "选择年级";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new Point(9, 25);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new Size(180, 68);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.ItemCheck += new ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            this.checkedListBox1.SelectedIndexChanged += new EventHandler(this.checkedListBox1_SelectedIndexChanged);
            // 
            // groupControl7
            // 
            this.groupControl7.Controls.Add(this.label18);
            this.groupControl7.Controls.Add(this.simpleButton1);
            this.groupControl7.Controls.Add(this.textBox5);
            this.groupControl7.Controls.Add(this.label17);
            this.groupControl7.Controls.Add(this.grid1);
            this.groupControl7.Location = new Point(417, 10);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new Size(462, 519);
            this.groupControl7.TabIndex = 15;
            this.groupControl7.TabStop = false;
            this.groupControl7.Text = "考场列表";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(12, 477);
            this.label18.Name = "label18";
            this.label18.Size = new Size(389, 12);
            this.label18.TabIndex = 41;
            this.label18.Text = "*各列人数用\"/\"分开，如果每列不超过10人，可直接输数字，如：87898*";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(277, 495);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(69, 19);
            this.simpleButton1.TabIndex = 40;
            this.simpleButton1.Text = "设置";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // textBox5
            // 
            this.textBox5.Location = new Point(149, 495);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(123, 21);
            this.textBox5.TabIndex = 39;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(12, 496);
            this.label17.Name = "label17";
            this.label17.Size = new Size(161, 12);
            this.label17.TabIndex = 38;
            this.label17.Text = "批量设置各考场各列人数分布";
            // 
            // grid1
            // 
            this.grid1.CheckedImage = ((Bitmap)(resources.GetObject("grid1.CheckedImage")));
            this.grid1.Cols = 15;
            this.grid1.DefaultFont = new Font("宋体", 9F);
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DisplayRowArrow = true;
            this.grid1.DisplayRowNumber = true;
            this.grid1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.grid1.GridColor = Color.FromArgb(192, 192, 192);
            this.grid1.Location = new Point(2, 20);
            this.grid1.Name = "grid1";
            this.grid1.ReadonlyFocusRect = FocusRectEnum.None;
            this.grid1.Rows = 1;
            this.grid1.Size = new Size(455, 455);
            this.grid1.TabIndex = 35;
            this.grid1.UncheckedImage = ((Bitmap)(resources.GetObject("grid1.UncheckedImage")));
            this.grid1.CellChange += new Grid.CellChangeEventHandler(this.grid1_CellChange);
            // 
            // groupControl8
            // 
            this.groupControl8.Controls.Add(this.progressBar1);
            this.groupControl8.Location = new Point(13, 470);
            this.groupControl8.Name = "groupControl8";
            this.groupControl8.Size = new Size(400, 60);
            this.groupControl8.TabIndex = 21;
            this.groupControl8.TabStop = false;
            this.groupControl8.Text = "进度";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(11, 30);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(383, 18);
            this.progressBar1.TabIndex = 0;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(715, 543);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(84, 29);
            this.simpleButton2.TabIndex = 20;
            this.simpleButton2.Text = "退出";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new Point(615, 543);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(94, 29);
            this.simpleButton3.TabIndex = 19;
            this.simpleButton3.Text = "开始编排";
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.comboBox3);
            this.groupControl1.Controls.Add(this.comboBox4);
            this.groupControl1.Controls.Add(this.radioButton1);
            this.groupControl1.Controls.Add(this.checkBox3);
            this.groupControl1.Controls.Add(this.radioButton4);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.textBox2);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.radioButton3);
            this.groupControl1.Controls.Add(this.comboBox2);
            this.groupControl1.Controls.Add(this.comboBox1);
            this.groupControl1.Controls.Add(this.radioButton2);
            this.groupControl1.Location = new Point(10, 133);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(403, 146);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "编排方式";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.Enabled = false;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "升序(从低到高)",
            "升序(从高到低)"});
            this.comboBox3.Location = new Point(251, 117);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(98, 20);
            this.comboBox3.TabIndex = 32;
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.Enabled = false;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new Point(158, 117);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size(88, 20);
            this.comboBox4.TabIndex = 31;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(14, 32);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(155, 16);
            this.radioButton1.TabIndex = 17;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "随机编排考生到各个考场";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new Point(25, 121);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(132, 16);
            this.checkBox3.TabIndex = 30;
            this.checkBox3.Text = "同时按指定字段排序";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Enabled = false;
            this.radioButton4.Location = new Point(13, 100);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(155, 16);
            this.radioButton4.TabIndex = 25;
            this.radioButton4.Text = "按自定义的班级顺序编排";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Enabled = false;
            this.label8.Location = new Point(212, 79);
            this.label8.Name = "label8";
            this.label8.Size = new Size(185, 12);
            this.label8.TabIndex = 24;
            this.label8.Text = "名按成绩从高到低编排，其余随机";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new Point(158, 76);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(49, 21);
            this.textBox2.TabIndex = 23;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.Location = new Point(88, 76);
            this.label7.Name = "label7";
            this.label7.Size = new Size(41, 12);
            this.label7.TabIndex = 22;
            this.label7.Text = "总分前";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Enabled = false;
            this.radioButton3.Location = new Point(14, 75);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(71, 16);
            this.radioButton3.TabIndex = 21;
            this.radioButton3.Text = "分层编排";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "升序(从低到高)",
            "升序(从高到低)"});
            this.comboBox2.Location = new Point(271, 51);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(98, 20);
            this.comboBox2.TabIndex = 20;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(158, 52);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(107, 20);
            this.comboBox1.TabIndex = 19;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(14, 52);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(131, 16);
            this.radioButton2.TabIndex = 18;
            this.radioButton2.Text = "按指定字段编排考生";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // ExamRoomArrangeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(867, 583);
            this.Controls.Add(this.groupControl8);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.groupControl7);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExamRoomArrangeForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "编排学生到各个考场";
            this.Load += new EventHandler(this.ExamRoomArrangeForm_Load);
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            this.groupControl5.ResumeLayout(false);
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            this.groupControl8.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
