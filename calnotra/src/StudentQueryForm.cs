/*
 * Builds a record filter for student records from two parts and hands it to the owning
 * StudentRecordForm. On load, bdzd fills the field list and the aligned zdlx type list, bdxq fills
 * the terms, and bdcx restores saved condition rows, dropping any whose field is no longer
 * offered. The user picks a field, which reshapes the value editors, and adds condition rows to
 * grid1. On 查询数据, getxqsql (term and 在籍 status) and gettjsql (grid rows) are joined with a 毕业 test
 * and written to ParentForm.CurrentQuerySql. The rows are then saved by savecxtj and the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FlexCell;
using System.ServiceModel;
using Bririnor.BLL;
using Bririnor.Common;
using Bririnor.DBUtility;
using System.Data.SqlClient;
using System.Globalization;
namespace calnotra
{
    public partial class StudentQueryForm : Form
    {
        /// <summary>
        /// Hides Form.ParentForm with the record form that receives the query. It must be assigned
        /// before 查询数据 is clicked, because toolStripButton3_Click writes CurrentQuerySql through
        /// it.
        /// </summary>
        public new StudentRecordForm ParentForm;
        /// <summary>
        /// Compared with the 毕业 column: toolStripButton3_Click appends " 毕业=" plus this number to
        /// every query, so 0 gives "... and 毕业=0".
        /// </summary>
        public int GraduationFlag = 0;
        public StudentQueryForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Field types kept index for index with comboBox1.Items, since bdzd fills both together.
        /// That is why zdlx[comboBox1.SelectedIndex] is the type of the chosen field.
        /// </summary>
        List<string> zdlx = new List<string>();
        /// <summary>
        /// Batch used by comboBox1_SelectedIndexChanged to list classes when 班级 is chosen. While it
        /// is empty, 班级 is handled by its field type instead. simpleButton4_Click sets it when a 届别
        /// "=" condition is added.
        /// </summary>
        public string GraduationBatch="";
        private void frmzhcx_Load(object sender, EventArgs e)
        {
            // Places the multi-select box exactly over comboBox5, so
            // comboBox4_SelectedIndexChanged can swap one for the other in the same spot.
            hsComboBox1.Left = comboBox5.Left;
            hsComboBox1.Width = comboBox5.Width;
            // Selecting index 0 raises comboBox7_SelectedIndexChanged, which hides the
            // before/after term checkboxes for 在校学生.
            comboBox7.SelectedIndex = 0;
            comboBox8.SelectedIndex = 0;
            // bdzd must run before bdcx, because bdcx discards saved rows whose field is not in
            // comboBox1.
            bdxq();
            bdzd();
            grid1.DisplayFocusRect = false;
            grid1.DefaultFont = new Font("Tahoma", 8);
            grid1.DrawMode = DrawModeEnum.flexDrawCustom;
            grid1.BorderStyle = BorderStyleEnum.FixedSingle;
            grid1.FixedRowColStyle = FixedRowColStyleEnum.flexStyleNone;
            // Row 0 is the header row and condition rows start at 1; column 0 shows the row
            // number.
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
            // Column 6 is a locked drop-down, so the join mode can only be switched between these
            // two values. gettjsql treats anything but 条件并且 as "or".
            grid1.Column(6).CellType = CellTypeEnum.flexComboList;
            FlexCell.ComboBox fcombo = grid1.ComboBox(6);
            fcombo.Locked = true;
            fcombo.Items.Add("条件并且");
            fcombo.Items.Add("条件或者");

            // Saved conditions are loaded last, once comboBox1 is filled.
            bdcx();
        }
        /// <summary>
        /// Restores the rows savecxtj stored under 类别 '学籍', one grid row per record starting at row
        /// 1. It then prunes rows for fields not currently offered.
        /// </summary>
        private void bdcx()
        {

            Bririnor.BLL.CombinedQueryTable bll = new Bririnor.BLL.CombinedQueryTable();
            DataSet ds = bll.GetList("类别='学籍'");
            DataTable dt = ds.Tables[0];
            // The count plus one keeps row 0 for the header. With no saved records the grid holds
            // only the header.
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
            // Walks from the last row upward so that RemoveItem does not shift rows not yet
            // checked. A row survives only if its field text equals some comboBox1 item exactly.
            for (int i = grid1.Rows - 1; i >= 1; i--)
            {
                bool il = false;
                for (int j = 0; j < comboBox1.Items.Count; j++)
                {
                    if (grid1.Cell(i, 1).Text == comboBox1.Items[j].ToString())
                    {
                        il = true;
                        break;
                    }
                }
                if (il == false)
                {
                    grid1.RemoveItem(i);
                }
            }
        }
        /// <summary>
        /// Fills comboBox6 with term names ordered by 建立时间 ascending. getxqsql relies on this
        /// order, treating lower indexes as earlier terms.
        /// </summary>
        private void bdxq()
        {
            Bririnor.BLL.Tbxq bll = new Bririnor.BLL.Tbxq();

            DataTable dt = bll.GetList(0, "", " 建立时间 asc");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                comboBox6.Items.Add(dt.Rows[i]["学期"].ToString());

            }
        }
        /// <summary>
        /// Reads column metadata for the 学籍 table and keeps only rows with 表名='学籍' and 使用='是'.
        /// Names go to comboBox1 and types to zdlx in 顺序 order, so both lists stay aligned.
        /// </summary>
        private void bdzd()
        {
            Bririnor.BLL.tbdata bll = new Bririnor.BLL.tbdata();
            bll.Lb = "学籍";
            bll.Tbname = "学籍";
            DataSet ds = bll.GetCol();
            DataTable dt = ds.Tables[0];
            DataView dv = new DataView(ds.Tables[0]);
            dv.RowFilter = "表名='学籍' and 使用='是'";
            dv.Sort = "顺序 asc";
            foreach (DataRowView drv in dv)
            {
                comboBox1.Items.Add(drv["名称"].ToString());
                zdlx.Add(drv["类型"].ToString());
            }
        }
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Deletes the first selected condition row. A FirstRow of 0 is the header and is ignored.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (grid1.Selection.FirstRow <= 0)
            {
                return;
            }
            grid1.RemoveItem(grid1.Selection.FirstRow);
        }
        /// <summary>
        /// Fills comboBox5 (single value) and a fresh CheckedListBox handed to hsComboBox1 (several
        /// values) with the names of batches whose 是否毕业 is empty or null. It also clears any
        /// previous multi-select text.
        /// </summary>
        private void addjb()
        {
            Bririnor.BLL.Tbjb bll = new Bririnor.BLL.Tbjb();
            string str = "";
            str = "是否毕业='' or (是否毕业 is null)";
            DataSet ds = bll.GetList(str);
            DataTable dt = ds.Tables[0];
            comboBox5.Items.Clear();
            CheckedListBox chklist = new CheckedListBox();
            hsComboBox1.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                comboBox5.Items.Add(dt.Rows[i]["名称"].ToString());
                chklist.Items.Add(dt.Rows[i]["名称"].ToString());
            }
            hsComboBox1.CtlType = HsComboBox.TypeC.CheckedListBox;
            hsComboBox1.SetDropDown(chklist);
            hsComboBox1.Text = "";
        }
        /// <summary>
        /// Sets up the editors for the 届别 field: batch lists from addjb, the operators "=" and
        /// "包括", range controls disabled and cleared, and a pick-only comboBox5.
        /// </summary>
        private void bdjb()
        {
            addjb();
            comboBox4.Items.Clear();
            comboBox4.Items.Add("=");
            comboBox4.Items.Add("包括");
            comboBox4.SelectedIndex = 0;
            radioButton1.Enabled = false;
            radioButton2.Checked = true;
            label1.Enabled = false;
            label3.Enabled = false;
            label4.Enabled = false;
            comboBox2.Text = "";
            comboBox3.Text = "";
            comboBox2.Enabled = false;
            comboBox3.Enabled = false;
            hsComboBox1.Visible = false;
            comboBox5.Visible = true;
            comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
          
        }
        /// <summary>
        /// Reshapes the value editors for the chosen field. 班级 with a known GraduationBatch lists
        /// that batch's classes for the current term. Otherwise the zdlx type chooses the
        /// operators: text gets "=" and "包含" with free entry, numbers and dates get "=", "&gt;=",
        /// "&lt;=" plus the range inputs, and choice fields get dictionary values with "=" and
        /// "包括".
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBox1.Text == "班级"&&GraduationBatch!="")
            {
                
                comboBox5.Items.Clear();
                DataTable dt = ClassTreeBuilder.GetClassTable(GraduationBatch,ClassTreeBuilder.GetCurrentTerm(),false);
                CheckedListBox chklist = new CheckedListBox();
                hsComboBox1.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    comboBox5.Items.Add(dt.Rows[i]["班级名称"]);
                    chklist.Items.Add(dt.Rows[i]["班级名称"]);
                }
                hsComboBox1.CtlType = HsComboBox.TypeC.CheckedListBox;
                hsComboBox1.SetDropDown(chklist);
                hsComboBox1.Text = "";
                comboBox4.Items.Clear();
                comboBox4.Items.Add("=");
                comboBox4.Items.Add("包括");
                comboBox4.SelectedIndex = 0;
                radioButton1.Enabled = false;
                radioButton2.Checked = true;
                label1.Enabled = false;
                label3.Enabled = false;
                label4.Enabled = false;
                comboBox2.Text = "";
                comboBox3.Text = "";
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                comboBox5.Visible = true;
                comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
               
            }
            else if (zdlx[comboBox1.SelectedIndex] == "文本型")
            {
                // 届别 is stored as text but is offered as a pick list of batches through bdjb.
                if (comboBox1.Text == "届别")
                {
                    bdjb();
                }
                else
                {
                    comboBox4.Items.Clear();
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
                    comboBox5.Visible = true;
                    // The Simple style lets the user type any text rather than pick from a list.
                    comboBox5.DropDownStyle = ComboBoxStyle.Simple;
                    comboBox5.Text = "";
                }
            }
            else if (zdlx[comboBox1.SelectedIndex] == "数值型" || zdlx[comboBox1.SelectedIndex] == "日期型")
            {
                comboBox4.Items.Clear();
                comboBox4.Items.Add("=");
                comboBox4.Items.Add(">=");
                comboBox4.Items.Add("<=");
                comboBox4.SelectedIndex = 0;
                comboBox5.Text = "";

                // Only numeric and date fields enable the between-two-values option and its two
                // inputs.
                radioButton1.Enabled = true;
                radioButton2.Checked = true;
                label3.Enabled = true;
                label4.Enabled = true;
                comboBox2.Text = "";
                comboBox3.Text = "";
                comboBox2.Enabled = true;
                comboBox3.Enabled = true;
                hsComboBox1.Visible = false;
                comboBox5.Visible = true;
                comboBox5.DropDownStyle = ComboBoxStyle.Simple;
                comboBox5.Text = "";
                hsComboBox1.Text = "";
            }
            else if (zdlx[comboBox1.SelectedIndex] == "选择型")
            {
                // Choice values come from the 学籍 dictionary entries for this field. Each value
                // goes into both the single list and the multi-select list.
                string[] xzzd = CommonUtil.GetDictValues("学籍", comboBox1.Text);
                comboBox5.Items.Clear();
                CheckedListBox chklist = new CheckedListBox();
                hsComboBox1.Items.Clear();
                for (int i = 0; i < xzzd.Length; i++)
                {
                    comboBox5.Items.Add(xzzd[i]);
                    chklist.Items.Add(xzzd[i]);
                }
                hsComboBox1.CtlType = HsComboBox.TypeC.CheckedListBox;
                hsComboBox1.SetDropDown(chklist);
                hsComboBox1.Text = "";
                comboBox4.Items.Clear();
                comboBox4.Items.Add("=");
                comboBox4.Items.Add("包括");
                comboBox4.SelectedIndex = 0;
                radioButton1.Enabled = false;
                radioButton2.Checked = true;
                label1.Enabled = false;
                label3.Enabled = false;
                label4.Enabled = false;
                comboBox2.Text = "";
                comboBox3.Text = "";
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                hsComboBox1.Visible = false;
                comboBox5.Visible = true;
                comboBox5.DropDownStyle =ComboBoxStyle.DropDownList;
            }
            comboBox4.SelectedIndex = 0;
        }
        /// <summary>
        /// "包括" takes several values, so the multi-select hsComboBox1 replaces comboBox5 in the
        /// same spot; every other operator uses the single value box. Any operator change also
        /// selects the single-value mode radio.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioButton2.Checked = true;
            if (comboBox4.Text == "包括")
            {
                comboBox5.Visible = false;
                hsComboBox1.Visible = true;
            }
            else
            {
                comboBox5.Visible = true;
                hsComboBox1.Visible = false;
            }
        }
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a term switches to the specific-term mode.
            radioButton4.Checked = true;
        }

        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For 在校学生 and 在籍生, getxqsql never reads the before/after checkboxes, so they are
            // hidden; for the other four types they are shown. Both are unchecked in every case,
            // so no earlier choice carries over.
            if (comboBox7.Text == "在校学生" ||comboBox7.Text== "在籍生")
            {
                checkBox1.Checked = false;
                checkBox1.Visible = false;
                checkBox2.Checked = false;
                checkBox2.Visible = false;
            }
            else
            {
                checkBox1.Visible = true;
                checkBox1.Checked = false;
                checkBox2.Visible = true;
                checkBox2.Checked = false;
            }
        }
        /// <summary>
        /// Returns the term and status part of the filter, or "" when comboBox7 holds none of the
        /// six listed types. With no term chosen, only 在籍 codes are tested. Otherwise three quoted
        /// term lists are built from comboBox6's order.
        /// </summary>
        private string getxqsql()
        {
            string sqlall = "";
            string xqdm = "";
            string xqs = "";
            string addk = "";
            string outk = "";
            string wsd = "";
            if (radioButton4.Checked == true)
            {
                
                 xqdm="'"+comboBox6.Text+"'";
                // xqs holds every term from the first through the chosen one. With items A, B, C,
                // D and B chosen, xqs = 'A','B'.
                for (int i = 0; i <=comboBox6.SelectedIndex; i++)
                {
                    if (xqs == "")
                    {
                        xqs = "'"+comboBox6.Items[i].ToString()+"'";
                    }
                    else
                    {
                        xqs =xqs+",'"+ comboBox6.Items[i].ToString()+"'";
                    }
                }
                 // addk holds the chosen term and every term after it; with B chosen it is
                 // 'B','C','D'.
                 for (int i = comboBox6.SelectedIndex; i < comboBox6.Items.Count; i++)
                {
                    if (addk == "")
                    {
                        addk = "'"+comboBox6.Items[i].ToString()+"'";
                    }
                    else
                    {
                        addk = addk + ",'"+comboBox6.Items[i].ToString()+"'";
                    }
                }
                // wsd holds only the terms after the chosen one; with B chosen it is 'C','D'. It
                // stays empty when the last term is chosen.
                for(int i=comboBox6.SelectedIndex+1; i < comboBox6.Items.Count; i++)
                {
                    if (wsd == "")
                    {
                        wsd = "'" + comboBox6.Items[i].ToString() + "'";
                    }
                    else
                    {
                        wsd = wsd + ",'" + comboBox6.Items[i].ToString() + "'";
                    }
                }
            }
            if (comboBox7.Text == "在校学生" )
            {
                if (xqdm == "")
                {
                    sqlall = " 在籍<=2";
                }
                else
                {
                    // Leaves out the 在籍=3 part when wsd is empty, which would otherwise give an
                    // empty in(). With B chosen out of A to D, the result is " 在籍=0 or (学期
                    // in('C','D') and 在籍=3) or (学期 in('A','B') and (在籍=1 or 在籍=2))".
                    sqlall = " 在籍=0" + (wsd == "" ? "" : " or (学期 in(" + wsd + ") and 在籍=3)") + " or (学期 in("+xqs+") and (在籍=1 or 在籍=2))";
                }
            }
            if (comboBox7.Text == "在籍生" )
            {
                if (xqdm == "")
                {
                    sqlall = " 在籍>=0";
                }
                else
                {
                    sqlall = " 在籍=0" + (wsd == "" ? "" : " or (学期 in(" + wsd + ") and 在籍=3)") + " or (学期 in("+xqs+") and 在籍>=1)";
                }
            }
                // 复学学生 tests 在籍=2 and 其他学校转入 tests 在籍=1. With a term chosen, checkBox1 widens the
                // test to that term and all before it, and checkBox2 to that term and all after
                // it. Otherwise only the chosen term matches.
                if (comboBox7.Text == "复学学生" || comboBox7.Text=="其他学校转入")
            {
                string lb = "1";
		        if(comboBox7.Text=="复学学生")
		        {
                    lb = "2";
                }
		        else
                {
                    lb = "1";
                }
		
                if(xqdm=="")
                {
                    sqlall = " 在籍=" + lb;
                }
                else
                {
                    if (checkBox1.Checked == true)
                    {
                        sqlall =  " 在籍=" + lb + "  and 学期 in(" + xqs + ")";
                    }
                    else if (checkBox2.Checked == true)
                    {
                        sqlall =  " 在籍=" + lb + "  and 学期 in(" + addk + ")";
                    }
                    else
                    {
                        sqlall = " 在籍=" + lb + "  and 学期=" +xqdm;
                    }
                }
            }

            // Matches 在籍 codes 1 and 2, narrowed by term the same way as above.
            if(comboBox7.Text=="变动入学生")
            {
                if(xqdm=="")
                {
                    sqlall = " 在籍=2 or 在籍=1";
                }
                else
                {
                    if (checkBox1.Checked == true)
                    {
                        sqlall = " (在籍=1 or 在籍=2) and 学期 in(" + xqs + ")";
                    }
                    else if (checkBox2.Checked == true)
                    {
                        sqlall = " (在籍=1 or 在籍=2) and 学期 in(" + addk + ")";
                    }
                   
                    else
                    {
                        sqlall = " (在籍=1 or 在籍=2)  and 学期=" + xqdm;
                    }
                }
            }

            // Matches 在籍=3, narrowed by term the same way as above.
            if( comboBox7.Text=="变动出学生")
            {
                if(xqdm=="")
                {
                    sqlall = " 在籍=3";
                }
                else 
                {
                    if (checkBox1.Checked == true)
                    {
                        sqlall = " 在籍=3 and 学期 in(" + xqs + ")";
                    }
                    else if (checkBox2.Checked == true)
                    {
                        sqlall = " 在籍=3 and 学期 in(" + addk + ")";
                    }
                    else
                    {
                        sqlall = " 在籍=3  and 学期=" + xqdm;
                    }
                }

            }

           
            return sqlall;
        }
        /// <summary>
        /// Builds the final filter and hands it to ParentForm. The status part is wrapped in
        /// parentheses so its "or" terms do not bind with the "and" that follows. A null from
        /// gettjsql means a row failed validation, and the form stays open. For example, no term,
        /// 在校学生, no rows and GraduationFlag 0 give "( 在籍&lt;=2) and 毕业=0".
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Specific-term mode needs a term picked, because getxqsql builds its lists from
            // comboBox6.SelectedIndex.
            if (radioButton4.Checked == true&&comboBox6.Text =="")
            {
                CommonUtil.msginfo("请选择学期!");
                return;
            }
            string xqsql = getxqsql();
            if (xqsql != "")
            {
                xqsql = "(" + xqsql + ")";
            }
            string gensql = gettjsql();
            if (gensql == null)
            {
                return;
            }
            if (xqsql == "")
            {
                xqsql = gensql;
            }
            else if (gensql != "")
            {
                xqsql =xqsql + " and " + gensql;
            }
            if (xqsql == "")
            {
                xqsql = " 毕业=" + GraduationFlag;
            }
            else
            {
                xqsql =xqsql + " and 毕业=" + GraduationFlag;
            }
            ParentForm.CurrentQuerySql = xqsql;
            // Conditions are saved only after a successful build, so reopening the form restores
            // the last query's rows.
            savecxtj();
            this.Close();
        }
        /// <summary>
        /// Appends a condition row from cxfs (operator), z1 and z2 (values) and zdlx (type). The
        /// field comes from comboBox1 and the join mode from comboBox8. The zdlx parameter shadows
        /// the list field of the same name.
        /// </summary>
        private void zj(string cxfs,string  z1,string  z2,string  zdlx)
        {

            grid1.Rows = grid1.Rows + 1;
            int rw = grid1.Rows - 1;
            grid1.Cell(rw, 1).Text = comboBox1.Text;
            grid1.Cell(rw, 2).Text = zdlx;
            grid1.Cell(rw, 3).Text = cxfs;
            grid1.Cell(rw, 4).Text = z1;
            grid1.Cell(rw, 5).Text = z2;
            grid1.Cell(rw, 6).Text = comboBox8.Text;

        }
        /// <summary>
        /// Validates the current editor values for the field's type and appends one row through zj.
        /// Any failed check shows a message and adds nothing.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (comboBox1.Text == "")
            {
                CommonUtil.msginfo("请选择查询字段!");
                return;
            }
            // An "=" condition on 届别 with a value records that batch, so a later 班级 choice lists
            // its classes.
            if(comboBox1.Text =="届别")
            {
                if (comboBox4.Text == "=" && comboBox5.Text!="")
                {
                    GraduationBatch = comboBox5.Text;
                }
            }
            string zdlx =this.zdlx[comboBox1.SelectedIndex];
            if (this.zdlx[comboBox1.SelectedIndex] == "日期型")
            {
                // The two mode radios share groupControl1, so only one of the two blocks below
                // runs.
                if (radioButton2.Checked == true)
                {
                    
                    if (comboBox5.Text == "")
                    {
                        CommonUtil.msginfo("请输入日期型数据");
                        return;
                    }
                    if (CommonUtil.Isdate(comboBox5.Text) == false)
                    {
                        CommonUtil.msginfo("数据不是日期型格式,请输入日期型数据(年-月-日)");
                        return;
                    }
                   
                    zj(comboBox4.Text,comboBox5.Text,"",zdlx);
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
                        CommonUtil.msginfo("数据不是日期型格式,请输入日期型数据(年-月-日)");
                        return;
                    }
                   
                    zj("介于两者之间",comboBox2.Text, comboBox3.Text , zdlx);
                }
            }
            else if (this.zdlx[comboBox1.SelectedIndex] == "数值型")
            {
                if (radioButton2.Checked == true)
                {
                    
                    if (comboBox5.Text == "")
                    {
                        CommonUtil.msginfo("请输入数值型数据");
                        return;
                    }
                    if (CommonUtil.IsNumber(comboBox5.Text) == false)
                    {
                        CommonUtil.msginfo("数据不是数值型格式,请输入数值型数据");
                        return;
                    }
                    
                    zj(comboBox4.Text,comboBox5.Text,"",zdlx);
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
                        CommonUtil.msginfo("数据不是数值型,请输入数值型数据");
                        return;
                    }
                   
                   zj("介于两者之间",comboBox2.Text, comboBox3.Text ,zdlx);
                }
            }
            else if (this.zdlx[comboBox1.SelectedIndex] == "选择型" || comboBox1.Text == "届别"  || comboBox1.Text=="班级")
            {
                
		        // With 包括 the value is hsComboBox1's text, which gettjsql splits on commas into a
		        // list.
		        if(comboBox4.Text== "包括")
			        zj(comboBox4.Text, hsComboBox1.Text, "",zdlx);
		        else
			        zj(comboBox4.Text, comboBox5.Text, "" ,zdlx);
            }
            else if (this.zdlx[comboBox1.SelectedIndex] == "文本型")
            {
                zj(comboBox4.Text, comboBox5.Text,"",zdlx);
             

              }
        }
        /// <summary>
        /// Turns the grid rows into a condition string, or shows a message and returns null when a
        /// numeric value does not parse. The first row's join mode is ignored. Each later row is
        /// joined with "and" when its column 6 is 条件并且 and with "or" otherwise.
        /// </summary>
        private string gettjsql()
        {
            string sql = "";
            string ge = "";
            // Single quotes are stripped from both value columns in the grid itself before any
            // value is wrapped in quotes. The stripped text is also what savecxtj stores.
            for (int i = 0; i < grid1.Rows; i++)
            {
                grid1.Cell(i, 4).Text = grid1.Cell(i, 4).Text.Replace("'", "");
                grid1.Cell(i, 5).Text = grid1.Cell(i, 5).Text.Replace("'", "");
            }
            // Row 0 is the header: its type text matches no branch and ge is still "", so it
            // leaves sql empty.
            for (int i = 0; i < grid1.Rows; i++)
            {
                // 届别 is skipped here because the choice branch below handles it.
                if (grid1.Cell(i, 2).Text == "文本型" && grid1.Cell(i, 1).Text != "届别")
                {
                    if (grid1.Cell(i, 3).Text == "=")
                        ge = grid1.Cell(i, 1).Text + "='" + grid1.Cell(i, 4).Text + "'";
                    if (grid1.Cell(i, 3).Text == "包含")
                        ge = grid1.Cell(i, 1).Text + " like '%" + grid1.Cell(i, 4).Text + "%'";
                }
                if (grid1.Cell(i, 2).Text == "数值型")
                {
                    if (grid1.Cell(i, 3).Text == "=" || grid1.Cell(i, 3).Text == ">=" || grid1.Cell(i, 3).Text == "<=")
                    {
                        string ss = grid1.Cell(i, 3).Text;
                        string n1;
                        // The number is parsed and written back in invariant form, so "1e2"
                        // becomes 100. A value edited in the grid that does not parse stops the
                        // whole build.
                        if (!TryFormatNumber(grid1.Cell(i, 4).Text, out n1))
                        {
                            CommonUtil.msginfo("数据不是数值型格式,请输入数值型数据");
                            return null;
                        }
                        ge = grid1.Cell(i, 1).Text + ss + n1 + "";
                    }

                    if (grid1.Cell(i, 3).Text == "介于两者之间")
                    {
                        string n1;
                        string n2;
                        if (!TryFormatNumber(grid1.Cell(i, 4).Text, out n1) || !TryFormatNumber(grid1.Cell(i, 5).Text, out n2))
                        {
                            CommonUtil.msginfo("数据不是数值型格式,请输入数值型数据");
                            return null;
                        }
                        ge = "(" + grid1.Cell(i, 1).Text + " BETWEEN " + n1 + " and " + n2 + ")";
                        
                    }
                }
                if (grid1.Cell(i, 2).Text == "日期型")
                {
                    if (grid1.Cell(i, 3).Text == "=" || grid1.Cell(i, 3).Text == ">=" || grid1.Cell(i, 3).Text == "<=")
                    {
                        string ss = grid1.Cell(i, 3).Text;
                        // Date values are quoted as they stand; only the quote stripping above
                        // applies to them.
                        ge = grid1.Cell(i, 1).Text + ss + "'" + grid1.Cell(i, 4).Text + "'";
                    }
                    if (grid1.Cell(i, 3).Text == "介于两者之间")
                    {
                        ge = "(" + grid1.Cell(i, 1).Text + " BETWEEN '" + grid1.Cell(i, 4).Text + "' and '" + grid1.Cell(i, 5).Text + "')";
                        
                    }
                }
                if (grid1.Cell(i, 2).Text == "选择型" || grid1.Cell(i, 1).Text == "届别" || grid1.Cell(i, 1).Text == "班级")
                {
                    if (grid1.Cell(i, 3).Text == "=")
                        ge = grid1.Cell(i, 1).Text + "='" + grid1.Cell(i, 4).Text + "'";
                    if (grid1.Cell(i, 3).Text == "包括")
                    {
                        // Each part is trimmed and quoted, so "A, B" becomes "in('A','B')".
                        string[] ssr = grid1.Cell(i, 4).Text.Split(new char[] { ',' });
                        string ssbz = "";
                        for (int j = 0; j < ssr.Length; j++)
                        {
                            ssr[j]= ssr[j].Trim();
                            if (ssbz == "")
                            {
                                ssbz = "'" + ssr[j] + "'";
                            }
                            else
                                ssbz = ssbz + ",'" + ssr[j] + "'";
                        }
                        ge = grid1.Cell(i, 1).Text + " in(" + ssbz + ")";
                         
                    }
                }

                if (sql == "")
                    sql = ge;
                else if (grid1.Cell(i, 6).Text == "条件并且")
                    sql = sql + " and " + ge;
                else
                    sql = sql + " or " + ge;
            }
            // Rows counts the header, so a value above 2 means at least two conditions are wrapped
            // together.
            if (grid1.Rows > 2)
                sql = "(" + sql + ")";

            return sql;
        }
        /// <summary>
        /// Parses with the invariant culture and the Float style: sign, decimal point and exponent
        /// are allowed, thousands separators are not, so "1,5" fails. On success, value gets the
        /// decimal's invariant text; on failure, null.
        /// </summary>
        private static bool TryFormatNumber(string text, out string value)
        {
            decimal d;
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                value = d.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            value = null;
            return false;
        }
        /// <summary>
        /// Typing in either range bound selects the between mode.
        /// </summary>
        private void comboBox2_TextChanged(object sender, EventArgs e)
        {
            radioButton1.Checked = true;
        }

        private void comboBox3_TextChanged(object sender, EventArgs e)
        {
            radioButton1.Checked = true;
        }

        private void checkedComboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            radioButton2.Checked = true;
        }

        /// <summary>
        /// Picking a listed value selects the single-value mode.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioButton2.Checked = true;
        }

        /// <summary>
        /// Leaving specific-term mode disables and clears both checkboxes; getxqsql reads them only
        /// when a term is chosen.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            checkBox1.Enabled = false;
            checkBox1.Checked = false;
            checkBox2.Enabled = false;
            checkBox2.Checked = false;
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            checkBox1.Enabled = true;
            checkBox2.Enabled = true;
        }

        /// <summary>
        /// Keeps checkBox1 and checkBox2 exclusive. getxqsql would take checkBox1 first if both
        /// were set.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                checkBox2.Checked = false;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == true)
            {
                checkBox1.Checked = false;
            }
        }

        /// <summary>
        /// Only columns 4 to 6 (the two values and the join mode) can be edited; field, type and
        /// operator stay as added. Values edited here skip simpleButton4's checks, so gettjsql
        /// parses numbers again.
        /// </summary>
        private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            if (e.Col > 3)
            {
                grid1.Locked = false;
            }
            else
            {
                grid1.Locked = true;
            }
        }
        /// <summary>
        /// Replaces every saved 学籍 condition with the current grid rows from row 1 on. One bll
        /// object is reused, with its properties overwritten for each row. bdcx reads these rows
        /// back on the next load.
        /// </summary>
        private void savecxtj()
        {
            Bririnor.BLL.CombinedQueryTable bll = new Bririnor.BLL.CombinedQueryTable();
            bll.Delete("学籍");
            for (int i = 1; i < grid1.Rows; i++)
            {
                bll.类别 = "学籍";
                bll.字段 = grid1.Cell(i, 1).Text;
                bll.字段类型 = grid1.Cell(i, 2).Text;
                bll.查询方式 = grid1.Cell(i, 3).Text;
                bll.查询值一 = grid1.Cell(i, 4).Text;
                bll.查询值二 = grid1.Cell(i, 5).Text;
                bll.满足方式 = grid1.Cell(i, 6).Text;
                bll.Add();
            }
        }
    }
}
