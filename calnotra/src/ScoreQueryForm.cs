/*
 * Builds a combined filter for score queries and hands it to the calling form as a SQL condition
 * string. On load, bdzd fills comboBox1 with the selectable fields and keeps their types in zdlx
 * at the same index. bdcx then restores the saved conditions into grid1, dropping any whose field
 * is no longer offered. The user picks a field, an operator and values; simpleButton4 checks them
 * against the field type and zj appends a grid row. The query button turns the rows into SQL with
 * gettjsql, stores it in CallerForm.zhcxcj, saves the rows under category "成绩" and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using FlexCell;
using Bririnor.BLL;
using System.Data.OleDb;
using System.Globalization;

namespace calnotra
{
    public partial class ScoreQueryForm : Form
    {
        /// <summary>
        /// Receives the finished condition in zhcxcj; it is dereferenced without a check, so it
        /// must be set before the query button is used.
        /// </summary>
        public ScoreEntryForm CallerForm;
        public ScoreQueryForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Field type for each comboBox1 item at the same index. bdzd adds to both in lockstep, so
        /// comboBox1.SelectedIndex can index this list directly.
        /// </summary>
        List<string> zdlx = new List<string>();

        /// <summary>
        /// Supplies the comma-separated subject list 科目 and the 届别 used for class lookup. bdzd
        /// reads 科目 during Load, so the values must be in place before the form is shown.
        /// </summary>
        public ScoreTables.ScoreTableInfo ScoreOptions = new ScoreTables.ScoreTableInfo();
        /// <summary>
        /// bdzd must run before bdcx, because bdcx removes saved rows whose field is not already a
        /// comboBox1 item. comboBox8 starts at index 0, so new rows default to "条件并且".
        /// </summary>
        private void frmzhcxcj_Load(object sender, EventArgs e)
        {
            comboBox8.SelectedIndex = 0;

            bdzd();
            //初始表格显示
            grid1.DisplayFocusRect = false;
            grid1.DefaultFont = new Font("Tahoma", 8);
            grid1.DrawMode = DrawModeEnum.Normal;
            grid1.BorderStyle = BorderStyleEnum.Single;
            grid1.FixedRowColStyle = FixedRowColStyleEnum.Custom;
            // Row 0 is the header row, and columns 1 to 6 hold the condition fields.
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
            // Column 6 is a locked drop-down, so a row's joiner can only be one of the two listed
            // words.
            grid1.Column(6).CellType = CellTypeEnum.ComboBox;
            FlexCell.ComboBox comboBox11 = grid1.ComboBox(6);
            comboBox11.Locked = true;
            comboBox11.Items.Add("条件并且");
            comboBox11.Items.Add("条件或者");

            //绑定查询条件
            bdcx();

        }
        /// <summary>
        /// Loads the saved "成绩" conditions, one grid row per record starting at row 1. It then
        /// prunes rows whose field text matches no comboBox1 item.
        /// </summary>
        void bdcx()
        {
            Bririnor.BLL.CombinedQueryTable ss = new Bririnor.BLL.CombinedQueryTable();
            DataSet ds = ss.GetList("类别='成绩'");
            DataTable dt = ds.Tables[0];
            grid1.Rows = dt.Rows.Count + 1;

            ///填充查询条件列表
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                grid1.Cell(i + 1, 1).Text = dt.Rows[i]["字段"].ToString();
                grid1.Cell(i + 1, 2).Text = dt.Rows[i]["字段类型"].ToString();
                grid1.Cell(i + 1, 3).Text = dt.Rows[i]["查询方式"].ToString();
                grid1.Cell(i + 1, 4).Text = dt.Rows[i]["查询值一"].ToString();
                grid1.Cell(i + 1, 5).Text = dt.Rows[i]["查询值二"].ToString();
                grid1.Cell(i + 1, 6).Text = dt.Rows[i]["满足方式"].ToString();
            }

            ///清除不存在的字段
            for (int i = grid1.Rows - 1; i >= 1; i--)
            {
                bool bo = false;
                for (int j = 0; j < this.comboBox1.Items.Count; j++)
                {
                    if (grid1.Cell(i, 1).Text == this.comboBox1.Items[j].ToString())
                    {
                        bo = true;
                        break;
                    }
                }
                if (!bo)
                {
                    grid1.RemoveItem(i);
                }
            }

        }
        /// <summary>
        /// Replaces all stored "成绩" conditions with the current grid rows. The same object is
        /// refilled and added once per row, so an empty grid leaves no saved conditions.
        /// </summary>
        void savecxtj()
        {
            Bririnor.BLL.CombinedQueryTable ss = new Bririnor.BLL.CombinedQueryTable();
            ss.Delete("成绩");
            for (int j = 1; j < grid1.Rows; j++)
            {
                ss.类别 = "成绩";
                ss.字段 = grid1.Cell(j, 1).Text;
                ss.字段类型 = grid1.Cell(j, 2).Text;
                ss.查询方式 = grid1.Cell(j, 3).Text;
                ss.查询值一 = grid1.Cell(j, 4).Text;
                ss.查询值二 = grid1.Cell(j, 5).Text;
                ss.满足方式 = grid1.Cell(j, 6).Text;
                ss.Add();
            }
        }
        /// <summary>
        /// Fills the field list from the field table: fields marked used and shown and not shown
        /// after the total, plus the field named 班级. Each subject is then added with its 班名 and 校名
        /// variants, all typed 数值型.
        /// </summary>
        void bdzd()
        {
            Bririnor.BLL.Tbcjglzd ss = new Bririnor.BLL.Tbcjglzd();
            DataSet ds = ss.GetList(" (使用='是' and 显示='是' and 显示总分后<>'是') or 名称='班级'");
            DataTable dt = ds.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox1.Items.Add(dt.Rows[i]["名称"].ToString());
                zdlx.Add(dt.Rows[i]["类型"].ToString());
            }

            //加入科目及其班名,校名
            List<string> kmlist = ScoreOptions.科目.Split(',').ToList();
            // This is a substring test on the whole 科目 string, so any subject text containing 总分
            // stops it being appended. Example: "语文,数学" yields 语文, 语文班名, 语文校名, 数学, 数学班名, 数学校名, 总分,
            // 总分班名 and 总分校名.
            if (ScoreOptions.科目.IndexOf("总分") < 0)
            {
                kmlist.Add("总分");
            }
            for (int i = 0; i < kmlist.Count; i++)
            {
                comboBox1.Items.Add(kmlist[i]);
                zdlx.Add("数值型");
                comboBox1.Items.Add(kmlist[i] + "班名");
                zdlx.Add("数值型");
                comboBox1.Items.Add(kmlist[i] + "校名");
                zdlx.Add("数值型");
            }

        }

        /// <summary>
        /// Sets up the operator list and value inputs for the selected field. 班级 is handled first
        /// and returns early. Other fields branch on their zdlx type.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox1.Text == "班级")
            {
                this.comboBox5.Items.Clear();

                // Class names for the configured 届别 and the current term. They fill both the
                // single-value combo and a checked list used for multi-select "包括".
                DataTable dt = ClassTreeBuilder.GetClassTable(ScoreOptions.届别, ClassTreeBuilder.GetCurrentTerm(), false);

                System.Windows.Forms.CheckedListBox chk_dll = new System.Windows.Forms.CheckedListBox();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.comboBox5.Items.Add(dt.Rows[i]["班级名称"]);
                    chk_dll.Items.Add(dt.Rows[i]["班级名称"]);
                }

                this.hsComboBox1.CtlType = HsComboBox.TypeC.CheckedListBox;
                this.hsComboBox1.SetDropDown(chk_dll);
                this.hsComboBox1.Text = "";
                this.hsComboBox1.ShowText("");

                this.comboBox4.Items.Clear();
                comboBox4.Items.Add("=");
                comboBox4.Items.Add("包括");
                comboBox4.SelectedIndex = 0;

                radioButton1.Enabled = false;
                radioButton2.Checked = true;
                label3.Enabled = false;
                label4.Enabled = false;
                comboBox2.Text = "";
                comboBox3.Text = "";
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;

                this.hsComboBox1.Visible = false;
                comboBox5.Visible = true;
                this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
                return;
            }
            // Text fields allow exact match or "包含". The value is typed freely, and range entry is
            // disabled.
            if (zdlx[comboBox1.SelectedIndex] == "文本型")
            {
                this.comboBox4.Items.Clear();
                comboBox4.Items.Add("=");
                comboBox4.Items.Add("包含");
                comboBox4.SelectedIndex = 0;
                radioButton1.Enabled = false;
                radioButton2.Checked = true;
                label3.Enabled = false;
                label4.Enabled = false;
                comboBox2.Text = "";
                comboBox3.Text = "";
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                this.hsComboBox1.Visible = false;
                comboBox5.Visible = true;
                this.comboBox5.DropDownStyle = ComboBoxStyle.Simple;
                comboBox5.Text = "";
                this.hsComboBox1.Text = "";
            }
            // Numeric and date fields get comparison operators and enable the range inputs
            // comboBox2/comboBox3.
            if (zdlx[comboBox1.SelectedIndex] == "数值型" || zdlx[comboBox1.SelectedIndex] == "日期型")
            {
                this.comboBox4.Items.Clear();
                comboBox4.Items.Add(">=");
                comboBox4.Items.Add("=");
                comboBox4.Items.Add("<=");
                comboBox4.SelectedIndex = 0;
                comboBox5.Text = "";
                radioButton1.Enabled = true;
                radioButton2.Checked = true;
                label3.Enabled = true;
                label4.Enabled = true;
                comboBox2.Text = "";
                comboBox3.Text = "";
                comboBox2.Enabled = true;
                comboBox3.Enabled = true;
                this.hsComboBox1.Visible = false;
                comboBox5.Visible = true;
                this.comboBox5.DropDownStyle = ComboBoxStyle.Simple;
                comboBox5.Text = "";
                this.hsComboBox1.Text = "";


            }
            // Choice fields take their allowed values from the dictionary entry for this field
            // name, offered both as a single pick and as a checked list.
            if (zdlx[comboBox1.SelectedIndex] == "选择型")
            {
                string[] zz = CommonUtil.GetDictValues("成绩", comboBox1.Text);
                this.comboBox5.Items.Clear();
                System.Windows.Forms.CheckedListBox chk_dll = new System.Windows.Forms.CheckedListBox();
                for (int i = 0; i < zz.Length; i++)
                {
                    this.comboBox5.Items.Add(zz[i]);
                    chk_dll.Items.Add(zz[i]);
                }

                this.hsComboBox1.CtlType = HsComboBox.TypeC.CheckedListBox;
                this.hsComboBox1.SetDropDown(chk_dll);
                this.hsComboBox1.Text = "";
                this.hsComboBox1.ShowText("");


                this.comboBox4.Items.Clear();
                comboBox4.Items.Add("=");
                comboBox4.Items.Add("包括");
                comboBox4.SelectedIndex = 0;

                radioButton1.Enabled = false;
                radioButton2.Checked = true;
                label3.Enabled = false;
                label4.Enabled = false;
                comboBox2.Text = "";
                comboBox3.Text = "";
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;

                this.hsComboBox1.Visible = false;
                comboBox5.Visible = true;
                this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            comboBox4.SelectedIndex = 0;
        }

        /// <summary>
        /// hsComboBox1 is moved onto comboBox5's position so the two swap in place. "包括" shows the
        /// multi-select box; any other operator shows the single-value box. Changing the operator
        /// also switches back to single-value mode.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.hsComboBox1.Left = this.comboBox5.Left;
            this.hsComboBox1.Top = this.comboBox5.Top;
            this.radioButton2.Checked = true;
            if (comboBox4.Text == "包括")
            {
                this.comboBox5.Visible = false;
                this.hsComboBox1.Visible = true;
            }
            else
            {
                this.comboBox5.Visible = true;
                this.hsComboBox1.Visible = false;
            }

        }

        /// <summary>
        /// Validates the entry by field type and appends one condition row through zj.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text == "")
            {
                CommonUtil.msginfo("请选择查询字段!");
                return;
            }

            string dd = zdlx[comboBox1.SelectedIndex];
            if (zdlx[comboBox1.SelectedIndex] == "日期型")
            {
                // With radioButton2, a single value is used with the operator from comboBox4. With
                // radioButton1, comboBox2/comboBox3 form a range stored under the operator
                // "介于两者之间".
                if (radioButton2.Checked)
                {
                    if (comboBox5.Text == "")
                    {
                        CommonUtil.msginfo("请输入日期型数据"); return;
                    }
                    if (!CommonUtil.Isdate(comboBox5.Text))
                    {
                        CommonUtil.msginfo("数据不是日期型格式,请输入日期型数据(年-月-日)"); return;
                    }
                    zj(comboBox4.Text, comboBox5.Text, "", dd);

                }
                if (radioButton1.Checked)
                {
                    if (comboBox2.Text == "" || comboBox3.Text == "")
                    {
                        CommonUtil.msginfo("请输入日期型数据"); return;
                    }
                    if (!CommonUtil.Isdate(comboBox3.Text) || !CommonUtil.Isdate(comboBox2.Text))
                    {
                        CommonUtil.msginfo("数据不是日期型格式,请输入日期型数据(年-月-日)"); return;
                    }
                    zj("介于两者之间", comboBox2.Text, comboBox3.Text, dd);

                }

                return;
            }
            if (zdlx[comboBox1.SelectedIndex] == "数值型")
            {
                if (radioButton2.Checked)
                {
                    if (comboBox5.Text == "")
                    {
                        CommonUtil.msginfo("请输入数值型数据"); return;
                    }
                    if (!CommonUtil.IsNumber(comboBox5.Text))
                    {
                        CommonUtil.msginfo("数据不是数值型格式,请输入数值型数据"); return;
                    }
                    zj(comboBox4.Text, comboBox5.Text, "", dd);

                }
                if (radioButton1.Checked)
                {
                    if (comboBox2.Text == "" || comboBox3.Text == "")
                    {
                        CommonUtil.msginfo("请输入数值型数据"); return;
                    }
                    if (!CommonUtil.IsNumber(comboBox3.Text) || !CommonUtil.IsNumber(comboBox2.Text))
                    {
                        CommonUtil.msginfo("数据不是数值型,请输入数值型数据"); return;
                    }
                    zj("介于两者之间", comboBox2.Text, comboBox3.Text, dd);

                }

                return;
            }

            // 届别 and 班级 are matched by name, whatever their stored type, so they are caught here
            // before the 文本型 branch. For "包括", the multi-select text is stored; gettjsql later
            // splits it on commas.
            if (zdlx[comboBox1.SelectedIndex] == "选择型" || comboBox1.Text == "届别" || comboBox1.Text == "班级")
            {
                if (comboBox4.Text == "包括")
                {
                    zj(comboBox4.Text, this.hsComboBox1.Text, "", dd);
                    return;
                }
                zj(comboBox4.Text, comboBox5.Text, "", dd);
                return;
            }
            if (zdlx[comboBox1.SelectedIndex] == "文本型")
            {
                zj(comboBox4.Text, comboBox5.Text, "", dd);

            }

        }
        /// <summary>
        /// Appends a row using the currently selected field and the comboBox8 joiner. The zdlx
        /// parameter hides the zdlx list field inside this method.
        /// </summary>
        private void zj(string cxfs, string z1, string z2, string zdlx)
        {
            grid1.Rows += 1;
            int r = grid1.Rows - 1;
            grid1.Cell(r, 1).Text = comboBox1.Text;
            grid1.Cell(r, 2).Text = zdlx;
            grid1.Cell(r, 3).Text = cxfs;
            grid1.Cell(r, 4).Text = z1;
            grid1.Cell(r, 5).Text = z2;
            grid1.Cell(r, 6).Text = comboBox8.Text;

        }
        /// <summary>
        /// Turns the grid rows into one SQL condition in grid order. Each row after the first
        /// included one is joined by its own 满足方式, and the first included row's joiner is ignored.
        /// </summary>
        string gettjsql()//得到查询条件sql
        {
            string sql = "";
            string csql = "";
            // Single quotes are removed from the value columns and written back into the grid, so
            // the saved conditions lose them as well.
            for (int i = 0; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 4).Text = grid1.Cell(i, 4).Text.Replace("'", "");
                grid1.Cell(i, 5).Text = grid1.Cell(i, 5).Text.Replace("'", "");
            }

            // The loop starts at row 0, so the header row goes through the same field-name check
            // as the data rows.
            for (int i = 0; i < grid1.Rows; i++)
            {
                if (!comboBox1.Items.Contains(grid1.Cell(i, 1).Text))
                {
                    continue;
                }
                if (grid1.Cell(i, 2).Text == "文本型" && grid1.Cell(i, 1).Text!="班级")
                {
                    if (grid1.Cell(i, 3).Text == "=")
                    {
                        csql = grid1.Cell(i, 1).Text + "='" + grid1.Cell(i, 4).Text + "'";
                    }
                    if (grid1.Cell(i, 3).Text == "包含")
                    {
                        csql = grid1.Cell(i, 1).Text + " like '%" + grid1.Cell(i, 4).Text + "%'";
                    }
                }
                if (grid1.Cell(i, 2).Text == "数值型")
                {
                    if (grid1.Cell(i, 3).Text == "=" || grid1.Cell(i, 3).Text == ">=" || grid1.Cell(i, 3).Text == "<=")
                    {
                        string mm = grid1.Cell(i, 3).Text;
                        // A value that does not parse as a number drops the whole row rather than
                        // producing broken SQL.
                        string v1 = sqlnum(grid1.Cell(i, 4).Text);
                        if (v1 == null) continue;
                        csql = grid1.Cell(i, 1).Text + mm + v1;
                    }
                    if (grid1.Cell(i, 3).Text == "介于两者之间")
                    {
                        string v1 = sqlnum(grid1.Cell(i, 4).Text);
                        string v2 = sqlnum(grid1.Cell(i, 5).Text);
                        if (v1 == null || v2 == null) continue;
                        csql = "(" + grid1.Cell(i, 1).Text + " BETWEEN " + v1 + " and " + v2 + ")";
                    }
                }
                if (grid1.Cell(i, 2).Text == "日期型")
                {
                    if (grid1.Cell(i, 3).Text == "=" || grid1.Cell(i, 3).Text == ">=" || grid1.Cell(i, 3).Text == "<=")
                    {
                        string mm = grid1.Cell(i, 3).Text;
                        csql = grid1.Cell(i, 1).Text + mm + "'" + grid1.Cell(i, 4).Text + "'";
                    }
                    if (grid1.Cell(i, 3).Text == "介于两者之间")
                    {
                        csql = "(" + grid1.Cell(i, 1).Text + " BETWEEN '" + grid1.Cell(i, 4).Text + "' and '" + grid1.Cell(i, 5).Text + "')";
                    }
                }
                if (grid1.Cell(i, 2).Text == "选择型" || grid1.Cell(i, 1).Text == "班级")
                {
                    if (grid1.Cell(i, 3).Text == "=")
                    {
                        csql = grid1.Cell(i, 1).Text + "='" + grid1.Cell(i, 4).Text + "'";
                    }
                    if (grid1.Cell(i, 3).Text == "包括")
                    {
                        // Example: "一班, 二班" becomes 班级 in('一班','二班'), with each item trimmed.
                        string[] sq = grid1.Cell(i, 4).Text.Split(',');
                        csql = "";
                        for (int j = 0; j < sq.Length; j++)
                        {
                            sq[j] = sq[j].Trim();
                            if (csql == "")
                            {
                                csql = "'" + sq[j] + "'";
                            }
                            else
                            {
                                csql = csql + ",'" + sq[j] + "'";
                            }
                        }
                        csql = grid1.Cell(i, 1).Text + " in(" + csql + ")";
                    }
                }



                // No parentheses are added between rows, so SQL's AND-before-OR rule applies. A,
                // B(或者), C(并且) gives "A or B and C", which is read as A or (B and C).
                if (sql == "")
                {
                    sql = csql;
                }
                else
                {
                    if (grid1.Cell(i, 6).Text == "条件并且")
                    {
                        sql = sql + " and " + csql;
                    }
                    else
                    {
                        sql = sql + " or " + csql;
                    }
                }
            }
            // Once there are two or more condition rows, the whole expression is wrapped so it
            // stays grouped next to other clauses. An empty grid yields an empty string.
            if (grid1.Rows > 2)
            {
                sql = "(" + sql + ")";
            }
            return sql;
        }

        /// <summary>
        /// Parses with the invariant culture, which allows a sign, a '.' decimal point and ','
        /// group separators. It returns the decimal's invariant form, so " 1,234.50" becomes
        /// "1234.50"; text that fails to parse gives null.
        /// </summary>
        private static string sqlnum(string s)
        {
            decimal d;
            if (decimal.TryParse(s.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
            {
                return d.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }

        /// <summary>
        /// gettjsql runs before savecxtj, so the quote stripping it does to the grid is what gets
        /// saved.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            string sql = gettjsql();
            CallerForm.zhcxcj = sql;
            savecxtj();
            this.Close();
        }

        /// <summary>
        /// FirstRow of 0 or less means the header or no row is selected, so nothing is removed.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstRow <= 0) return;
            grid1.RemoveItem(grid1.Selection.FirstRow);
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// comboBox8's choice is only read in zj when a row is added, so nothing needs to happen on
        /// change.
        /// </summary>
        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


    }
}
