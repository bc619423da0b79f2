/*
 * Lets the user build a list of teacher query conditions and turns them into a SQL condition
 * string for the form that opened it. On load, bdzd fills the field list and the parallel zdlx
 * type list, then bdcx restores the saved conditions and drops any whose field is no longer
 * offered. comboBox1_SelectedIndexChanged and comboBox4_SelectedIndexChanged set up the operator
 * and value controls for each field type. simpleButton4_Click checks the entered values and
 * appends a grid row through zj. The query button checks the department rule, builds the SQL with
 * gettjsql, passes it to SourceForm, replaces the saved conditions with the grid rows and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Bririnor.Common;
namespace calnotra
{
    public partial class TeacherQueryForm : Form
    {
        /// <summary>
        /// Receives the finished condition in CurrentQuerySql; the opener must assign it before the
        /// query button is clicked, since toolStripButton3_Click writes to it.
        /// </summary>
        public TeacherReportForm SourceForm;
        /// <summary>
        /// Type of each field, in the same order as comboBox1's items, so
        /// zdlx[comboBox1.SelectedIndex] gives the type of the selected field.
        /// </summary>
        private List<string> zdlx = new List<string>();
        /// <summary>
        /// Comma-separated department names that bdbm splits into comboBox5's choices when 部门 is
        /// picked; "X,Y" gives the items X and Y.
        /// </summary>
        public string departmentList = "";
        /// <summary>
        /// When non-empty and not 不限制管理部门, toolStripButton3_Click refuses to query unless some
        /// condition row uses the 部门 field.
        /// </summary>
        public string managedDeptCode = "";//管理部门范围
        public TeacherQueryForm()
        {


            InitializeComponent();

        }

        /// <summary>
        /// Loads the teacher fields marked in use, sorted by 顺序 through a DataView. Each 名称 goes
        /// into comboBox1 and its 类型 goes into zdlx in the same step, which keeps the two lists'
        /// positions aligned.
        /// </summary>
        private void bdzd()
        {


            Bririnor.BLL.Tbjsglzd ws = new Bririnor.BLL.Tbjsglzd();
            DataSet ds = ws.GetList(" 表名='教师' and 使用='是'");


            DataView dv = new DataView(ds.Tables[0]);
            dv.Sort = "顺序 asc";
            foreach (DataRowView dr in dv)
            {
                comboBox1.Items.Add(dr["名称"].ToString());
                zdlx.Add(dr["类型"].ToString());

            }





        }

        /// <summary>
        /// Order matters here: bdzd must fill comboBox1 before bdcx runs, because bdcx discards
        /// saved rows whose field is not among comboBox1's items.
        /// </summary>
        private void frmjszhcx_Load(object sender, EventArgs e)
        {

            grid1.DisplayFocusRect = false;
            grid1.DefaultFont = new System.Drawing.Font("Tahoma", 8);

            grid1.DrawMode = FlexCell.DrawModeEnum.flexDMNormal;

            grid1.BorderStyle = FlexCell.BorderStyleEnum.flexBorderFixedSingle;

            grid1.FixedRowColStyle = FlexCell.FixedRowColStyleEnum.flexFixedRowColNothingMovable;
            // hsComboBox1 sits on the same spot as comboBox5 and takes its width, so
            // comboBox4_SelectedIndexChanged can swap the two by visibility.
            hsComboBox1.Left = comboBox5.Left;
            hsComboBox1.Width = comboBox5.Width;
            // Sets the default join for new rows; zj copies comboBox8.Text into column 6.
            comboBox8.SelectedIndex = 0;



            bdzd();
            // Row 0 is the header and column 0 shows row numbers, so condition rows start at 1 and
            // data columns 1 to 6 hold field, type, operator, value one, value two and join.
            grid1.Rows = 1;

            grid1.Cols = 7;
            grid1.Cell(0, 1).Text = "字段";
            grid1.Cell(0, 2).Text = "字段类型";
            grid1.Cell(0, 3).Text = "查询方式";
            grid1.Cell(0, 4).Text = "查询值一";
            grid1.Cell(0, 5).Text = "查询值二";
            grid1.Cell(0, 6).Text = "满足方式";


            grid1.Column(1).Width = 100;
            grid1.Column(2).Width = 70;
            grid1.Column(3).Width = 70;
            grid1.Column(4).Width = 250;
            grid1.Column(5).Width = 250;
            grid1.Column(6).Width = 90;

            // Lets each row's join be changed in the grid; the two items are the exact strings
            // gettjsql compares column 6 against.
            grid1.Column(6).CellType = FlexCell.CellTypeEnum.flexCellTypeComboBox;

            FlexCell.ComboBox cb = grid1.ComboBox(6);
            cb.Locked = true;
            cb.Items.Add("条件并且");
            cb.Items.Add("条件或者");
            // Runs after the header is set because it resets Rows to the number of saved
            // conditions plus the header.
            bdcx();


        }


        /// <summary>
        /// The department rule is checked first, so a restricted user with an empty list sees the
        /// department message rather than the empty-list one.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {


            if (managedDeptCode != "" && managedDeptCode != "不限制管理部门")
            {
                bool bmf = false;
                // Starts at 1 to skip the header; any 部门 row meets the rule, whatever its operator
                // or value.
                for (int i = 1; i < grid1.Rows; i++)
                {
                    if (grid1.Cell(i, 1).Text == "部门")
                    { bmf = true; }

                }

                if (bmf == false)
                {
                    CommonUtil.msginfo("你被指定了管理部门范围！请选择具体的部门后再查询！");
                    return;
                }

            }

            // Rows == 1 means only the header is left.
            if (grid1.Rows == 1)
            {
                CommonUtil.msginfo("请输入查询条件!");
                return;

            }

            string sql;
            // The SQL goes to SourceForm before savecxtj replaces the stored conditions, and the
            // form closes only after both steps.
            sql = gettjsql();
            SourceForm.CurrentQuerySql = sql;
            savecxtj();

            this.Close();





        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its quoted literal: O'Neil becomes
        /// O''Neil. Null gives an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Emits a bare invariant-culture number when the text parses as a decimal, otherwise a
        /// quoted, escaped string. For example " 12.50" gives 12.50, "1e3" gives 1000, and "1,5"
        /// does not parse because thousands separators are not allowed, so it becomes '1,5'.
        /// </summary>
        private static string NumberLiteral(string value)
        {
            decimal d;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return d.ToString(CultureInfo.InvariantCulture);
            }
            return "'" + EscapeSql(value) + "'";
        }

        /// <summary>
        /// Only names currently in comboBox1 count. gettjsql uses this to skip rows whose column 1
        /// is not an offered field, so only offered field names are written into the SQL without
        /// quotes.
        /// </summary>
        private bool IsQueryField(string name)
        {
            return name != null && comboBox1.Items.Contains(name);
        }

        /// <summary>
        /// Builds one clause per qualifying row in sqlstr2 and joins the clauses left to right.
        /// Column 6 of each later row chooses and or or; the first row's join is never read. For
        /// example, row A = 1 (条件并且) followed by row B = 2 (条件或者) gives (A=1 or B=2). No grouping
        /// is added between clauses, so SQL's precedence of and over or decides mixed chains.
        /// </summary>
        private string gettjsql()
        {

            string sqlstr = "";
            string sqlstr2 = "";
            // Row 0, the header, is visited too; it is used only if its heading text matches a
            // field name.
            for (int i = 0; i < grid1.Rows; i++)
            {
                if (!IsQueryField(grid1.Cell(i, 1).Text))
                {
                    continue;
                }

                // 部门 rows carry type 文本型, because comboBox1_SelectedIndexChanged reaches bdbm from
                // the 文本型 branch. They are excluded here and handled by the 选择型 branch below,
                // which supports 包括.
                if (grid1.Cell(i, 2).Text == "文本型" && grid1.Cell(i, 1).Text != "部门")
                {
                    if (grid1.Cell(i, 3).Text == "=")
                    {
                        sqlstr2 = grid1.Cell(i, 1).Text + "='" + EscapeSql(grid1.Cell(i, 4).Text) + "'";
                    }

                    if (grid1.Cell(i, 3).Text == "包含")
                    {

                        sqlstr2 = grid1.Cell(i, 1).Text + " like '%" + EscapeSql(grid1.Cell(i, 4).Text) + "%'";
                    }

                }

                if (grid1.Cell(i, 2).Text == "数值型")
                {
                    // The operator goes between the field and the value with no spaces, so A with
                    // >= and 30 gives A>=30.
                    if (grid1.Cell(i, 3).Text == "=" || grid1.Cell(i, 3).Text == ">=" || grid1.Cell(i, 3).Text == "<=")
                    {

                        string s = grid1.Cell(i, 3).Text;

                        sqlstr2 = grid1.Cell(i, 1).Text + s + NumberLiteral(grid1.Cell(i, 4).Text);

                    }
                    if (grid1.Cell(i, 3).Text == "介于两者之间")
                    {
                        // A range becomes (A BETWEEN 10 and 20); values that do not parse as
                        // numbers are quoted by NumberLiteral.
                        sqlstr2 = "(" + grid1.Cell(i, 1).Text + " BETWEEN " + NumberLiteral(grid1.Cell(i, 4).Text) + " and " + NumberLiteral(grid1.Cell(i, 5).Text) + ")";

                    }
                }

                if (grid1.Cell(i, 2).Text == "日期型")
                {


                    // Dates are quoted exactly as typed; simpleButton4_Click only added them after
                    // CommonUtil.Isdate accepted them.
                    if (grid1.Cell(i, 3).Text == "=" || grid1.Cell(i, 3).Text == ">=" || grid1.Cell(i, 3).Text == "<=")
                    {

                        string s = grid1.Cell(i, 3).Text;

                        sqlstr2 = grid1.Cell(i, 1).Text + s + "'" + EscapeSql(grid1.Cell(i, 4).Text) + "'";

                    }
                    if (grid1.Cell(i, 3).Text == "介于两者之间")
                    {
                        sqlstr2 = "(" + grid1.Cell(i, 1).Text + " BETWEEN '" + EscapeSql(grid1.Cell(i, 4).Text) + "' and '" + EscapeSql(grid1.Cell(i, 5).Text) + "')";

                    }
                }

                if (grid1.Cell(i, 2).Text == "选择型" || grid1.Cell(i, 1).Text == "部门")
                {
                    if (grid1.Cell(i, 3).Text == "=")
                    {
                        sqlstr2 = grid1.Cell(i, 1).Text + "='" + EscapeSql(grid1.Cell(i, 4).Text) + "'";
                    }
                    // 包括 turns the comma list into an IN list and trims each item: "x, y" gives A
                    // in('x','y').
                    if (grid1.Cell(i, 3).Text == "包括")
                    {
                        string s = grid1.Cell(i, 4).Text;
                        string[] n1 = s.Split(',');
                        sqlstr2 = "";
                        for (int j = 0; j < n1.Length; j++)
                        {
                            n1[j] = n1[j].Trim();
                            if (sqlstr2 == "")
                            {
                                sqlstr2 = "'" + EscapeSql(n1[j]) + "'";
                            }
                            else
                            { sqlstr2 = sqlstr2 + ",'" + EscapeSql(n1[j]) + "'"; }



                        }

                        sqlstr2 = grid1.Cell(i, 1).Text + " in(" + sqlstr2 + ")";





                    }
                }

                // The first clause starts the string. For later rows, any join text other than
                // 条件并且 is joined with or.
                if (sqlstr == "")
                {
                    sqlstr = sqlstr2;
                }
                else if (grid1.Cell(i, 6).Text == "条件并且")
                {
                    sqlstr = sqlstr + " and " + sqlstr2;
                }
                else
                { sqlstr = sqlstr + " or " + sqlstr2; }


            }
            // Rows > 2 means at least two rows after the header, and the whole chain is then
            // wrapped in parentheses.
            if (grid1.Rows > 2)
            {
                sqlstr = "(" + sqlstr + ")";
            }

            return sqlstr;


        }
        /// <summary>
        /// Appends a row at the bottom. The field comes from comboBox1 and the join from comboBox8;
        /// the caller supplies operator, values and type, with z2 empty for single-value
        /// conditions.
        /// </summary>
        private void zj(string cxfs, string z1, string z2, string zdlx)
        {
            grid1.Rows = grid1.Rows + 1;
            int fs = grid1.Rows - 1;

            grid1.Cell(fs, 1).Text = comboBox1.Text;
            grid1.Cell(fs, 2).Text = zdlx;
            grid1.Cell(fs, 3).Text = cxfs;
            grid1.Cell(fs, 4).Text = z1;
            grid1.Cell(fs, 5).Text = z2;
            grid1.Cell(fs, 6).Text = comboBox8.Text;





        }

        /// <summary>
        /// Adds at most one row. The empty-text check guards the zdlx lookup, because comboBox1 is
        /// a drop-down list and empty text there means nothing is selected (index -1).
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {


            if (comboBox1.Text == "")
            {
                CommonUtil.msginfo("请选择查询字段!");
                return;

            }

            string zdlx2 = zdlx[comboBox1.SelectedIndex];
            // For dates and numbers the radio buttons pick the mode: radioButton2 uses comboBox4's
            // operator with comboBox5, and radioButton1 uses the range comboBox2 to comboBox3.
            if (zdlx[comboBox1.SelectedIndex] == "日期型")
            {
                if (radioButton2.Checked == true)
                {
                    if (comboBox5.Text == "")
                    {
                        CommonUtil.msginfo("请输入日期型数据");
                        return;
                    }


                    if (CommonUtil.Isdate(comboBox5.Text) == false)
                    {
                        CommonUtil.msginfo("数据不是日期型格式,请输入日期型数据(年-月-日)"); return;

                    }

                    zj(comboBox4.Text, comboBox5.Text, "", zdlx2);




                }

                if (radioButton1.Checked == true)
                {

                    if (comboBox2.Text == "" || comboBox3.Text == "")
                    {
                        CommonUtil.msginfo("请输入日期型数据");
                        return;
                    }

                    if (CommonUtil.Isdate(comboBox3.Text) == false || CommonUtil.Isdate(comboBox2.Text) == false)
                    {
                        CommonUtil.msginfo("数据不是日期型格式,请输入日期型数据(年-月-日)"); return;

                    }
                    // Range rows store the operator 介于两者之间, the string gettjsql tests for,
                    // whatever comboBox4 shows.
                    zj("介于两者之间", comboBox2.Text, comboBox3.Text, zdlx2);
                }

                return;

            }

            if (zdlx[comboBox1.SelectedIndex] == "数值型")
            {
                if (radioButton2.Checked == true)
                {
                    if (comboBox5.Text == "")
                    {
                        CommonUtil.msginfo("请输入数值型数据");
                        return;
                    }


                    // Numbers must pass CommonUtil.IsNumber here, even though NumberLiteral would
                    // also accept decimals.
                    if (CommonUtil.IsNumber(comboBox5.Text) == false)
                    {
                        CommonUtil.msginfo("数据不是数值型格式,请输入数值型数据"); return;

                    }

                    zj(comboBox4.Text, comboBox5.Text, "", zdlx2);




                }

                if (radioButton1.Checked == true)
                {
                    if (comboBox2.Text == "" || comboBox3.Text == "")
                    {
                        CommonUtil.msginfo("请输入数值型数据");
                        return;
                    }

                    if (CommonUtil.IsNumber(comboBox3.Text) == false || CommonUtil.IsNumber(comboBox2.Text) == false)
                    {
                        CommonUtil.msginfo("数据不是数值型,请输入数值型数据"); return;

                    }
                    zj("介于两者之间", comboBox2.Text, comboBox3.Text, zdlx2);
                }

                return;



            }

            if (zdlx[comboBox1.SelectedIndex] == "选择型" || comboBox1.Text == "部门")
            {
                // 包括 takes the comma list typed or ticked in hsComboBox1; = takes comboBox5.
                zj(comboBox4.Text, comboBox4.Text == "包括" ? hsComboBox1.Text : comboBox5.Text, "", zdlx2);
                return;
            }

            // Text values are not checked, so an empty comboBox5 adds a row that compares against
            // an empty string.
            if (zdlx[comboBox1.SelectedIndex] == "文本型")
            {

                zj(comboBox4.Text, comboBox5.Text, "", zdlx2);


            }



        }

        /// <summary>
        /// Sets up 部门 as a choice field fed from departmentList rather than the dictionary, with
        /// only = and 包括 and range mode turned off. An empty departmentList splits into one blank
        /// item.
        /// </summary>
        private void bdbm()
        {
            this.comboBox5.Items.Clear();

            List<string> bmlist = departmentList.Split(',').ToList();

            for (int i = 0; i < bmlist.Count; i++)
            {
                this.comboBox5.Items.Add(bmlist[i]);

            }

            this.comboBox4.Items.Clear();
            this.comboBox4.Items.Add("=");
            this.comboBox4.Items.Add("包括");
            this.comboBox4.SelectedIndex = 0;
            this.radioButton1.Enabled = false;
            this.radioButton2.Checked = true;
            this.label3.Enabled = false;
            this.label4.Enabled = false;
            this.comboBox2.Text = "";
            this.comboBox3.Text = "";
            this.comboBox2.Enabled = false;
            this.comboBox3.Enabled = false;
            this.comboBox5.Visible = true;
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// Rebuilds the operator list and value controls for the new field's type. The three type
        /// blocks are exclusive, and 部门 leaves early through bdbm, which skips the reset at the
        /// end.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (zdlx[comboBox1.SelectedIndex] == "文本型")
            {
                if (comboBox1.Text == "部门")
                {
                    bdbm();
                    return;
                }



                // = and 包含 are the two text operators gettjsql handles.
                this.comboBox4.Items.Clear();
                this.comboBox4.Items.Add("=");
                this.comboBox4.Items.Add("包含");
                this.comboBox4.SelectedIndex = 0;
                this.radioButton1.Enabled = false;
                this.radioButton2.Checked = true;
                this.label3.Enabled = false;
                this.label4.Enabled = false;
                this.comboBox2.Text = "";
                this.comboBox3.Text = "";
                this.comboBox2.Enabled = false;
                this.comboBox3.Enabled = false;
                this.hsComboBox1.Visible = false;
                this.comboBox5.Visible = true;
                this.comboBox5.DropDownStyle = ComboBoxStyle.Simple;
                this.comboBox5.Text = "";
                hsComboBox1.Text = "";
            }
            // Only these two types get >= and <= and enabled range boxes.
            if (zdlx[comboBox1.SelectedIndex] == "数值型" || zdlx[comboBox1.SelectedIndex] == "日期型")
            {


                this.comboBox4.Items.Clear();
                this.comboBox4.Items.Add("=");
                this.comboBox4.Items.Add(">=");
                this.comboBox4.Items.Add("<=");
                this.comboBox4.SelectedIndex = 0;
                this.comboBox5.Text = "";
                this.radioButton2.Checked = true;
                this.radioButton1.Enabled = true;
                this.label3.Enabled = true;
                this.label4.Enabled = true;
                this.comboBox2.Text = "";
                this.comboBox3.Text = "";
                this.comboBox2.Enabled = true;
                this.comboBox3.Enabled = true;
                this.comboBox5.Visible = true;
                this.comboBox5.DropDownStyle = ComboBoxStyle.Simple;
                this.comboBox5.Text = "";
            }
            if (zdlx[comboBox1.SelectedIndex] == "选择型")
            {


                // Choice values come from the 教师 dictionary entry named after the field; for 包括,
                // comboBox4_SelectedIndexChanged later copies these items into the check list.
                string[] s = CommonUtil.GetDictValues("教师", comboBox1.Text);
                this.comboBox5.Items.Clear();
                for (int i = 0; i < s.Length; i++)
                {
                    this.comboBox5.Items.Add(s[i]);

                }
                this.comboBox4.Items.Clear();
                this.comboBox4.Items.Add("=");
                this.comboBox4.Items.Add("包括");
                this.comboBox4.SelectedIndex = 0;
                this.radioButton1.Enabled = false;
                this.radioButton2.Checked = true;
                this.label3.Enabled = false;
                this.label4.Enabled = false;
                this.comboBox2.Text = "";
                this.comboBox3.Text = "";
                this.comboBox2.Enabled = false;
                this.comboBox3.Enabled = false;
                this.comboBox5.Visible = true;
                this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // Index 0 is already selected, so comboBox4_SelectedIndexChanged is called directly: it
            // resets the value box's visibility and the radio choice that clearing the range boxes
            // above moved to range mode.
            comboBox4.SelectedIndex = 0;
            comboBox4_SelectedIndexChanged(comboBox4, EventArgs.Empty);






        }

        /// <summary>
        /// Checks radioButton2 first, so picking an operator always means single-value mode. For 包括
        /// a new CheckedListBox gets comboBox5's current items, so comboBox5 must already be filled
        /// when this runs.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {

            radioButton2.Checked = true;
            // For 包括, comboBox5 is hidden and hsComboBox1 takes its place.
            hsComboBox1.Visible = comboBox4.Text == "包括";
            if (comboBox4.Text == "包括")
            {
                comboBox5.Visible = false;
                // The values are ticked in hsComboBox1's drop-down list of comboBox5's choices.
                CheckedListBox chklist = new CheckedListBox();
                foreach (object o in comboBox5.Items)
                    chklist.Items.Add(o);
                hsComboBox1.CtlType = HsComboBox.TypeC.CheckedListBox;
                hsComboBox1.SetDropDown(chklist);
                hsComboBox1.Text = "";
            }
            else
            {
                comboBox5.Visible = true;
            }




        }

        /// <summary>
        /// Picking a single value switches back to single-value mode.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {

            radioButton2.Checked = true;


        }

        private void checkedComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            radioButton2.Checked = true;

        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// Any text change in a range box, including one made by code, switches to range mode.
        /// </summary>
        private void comboBox2_TextChanged(object sender, EventArgs e)
        {

            radioButton1.Checked = true;
        }

        private void comboBox3_TextChanged(object sender, EventArgs e)
        {

            radioButton1.Checked = true;
        }

        /// <summary>
        /// Replaces the grid rows with the saved 教师 conditions, then removes rows whose field is
        /// not in comboBox1. The removal loop runs from the bottom up, so deleting a row never
        /// shifts rows that are still to be checked.
        /// </summary>
        private void bdcx()
        {
            Bririnor.BLL.CombinedQueryTable ws = new Bririnor.BLL.CombinedQueryTable();
            DataSet ds = ws.GetList("类别='教师'");


            DataTable dt = ds.Tables[0];
            grid1.Rows = dt.Rows.Count + 1;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid1.Cell(i + 1, 1).Text = dt.Rows[i]["字段"].ToString();
                grid1.Cell(i + 1, 2).Text = dt.Rows[i]["字段类型"].ToString();
                grid1.Cell(i + 1, 3).Text = dt.Rows[i]["查询方式"].ToString();
                grid1.Cell(i + 1, 4).Text = dt.Rows[i]["查询值一"].ToString();
                grid1.Cell(i + 1, 5).Text = dt.Rows[i]["查询值二"].ToString();
                grid1.Cell(i + 1, 6).Text = dt.Rows[i]["满足方式"].ToString();
            }

            for (int i = grid1.Rows - 1; i >= 1; i--)
            {
                bool ss = false;
                for (int j = 0; j < comboBox1.Items.Count; j++)
                {
                    if (grid1.Cell(i, 1).Text == comboBox1.Items[j].ToString())
                    { ss = !ss; break; }

                }

                if (ss == false)
                { grid1.RemoveItem(i); }

            }

        }

        /// <summary>
        /// Deletes every stored 教师 condition, then adds one record per grid row from row 1. The
        /// same object is reused, and all seven fields are assigned again before each Add.
        /// </summary>
        private void savecxtj()

        {
            Bririnor.BLL.CombinedQueryTable ws = new Bririnor.BLL.CombinedQueryTable();
            ws.Delete("教师");
            for (int i = 1; i < grid1.Rows; i++)
            {


                ws.类别 = "教师";
                ws.字段 = grid1.Cell(i, 1).Text;
                ws.字段类型 = grid1.Cell(i, 2).Text;
                ws.查询方式 = grid1.Cell(i, 3).Text;
                ws.查询值一 = grid1.Cell(i, 4).Text;
                ws.查询值二 = grid1.Cell(i, 5).Text;
                ws.满足方式 = grid1.Cell(i, 6).Text;
                ws.Add();

            }




        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {

            // FirstRow 0 is the header and a negative value means no selection; in both cases
            // nothing is removed. Otherwise only the first selected row is deleted.
            if (grid1.Selection.FirstRow <= 0)
                return;
            grid1.RemoveItem(grid1.Selection.FirstRow);
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
