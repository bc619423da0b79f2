/*
 * Shows, adds and edits one student's record card. On load it adds report buttons, reads the field
 * definitions into FieldView, adds one toolbar button per secondary table and builds a label and
 * ComboBox for each card field in panel3, tagging every ComboBox with its field name. With
 * StudentNo empty the form starts in add mode; otherwise binddata fills the boxes and the photo,
 * then bindfjbdata fills grid1 for the selected secondary table. Saving passes the gates in
 * toolStripButton6_Click and then Checksave, which validates every tagged box before writing.
 * Several methods overwrite FieldView's shared RowFilter and Sort, so each one sets its own filter
 * before it iterates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FlexCell;
using System.IO;
using System.Drawing.Imaging;
using Bririnor.BLL;
using Bririnor.DBUtility;

namespace calnotra
{
    using ComboBox = System.Windows.Forms.ComboBox;
    public partial class StudentCardForm : Form
    {

        //Mode=1为学籍卡片维护，Mode=2为学籍变更维护
        public int Mode = 0;
        //类别
        public string Category = "";
        //附加表
        public string SubTableList = "";
        //附加表名
        public string SubTableName = "";
        //主表名
        public string tbname = "";
        //窗口表格显示的字段
        public DataView FieldView;

        //生成组件时用
        public int row = 0;

        /// <summary>
        /// Read only by toolStripButton6_Click. Only the value "管理任教年级班级+任班主任班级" turns on the check
        /// that lets the user save only records of a class they head.
        /// </summary>
        public string UserManageScope = "";

        /// <summary>
        /// The caller sets this and GraduationYear as the class context for a new record, and zjcsh
        /// copies them into the locked "班级" and "届别" boxes. binddata overwrites both from the
        /// loaded row, and the head-teacher check in toolStripButton6_Click compares against both.
        /// </summary>
        public string ClassName = "";
        /// <summary>
        /// xspd does nothing while this is empty.
        /// </summary>
        public string GraduationYear = "";
        /// <summary>
        /// Read only by zjcsh, which writes it into the "年级" box and locks that box.
        /// </summary>
        public string GradeName="";


        //zdlb 1为文本框 2为下拉列表
        public string FieldKind = "";

        //当前主表的学籍号
        public string StudentNo = "";

        /// <summary>
        /// binddata fills this from the "姓名" column. It appears in the window title, the grid print
        /// title and the secondary-record dialog.
        /// </summary>
        public string StudentName = "";

        /// <summary>
        /// Set to true when a photo is picked or cleared. In edit mode Checksave writes or deletes
        /// the stored photo only while this is true, and binddata, csh and zjcsh reset it to false.
        /// </summary>
        public bool PhotoChanged = false;

        /// <summary>
        /// Holds the path of the picked photo file, not its bytes. An empty value with PhotoChanged
        /// true tells Checksave in edit mode to delete the stored photo.
        /// </summary>
        public string zpfile = "";
        /// <summary>
        /// Holds the photo size limit in KB as text. drzp rejects files larger than this times 1024
        /// bytes, so "10" allows at most 10240 bytes. simpleButton2_Click reloads the limit from
        /// the parameter table, but the context-menu path uses whatever value is current.
        /// </summary>
        public string zpsize = "10";

        /// <summary>
        /// When true, the load handler shows the save button, unless Mode is 1. It also stops the
        /// splitter from writing panel3's height to the ini file.
        /// </summary>
        public bool editbool = false;
        public bool editbh = false;
        //保存各组件的值
        private Hashtable htdata = new Hashtable();

        /// <summary>
        /// zbb1 to zbb4 are the reports whose recordsets the ProcessBegin methods below pad with
        /// blank rows.
        /// </summary>
        private grproLib.GridppReport report;
        private grproLib.GridppReport zbb1;
        private grproLib.GridppReport zbb2;
        private grproLib.GridppReport zbb3;
        private grproLib.GridppReport zbb4;
        private grproLib.GridppReport zbb5;
        private grproLib.GridppReport zbb6;


        /// <summary>
        /// Only the designer controls exist after this. Field boxes, toolbar buttons and data are
        /// built in frmlrxjkp_Load, so Category, Mode, StudentNo and the class context must be set
        /// before the form is shown.
        /// </summary>
        public StudentCardForm()
        {
            InitializeComponent();
        }

        //转义SQL字符串中的单引号
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal: O'Neil
            // becomes O''Neil. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /***********************************************************************  
　　      * 计算字符串Text的长度，如果包含有汉字，则算两个字符  
　　     * 参数：需要计算长度的字符串  
　　    * 返回：字符串长度  
     * ***********************************************************************/
        public int Text_Length(String Text)
        {
            // Counts each character as 2 when Encoding.Default encodes it to more than one byte,
            // and as 1 otherwise. On a double-byte code page, "ab" followed by one Chinese
            // character gives 1 + 1 + 2 = 4. Checksave compares this count with the field's "长度"
            // value.
            int L = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                byte[] byte_len = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (byte_len.Length > 1)
                {
                    L += 2;     //输入的是汉字，按两个字符计算  
                }
                else
                {
                    L++;
                }
            }

            return L;

        }

        //学校高级模式
        private void xspd()
        {
            // Acts only when GraduationYear is set and both boolxslj(GraduationYear) and
            // boolxgxs() return true. It then walks whatever rows FieldView's current filter
            // leaves and enables each box whose tag matches a row name.
            if (GraduationYear != "")
            {
                Bririnor.BLL.ParameterTable bll = new Bririnor.BLL.ParameterTable();
                Bririnor.BLL.Tbjb bll1 = new Bririnor.BLL.Tbjb();
                //如是直接举办,则学校和届别信息只能学校人员进行处理
                if (bll1.boolxslj(GraduationYear) && bll.boolxgxs())
                {
                    foreach (DataRowView dr in FieldView)
                    {
                        foreach (Control c in panel3.Controls)
                        {
                            if (c is ComboBox)
                            {
                                ComboBox cmb = (ComboBox)c;
                                if (cmb.Tag.ToString() == dr["名称"].ToString())
                                {
                                    cmb.Enabled = true;
                                }
                                // This test runs after the enable step on the same box. Boxes
                                // tagged "学籍号", "学校", "届别", "年级" or "班级" therefore end disabled
                                // even when their name is in FieldView.
                                if (cmb.Tag.ToString() == "学籍号" || cmb.Tag.ToString() == "学校" || cmb.Tag.ToString() == "届别"
                                    || cmb.Tag.ToString() == "年级" || cmb.Tag.ToString() == "班级"
                                    )
                                {
                                    cmb.Enabled = false;
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// The order of calls matters. GetCol must run before addfjb and addzd because both read
        /// FieldView, and addzd reads panel3's size to place the boxes. size() runs again after
        /// addbb has added report buttons, so the panel sizes are recomputed once the toolbar has
        /// changed.
        /// </summary>
        private void frmlrxjkp_Load(object sender, EventArgs e)
        {
            // editbool shows the save button, and Mode 1 hides it again together with
            // toolStripButton9. The add-mode branch below shows the save button in either case.
            if (editbool)
            {
                this.toolStripButton6.Visible = true;
            }
            if (Mode == 1)
            {
                toolStripButton9.Visible = false;
                toolStripButton6.Visible = false;
            }
            size();
            addbb(toolStrip2);
            size();
            GetCol();
            addfjb();
            addzd();
            // An empty StudentNo means add mode. zjcsh clears and presets the boxes, and the save
            // button is renamed "增加保存", the text toolStripButton6_Click checks to choose add over
            // edit. The navigation and change buttons are hidden because there is no current
            // record.
            if (StudentNo == "")
            {
                zjcsh();
                this.toolStripButton6.Visible = true;
                this.toolStripButton6.Text = "增加保存";
                this.toolStripButton9.Visible = false;
                this.toolStripButton8.Visible = false;
                this.toolStripButton5.Visible = false;
                this.toolStripSeparator3.Visible = false;
                return;
            }

            // Edit mode hides the new-record button and loads the given student.
            toolStripButton7.Visible = false;
            binddata(StudentNo);
        }

        /// <summary>
        /// panel6, which holds the photo and its button, is pinned to the right edge of panel2.
        /// panel3 gets two thirds of panel2's height and its width minus 200, and panel4 gets a
        /// third minus 5. For a 1200x900 panel2, panel3 is 1000x600 and panel4 is 295 high.
        /// </summary>
        private void size()
        {
            panel6.Left = this.panel2.Width - panel6.Width;
            panel6.Top = LayoutSettings.TopMargin;

            panel3.Left = 0;
            panel3.Top = 0;
            panel3.Height = panel2.Height*2 / 3;
            panel3.Width = panel2.Width - 200;

            panel4.Height = panel2.Height / 3-5;

            // kpfjbheight is the height splitter2_SplitterMoved writes. A non-numeric value would
            // make Convert.ToInt32 throw.
            string strvalue = ConfigINI.ReadINIFile("parameter", "kpfjbheight");

            // A positive value stored in the ini overrides the two-thirds default height of the
            // field panel; an empty value keeps the default.
            if (strvalue != "" && Convert.ToInt32(strvalue) > 0)
                panel3.Height = Convert.ToInt32(strvalue);
            
        }

        /// <summary>
        /// Loads the report definitions for the "学籍" table that have a file and are flagged for the
        /// card window. For each row it appends an image-above-text button to the given toolbar,
        /// and an empty result adds none.
        /// </summary>
        private void addbb(ToolStrip ts)
        {

            Bririnor.BLL.Tbbb bb = new Bririnor.BLL.Tbbb();
            DataSet ds = bb.GetList(" 表名='学籍' and 文件 is not null  and 学籍卡片窗口显示='是'  and 报表类别='学籍'");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                ToolStripItem[] TSCall = new ToolStripItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TSCall[i] = new ToolStripButton();
                    TSCall[i].Name = dt.Rows[i]["报表名称"].ToString();
                    TSCall[i].Text = TSCall[i].Name;
                    // Packs the report id and category as "id|category", so id 12 in category 学籍
                    // gives "12|学籍". TSbb_Click splits the tag on '|' to get both parts back.
                    TSCall[i].Tag = dt.Rows[i]["id"].ToString() + "|" + dt.Rows[i]["报表类别"].ToString();
                    TSCall[i].Size = new System.Drawing.Size(33, 32);
                    TSCall[i].Click += new System.EventHandler(this.TSbb_Click);
                    TSCall[i].DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    TSCall[i].Image = global::calnotra.Properties.Resources.Icon0535;
                    TSCall[i].TextImageRelation = TextImageRelation.ImageAboveText;
                }
                ts.Items.AddRange(TSCall);
            }

        }

        /// <summary>
        /// Needs a loaded student. It passes the report id and category from the button's tag, with
        /// a query for this student's tbxj row, to printzdybb.print.
        /// </summary>
        private void TSbb_Click(object sender, EventArgs e)
        {
            if (StudentNo == "")
            {
                CommonUtil.msginfo("请选择人员后再打印档案卡!", "提示");
                return;
            }

            ToolStripButton TSbb = (ToolStripButton)sender;

            // StudentNo is escaped because it sits inside a quoted SQL literal.
            string SQLstr = "select * from tbxj where 学籍号='" + EscapeSql(StudentNo) + "'"; 
            string[] bid = TSbb.Tag.ToString().Split('|');
            printzdybb p = new printzdybb();
            p.StudentIdField = "学籍号";
            p.bbid = bid[0];
            p.ReportCategory = bid[1];
            p.QuerySQL = SQLstr;
            p.print(false, false);


        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void frmlrxjkp_Resize(object sender, EventArgs e)
        {
            // addzd runs only at load, so a resize moves and resizes the panels but leaves the
            // field boxes inside panel3 where they were placed.
            size();
        }

        //生成组件的矩阵
        #region
        private void addfjb()
        {
            // Loads the secondary tables of Category, skipping the one named "学籍", and adds one
            // button per table to toolStrip1. With no rows nothing is added, SubTableName stays
            // empty, and bindfjbdata then only clears grid1.
            Bririnor.BLL.tbfjb bll = new Bririnor.BLL.tbfjb();
            DataSet ds = bll.GetList(" 类别='" + EscapeSql(Category) + "' and 名称<>'学籍'");
            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                ToolStripItem[] TSCall = new ToolStripItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TSCall[i] = new ToolStripButton();
                    TSCall[i].Name = dt.Rows[i]["名称"].ToString();
                    TSCall[i].Text = TSCall[i].Name;
                    TSCall[i].Size = new System.Drawing.Size(33, 32);
                    TSCall[i].Click += new System.EventHandler(this.TSButton_Click);

                    // Builds the list with a leading comma that is then stripped: tables A and B
                    // give ",'A','B'" and then "'A','B'".
                    SubTableList = SubTableList + ",'" + TSCall[i].Name + "'";

                }
                if (SubTableList.Length > 0)
                {
                    SubTableList = SubTableList.Remove(0, 1);
                }
                toolStrip1.Items.AddRange(TSCall);
                // The first table is selected by default, and getfjbcol builds grid1's header for
                // it.
                ToolStripButton TSItem = (ToolStripButton)toolStrip1.Items[0];
                TSItem.Checked = true;
                SubTableName = TSItem.Text;
                getfjbcol();

            }
        }

        /// <summary>
        /// Switches the current secondary table: every button is unchecked, the clicked one is
        /// checked, the header is rebuilt and the rows are reloaded when a student is loaded. The
        /// cast in the loop relies on toolStrip1 holding only the buttons added by addfjb.
        /// </summary>
        private void TSButton_Click(object sender, EventArgs e)
        {

            ToolStripButton TSItem = (ToolStripButton)sender;

            SubTableName = TSItem.Text;

            foreach (ToolStripItem itm in toolStrip1.Items)
            {
                ToolStripButton tb = (ToolStripButton)itm;
                tb.Checked = false;
            }

            TSItem.Checked = true;
            getfjbcol();

            if (StudentNo != "")
            {
                bindfjbdata(grid1, StudentNo);
            }



        }

        /// <summary>
        /// Rebuilds grid1's header from the grid-visible fields of SubTableName in "顺序" order.
        /// Column 0 shows row numbers, column 1 holds the hidden id, and the fields start at column
        /// 2, so three fields give Cols = 5. Widths are then restored under SubTableName + "表格查询",
        /// the key toolStripButton12_Click saves under.
        /// </summary>
        private void getfjbcol()
        {
            // This overwrites the shared FieldView filter, so callers that iterate FieldView
            // afterwards must set their own filter first.
            FieldView.RowFilter = "表名='" + SubTableName + "' and 表格窗口显示='是'";
            FieldView.Sort = "顺序 asc";
            grid1.Rows = 1;
            grid1.Cols = 2;
            grid1.Cell(0, 1).Text = "id";
            grid1.Column(1).Visible = false;
            int i = 1;
            foreach (DataRowView dr in FieldView)
            {
                i++;
                grid1.Cols = grid1.Cols + 1;
                grid1.Cell(0, i).Text = dr["名称"].ToString();
            }

            CommonUtil.szgridwith(grid1, SubTableName + "表格查询");
        }

        //获得栏目
        private void GetCol()
        {
            // Loads the field definitions for Category into FieldView. It starts filtered to the
            // main table's card-window fields in "顺序" order, which is the set addzd builds boxes
            // for.
            Bririnor.BLL.tbdata bll = new Bririnor.BLL.tbdata();
            bll.Lb = Category;
            bll.Tbname = Category;
            DataSet ds = bll.GetCol();

            FieldView = new DataView(ds.Tables[0]);
            FieldView.RowFilter = " 表名='" + Category + "' and 卡片窗口显示='是'";
            FieldView.Sort = "顺序 asc";
        }

        //生成组件
        private void addzd()
        {
            // width1 is the width of panel3 left of the photo panel, minus one margin, and it is
            // the width the field grid must fit. These values are static, so every open instance
            // shares them and each call overwrites them.
            LayoutSettings.width1 = this.panel3.Width-panel6.Width-LayoutSettings.leftjg;
            LayoutSettings.width2 = this.panel3.Width -  2*LayoutSettings.leftjg;
            LayoutSettings.height1 = this.panel3.Height-this.panel6.Height-LayoutSettings.TopMargin;
            LayoutSettings.height2 = this.panel3.Height - 2 * LayoutSettings.leftjg;


            FieldView.RowFilter = "表名='" + Category + "' and 卡片窗口显示='是'";
            FieldView.Sort = "顺序 asc";


            // The number of visible fields sizes the label and box arrays below.
            int i = 0;
            foreach (DataRowView dr in FieldView)
            {
                i++;
            }
            // Measures the sample strings in LayoutSettings with label1's font to get the pixel
            // width of a label and of a box. Every row uses textBox1's height, so all rows are the
            // same height.
            SizeF sf = label1.CreateGraphics().MeasureString(LayoutSettings.lbLength, label1.Font); ;
            int lbLength = Convert.ToInt32(sf.Width);
            sf = label1.CreateGraphics().MeasureString(LayoutSettings.txLength, label1.Font);
            int txLength = Convert.ToInt32(sf.Width);
            int zjLength = textBox1.Height;


            LayoutSettings.coljg = 15;
            //设置每行的列数
            int col1 = 0;
            double col2 = 0;
            // Adds one column (label + box + gap) at a time while the total minus the last gap
            // still fits width1. With label 100, box 110, gap 15 and width1 650 the totals are
            // 225, 450 and 675; 660 > 650 stops the loop at 2 columns.
            do
            {
                col2 = col2 + lbLength + txLength + LayoutSettings.coljg;
                if (col2 - LayoutSettings.coljg > LayoutSettings.width1)
                    break;
                col1 = col1 + 1;
            } while ((col2 - LayoutSettings.coljg) <= LayoutSettings.width1);
            LayoutSettings.ColumnCount = col1;

            // Spreads the leftover width evenly into the gaps. In the example above the gap
            // becomes (650 - 2*210) / 1 = 230.
            if (LayoutSettings.ColumnCount != 1)
                LayoutSettings.coljg = (LayoutSettings.width1 - col1 * (lbLength + txLength)) / (col1 - 1);

            if (LayoutSettings.ColumnCount != 0)
                LayoutSettings.row = System.Convert.ToInt32(Math.Ceiling(System.Convert.ToDouble((i / (col1)))));

            ComboBox[] m_cbhxs = new ComboBox[i];
            System.Windows.Forms.Label[] m_lblName = new System.Windows.Forms.Label[i];
            int k = 0;

            //定位显示窗体组件的位置
            int lc_01 = LayoutSettings.leftjg;
            int lc_02 = LayoutSettings.TopMargin;
            foreach (DataRowView dr in FieldView)
            {

                m_lblName[k] = new System.Windows.Forms.Label();
                m_lblName[k].Location = new System.Drawing.Point(lc_01, lc_02);
                m_lblName[k].Text = dr["名称"].ToString();
                m_lblName[k].Name = "lb" + k.ToString();
                // Required fields, and the "学校" and "学籍号" fields, get dark red labels.
                if (dr["必填"].ToString() == "是")
                {
                    m_lblName[k].ForeColor = Color.FromArgb(192, 0, 0);
                }

                if (m_lblName[k].Text == "学校" || m_lblName[k].Text == "学籍号")
                {
 
                    m_lblName[k].ForeColor = Color.FromArgb(192, 0, 0);
                }
                m_lblName[k].Size = new System.Drawing.Size(lbLength, zjLength);



                m_cbhxs[k] = new System.Windows.Forms.ComboBox();
                m_cbhxs[k].DropDownHeight = 250;
                m_cbhxs[k].Location = new System.Drawing.Point(lc_01 + lbLength, lc_02);
                // The tag carries the field name. binddata, Checksave, xspd, zjcsh and addxzzd all
                // match a box to its field through this tag.
                m_cbhxs[k].Tag = dr["名称"].ToString();

                // These four boxes start disabled. zjcsh re-enables every box and locks only "届别",
                // "班级" and "年级" again, so "学校" is editable in add mode.
                if (m_cbhxs[k].Tag.ToString() == "学校" || m_cbhxs[k].Tag.ToString() == "届别"
                        || m_cbhxs[k].Tag.ToString() == "年级" || m_cbhxs[k].Tag.ToString() == "班级")
                {
                    m_cbhxs[k].Enabled = false;
                }

                // The index in the name records creation order, and cb_KeyPress uses it to move
                // focus to the next box.
                m_cbhxs[k].Name = "cb" + k.ToString();
                m_cbhxs[k].Size = new System.Drawing.Size(txLength, zjLength);

                m_cbhxs[k].KeyPress += new KeyPressEventHandler(cb_KeyPress);
                // "选择型" fields become drop-down lists, which addxzzd fills. All other fields use
                // the Simple style and accept free text.
                if (dr["类型"].ToString() == "选择型")
                {
                    m_cbhxs[k].DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                {
                    m_cbhxs[k].DropDownStyle = ComboBoxStyle.Simple;
                }


                k = k + 1;
                // Starts a new row when another column beginning at lc_01 + coljg would pass
                // width1. In the example, x 7 gives 7 + 230 + 210 - 7 = 440, so the next field
                // goes to x 447. From there 880 > 650, so it wraps to x 7 and down by rowjg plus
                // the box height.
                if (lc_01 + LayoutSettings.coljg + lbLength + txLength - LayoutSettings.leftjg > LayoutSettings.width1)
                {
                    lc_01 = LayoutSettings.leftjg;
                    lc_02 = lc_02 + LayoutSettings.rowjg + zjLength;
                }
                else
                {
                    lc_01 = lc_01 + LayoutSettings.coljg + txLength + lbLength;
                }

            }

            // Boxes are added before labels, and addxzzd must run after this because it scans
            // panel3 for the boxes.
            this.panel3.Controls.AddRange(m_cbhxs);
            this.panel3.Controls.AddRange(m_lblName);

            addxzzd();
        }

        //增加下拉列表的信息
        private void addxzzd()
        {
            // Only DropDownList boxes are filled from the dictionary, keyed by their tag and "学籍".
            // The comparison uses the exact type name, and the alias at the top of the namespace
            // makes ComboBox mean the Windows Forms type.
            foreach (Control c in panel3.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    ComboBox cmb = (ComboBox)c;

                    if (cmb.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        CommonUtil.FillDictComboBox(cmb.Tag.ToString(), "学籍", cmb);
                    }
                }
            }
        }



        #endregion


        //增加键盘回车改变文本框的焦点
        private void cb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On Enter, takes the digits of the box name, adds one and focuses the box with that
            // name: "cb7" moves to "cb8". On the last box no control matches, so focus stays where
            // it is.
            ComboBox cb = (ComboBox)sender;
            if ((e.KeyChar == (char)13))
            {
                string sName = cb.Name;
                string strTemp = null;

                foreach (char sTemp in sName)
                {
                    if (sTemp >= '0' && sTemp <= '9')
                        strTemp += sTemp;
                }
                strTemp = (Convert.ToInt32(strTemp) + 1).ToString();
                foreach (Control c in panel3.Controls)
                {
                    if (c.Name == "cb" + strTemp.ToString())
                    {
                        c.Focus();
                        break;
                    }
                }
                

            }

        }

        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Keeps the field-panel height for later sessions; size() reads it back from
            // kpfjbheight.
            if (!editbool)
                ConfigINI.WriteINIFile("parameter", "kpfjbheight", panel3.Height.ToString());
        }

        //学籍数据绑定
        private void binddata(string xjh)
        {
            // Checks StudentNo, not its parameter, so callers set StudentNo first. When the query
            // returns no row, the method restores the cursor and returns with the boxes unchanged.
            // Otherwise it locks fields whose "修改" value is not "是", then fills each box from the
            // column whose caption equals its tag.
            if (StudentNo == "")
                return;
            string zds = "*";

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;


            Bririnor.BLL.tbdata tb = new Bririnor.BLL.tbdata();
            DataSet ds = tb.Getlist(Mode.ToString(), zds, "", xjh, "", "", "", "", "", "", "0", "");

            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }



            FieldView.RowFilter = "表名='" + Category + "' and 卡片窗口显示='是'";
            FieldView.Sort = "顺序 asc";
            foreach (DataRowView dr in FieldView)
            {

                foreach (Control c in panel3.Controls)
                {
                    if (c is ComboBox)
                    {
                        if (c.Tag.ToString() == dr["名称"].ToString() && dr["修改"].ToString() != "是")
                        {
                            ComboBox cmb = (ComboBox)c;
                            cmb.Enabled = false;
                        }
                    }
                }
            }
            foreach (Control c in panel3.Controls)
            {
                if (c is ComboBox)
                {
                    ComboBox cmb = (ComboBox)c;
                    // Each box is cleared first, so a box with no matching column shows empty.
                    cmb.Text = "";
                    cmb.SelectedItem = 0;
                    htdata.Clear();
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (dt.Columns[k].Caption.ToString() == c.Tag.ToString())
                        {
                            string strtemp = dt.Rows[0][k].ToString();
                            string strtype = dt.Columns[k].DataType.ToString();

                            // The class, year and name are captured from the row for the
                            // permission check, add-mode presets and window titles.
                            if (c.Tag.ToString() == "班级") 
                            {
                                ClassName = strtemp;
                            }
                            if (c.Tag.ToString() == "届别")
                            {
                                GraduationYear = strtemp;
                            }
                            if (c.Tag.ToString() == "姓名")
                            {
                                StudentName = strtemp;
                                this.Text = "修改【" + StudentName + "(" + StudentNo + ")】学籍信息";
                            }
                            
                            // DateTime columns are shown as yyyy-MM-dd, so 2010-09-01 00:00
                            // becomes "2010-09-01", and an empty value stays empty.
                            if (strtype == "System.DateTime")
                            {
                                if (strtemp == "")
                                {
                                    cmb.Text = strtemp;
                                    break;
                                }
                                DateTime dr1 = Convert.ToDateTime(strtemp);
                                cmb.Text = dr1.ToString("yyyy-MM-dd");
                            }
                            else
                                cmb.Text = strtemp;

                            

                            break;


                        }
                    }
                }
            }
            // Rebuilds htdata with every column of the row, caption to string, using the same date
            // format as the boxes.
            htdata.Clear();
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                string strtemp = "";
                strtemp = dt.Rows[0][j].ToString();
                if (dt.Columns[j].DataType.ToString() == "System.DateTime" && strtemp != "")
                {
                    DateTime dr1 = Convert.ToDateTime(strtemp);
                    strtemp = dr1.ToString("yyyy-MM-dd");
                }

                htdata.Add(dt.Columns[j].Caption.ToString(), strtemp);

                
            }
            // The photo is stored as bytes in "照片". The MemoryStream is left open, which
            // Image.FromStream needs for as long as the image is in use.
            if (dt.Rows[0]["照片"] != DBNull.Value)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])dt.Rows[0]["照片"]);

                Image img = System.Drawing.Image.FromStream(ms);
                this.pictureBox1.Image = img;
                pictureBox1.Refresh();

            }
            else
            {
                // With no stored photo the picture and zpfile are cleared.
                pictureBox1.Image = null;
                pictureBox1.Refresh();
                zpfile = "";
            }



            // A freshly loaded record counts as unchanged, so a save leaves the stored photo alone
            // unless one is picked or cleared first.
            PhotoChanged = false;
            if (StudentNo != "")
            {

                bindfjbdata(grid1, StudentNo);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Fetches the rows of SubTableName for the student, selecting "id" plus the grid-visible
        /// fields in the order from getpx. Table column f goes to grid column f + 1, and column 0
        /// gets the 1-based row number, so id, A and B with two rows give Cols = 4 and Rows = 3.
        /// </summary>
        private void bindfjbdata(FlexCell.Grid grid, string xjh)
        {
            if (SubTableName == "" || SubTableName == null)
            {
                grid1.Rows = 1;
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // getpx and getzd each set their own FieldView filter, so the order of these two calls
            // does not matter.
            string px = getpx(SubTableName);
            string zdsb = getzd(SubTableName); //附件信息的可显示字段

            if (zdsb != "")
                zdsb = "id" + "," + zdsb;

            int f = 0;  //附加表的记录数
            Bririnor.BLL.tbdata tb = new Bririnor.BLL.tbdata();
            DataSet ds = tb.Getfjblist(Mode.ToString(), SubTableName, zdsb, px, xjh, "", "", "", "", "", "", "");

            DataTable dt = ds.Tables[0];
            int Col = dt.Columns.Count - 1;
            grid.Cols = Col + 2;
            // Redraw is switched off while cells are filled and switched back on with one Refresh
            // at the end.
            grid.AutoRedraw = false;

            if (dt != null && dt.Rows.Count != 0)
            {
                // Shrinking to the header row first drops old rows before the grid is sized for
                // the new count.
                grid.Rows = 1;  //清除记录
                grid.Rows = dt.Rows.Count + 1;


                for (f = 0; f <= Col; f++)
                {

                    grid.Cell(0, f + 1).Text = dt.Columns[f].Caption;

                }

                for (int k = 0; k <= dt.Rows.Count - 1; k++)
                {

                    for (f = 0; f <= Col; f++)
                    {

                        grid.Cell(k + 1, f + 1).Text = dt.Rows[k][f].ToString();

                    }

                    grid.Cell(k + 1, 0).Text = (k + 1).ToString();
                }
            }
            else
            {
                grid.Rows = 1;

            }

            // DateTime columns become calendar cells formatted yyyy-MM-dd.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].DataType.ToString() == "System.DateTime")
                {
                    grid.Column(i + 1).FormatString = "yyyy-MM-dd";
                    grid.Column(i + 1).CellType = FlexCell.CellTypeEnum.Calendar;

                }
            }

            // Column 1 holds the record id. deletefjxx and toolStripButton2_Click read it from
            // there, so it must stay in column 1 even though it is hidden.
            grid.Column(1).Visible = false;

            grid.AutoRedraw = true;
            grid.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void selectall(TreeNode TN)
        {
            // Sets the node and every descendant to black, depth first.
            TN.ForeColor = Color.Black;
            if (TN.Nodes.Count > 0)
            {
                for (int i = 0; i < TN.Nodes.Count; i++)
                {
                    TreeNode TNChild = TN.Nodes[i];
                    selectall(TNChild);
                }
            }
        }

        private string getzd(string tbname)
        {
            // Joins the names of the grid-visible fields of tbname in "顺序" order: A, B and C give
            // "A,B,C". With no such fields the result is "".
            string zd = "";
            FieldView.RowFilter = "表名='" + tbname + "' and 表格窗口显示='是'";
            FieldView.Sort = "顺序 ASC";
            foreach (DataRowView dr in FieldView)
            {
                if (zd == "")
                {
                    zd = dr["名称"].ToString();
                }
                else
                {
                    zd = zd + "," + dr["名称"].ToString();
                }
            }

            return zd;
        }

        private string getpx(string tbname)
        {
            // Builds an ORDER BY from the fields of tbname that have a "排序" value, taken in "排序"
            // order. "升序" gives asc and any other value gives desc, so A (升序) then B (other) gives
            // " order by A asc,B desc". With no sorted fields the result is "".
            string px = "";
            FieldView.RowFilter = "表名='" + tbname + "'";
            FieldView.Sort = "排序 ASC";
            foreach (DataRowView dr in FieldView)
            {
                if (dr["排序"].ToString() != "")
                {
                    if (px == "")
                    {
                        if (dr["排序方式"].ToString() == "升序")
                            px = " order by " + dr["名称"].ToString() + " asc";
                        else
                            px = " order by " + dr["名称"].ToString() + " desc";

                    }
                    else
                    {
                        if (dr["排序方式"].ToString() == "升序")
                            px = px + "," + dr["名称"].ToString() + " asc";
                        else
                            px = px + "," + dr["名称"].ToString() + " desc";
                    }
                }

            }

            return px;
        }

        private void grid2_Load(object sender, EventArgs e)
        {

        }



        private void deletefjxx()
        {
            // Needs at least one data row, a selection below the header and the user's
            // confirmation.
            if (grid1.Rows <= 1)
                return;

            if (grid1.Selection.FirstRow < 1)
                return;

            if (!CommonUtil.Confirm("请问你是否要删除？"))
                return;

            // Only the first selected row is deleted, identified by the hidden id in column 1.
            int id = System.Convert.ToInt32(grid1.Cell(grid1.Selection.FirstRow, 1).Text);

            Bririnor.BLL.tbdata tb = new Bririnor.BLL.tbdata();
            tb.Tbname = SubTableName;
            // The grid row is removed and the log written only when Deletefjb reports success.
            if (tb.Deletefjb(id))
            {
                grid1.RemoveItem(grid1.Selection.FirstRow);
                CommonUtil.addlog("删除", "删除学籍号为：" + StudentNo + "的【" + SubTableName + "】信息", "");
                CommonUtil.msginfo("删除成功！");
            }
        }



        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            
            // Read-only users are stopped first. Only an existing record also needs the 学籍 edit
            // lock to be open and the "修改学籍" permission; a new record skips both checks.
            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能保存学籍信息！");
                return;
            }
            Bririnor.BLL.tbfjb tb = new Bririnor.BLL.tbfjb();
            if (StudentNo != "")
            {
                if (!tb.GetXgLock("学籍"))
                {
                    CommonUtil.msginfo("当前学籍表已锁定，不能修改学籍！");
                    return;
                }
                string strqx = "修改学籍";
                if (!userqx.jcqx(strqx))
                {
                    CommonUtil.msgerr("你不具有管理 " + strqx + " 的权限");
                    return;

                }
            }
            //如当且用户为班主任、班级管理员和任班主班级的教师时，则只能修改自己的班级
            if (this.UserManageScope == "管理任教年级班级+任班主任班级")
            {
                Bririnor.BLL.Tbrkjs rkbll = new Bririnor.BLL.Tbrkjs();
                // Loads the user's "班主任" assignments for the current term, with both values
                // escaped.
                DataSet ds2 = rkbll.GetList(" 学期='" + EscapeSql(userqx.getdqxq()) + "' and 科目='班主任' and 任课教师='" + EscapeSql(PublicUser.Username) + "'");
                DataTable dt2 = ds2.Tables[0];

                string strbj2 = "";
                string strjb2 = "";
                bool bz = false;
                // bz becomes true when any assignment matches both the class and the year of the
                // loaded record; the class name alone is not enough.
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    strbj2 = dt2.Rows[i]["班级"].ToString();
                    strjb2 = dt2.Rows[i]["届别"].ToString();

                    if (strbj2  == ClassName  && strjb2==GraduationYear)
                        bz = true;
                }

                if (!bz)
                {
                    CommonUtil.msginfo("你不是【" + ClassName + "】班主任,不能修改该班学籍");
                    return;
                }

            }



            // The button text set by the load handler, toolStripButton7_Click or a successful add
            // decides whether Checksave adds or updates.
            if (this.toolStripButton6.Text == "增加保存")
            {
                Checksave(false);
            }
            else
            {
                if (StudentNo == "")
                {
                    CommonUtil.msginfo("请你选择人员后再编辑！");
                    return;
                }
                Checksave(true);
            }

        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {


        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Reloads the size limit before drzp, so this button always uses the current parameter
            // value.
            Bririnor.BLL.ParameterTable tb = new Bririnor.BLL.ParameterTable();
            int zpl = tb.Getzpsize();
            zpsize = zpl.ToString();
            drzp();

        }
        private void drzp()
        {
            // Opens in the user's Documents folder and lists only jpg, jpeg and bmp files.
            // Cancelling leaves the photo state unchanged.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openFileDialog.Filter = "图片文件(*.JPG,*.JPEG,*.BMP)|*.jpg;*.jpeg;*.bmp";

            // 处理用户选中的图片
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {

                FileInfo fi = new FileInfo(openFileDialog.FileName);
                //相片文件不能超过规定大小,否则应事先处理
                if (fi.Length > Convert.ToInt32(zpsize) * 1024)
                {
                    CommonUtil.msgerr("照片文件不能大于" + zpsize + "KB！请处理后再引入！", "提示");

                    return;
                }
                // Only the path is kept. The image is shown from the file, and Checksave later
                // passes zpfile to savephoto or add.
                pictureBox1.ImageLocation = openFileDialog.FileName;
                zpfile = openFileDialog.FileName;
                PhotoChanged = true;

            }

        }


        /// <summary>
        /// Validates every box, then copies all box texts into tb.htdata and either updates
        /// StudentNo's record or adds a new one. The first failing box shows a message, gets focus
        /// and ends the method, so nothing is written.
        /// </summary>
        private void Checksave(bool xg)
        {
            string xjh = "";
            Bririnor.BLL.Tbxj lb = new Bririnor.BLL.Tbxj();

            //根据系统参数调整学籍相关设置，如身份证号的真实性录取
            Bririnor.BLL.ParameterTable bllcs = new Bririnor.BLL.ParameterTable();
            bllcs.boolsfzjy();


            // Filters on the table only, without the card-window flag, so each box finds its
            // definition row.
            FieldView.RowFilter = "表名='" + Category + "'";
            FieldView.Sort = "顺序 asc";

            foreach (Control c in panel3.Controls)
            {

                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    foreach (DataRowView dr in FieldView)
                    {
                        if (dr["名称"].ToString() == c.Tag.ToString() && c.Text.Length > 0)
                        {
                            //判断长度是否超过主表中的长度设置
                            if (dr["类型"].ToString() == "选择型" || dr["类型"].ToString() == "文本型")
                            {
                                // With "长度" 10, two Chinese characters and three letters count 2 +
                                // 2 + 1 + 1 + 1 = 7 and pass.
                                if (this.Text_Length(c.Text) > Convert.ToInt32(dr["长度"].ToString()))
                                {
                                    CommonUtil.msgerr("【" + c.Tag.ToString() + "】长度超过：" + dr["长度"].ToString() + "(汉字长度为2，字母为1）！");
                                    c.Focus();
                                    return;
                                }
                            }

                            //判断输入的数据类型
                            if (dr["类型"].ToString() == "日期型")
                            {
                                // Normalizes typed dates before parsing: "2010年9月1日" becomes
                                // "2010-9-1", and full-width digits become ASCII digits. The
                                // normalized text is written back into the box.
                                c.Text = c.Text.Replace("年", "-");
                                c.Text = c.Text.Replace("月", "-");
                                c.Text = c.Text.Replace("日", "");
                                
                                c.Text = c.Text.Replace(".", "-");
                                c.Text = c.Text.Replace("、", "-");
                                c.Text = c.Text.Replace("/", "-");
                                c.Text = c.Text.Replace("－", "-");
                                c.Text = c.Text.Replace("＼", "-");

                                //检测含有全角字符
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
                                // ToShortDateString follows the current culture, so the saved text
                                // uses the machine's short date format.
                                c.Text = System.Convert.ToDateTime(c.Text).ToShortDateString();
                            }
                            if (dr["类型"].ToString() == "数值型")
                            {
                                if (!CommonUtil.IsNumber(c.Text))
                                {
                                    CommonUtil.msgerr("【" + c.Tag.ToString() + "】 应是数值型数据！请重输！");
                                    c.Focus();
                                    return;
                                }
                            }
                            //赋值学籍号
                            if (dr["名称"].ToString() == "学籍号")
                            {
                                // xjh is only set when the 学籍号 box is non-empty; an empty box is
                                // rejected below.
                                xjh = c.Text;
                            }
                        }
                        //框中无输入
                        if (dr["名称"].ToString() == c.Tag.ToString() && c.Text.Length == 0)
                        {
                            // Empty boxes fail when the field is marked required. "学籍号" and "姓名"
                            // fail whenever they are empty.
                            if (dr["必填"].ToString() == "是")
                            {
                                CommonUtil.msgerr("【" + dr["名称"].ToString() + "】必须填写！");
                                c.Focus();
                                return;
                            }
                            if (dr["名称"].ToString() == "学籍号")
                            {
                                CommonUtil.msgerr("【学籍号】必须填写！");
                                c.Focus();
                                return;
                            }
                            if (dr["名称"].ToString() == "姓名")
                            {
                                CommonUtil.msgerr("【姓名】必须填写！");
                                c.Focus();
                                return;
                            }
                        }



                    }
                    //判断学籍号是否重复
                    if (c.Tag.ToString() == "学籍号")
                    {
                        // In add mode the number is always checked for duplicates. In edit mode it
                        // is checked only when the typed number differs from StudentNo. xjh is
                        // already set because this check runs after the definition loop for the
                        // same box.
                        bool haschk = false;
                        if (StudentNo == "")
                        {
                            haschk = lb.Exists(xjh);
                        }
                        else if (xjh != StudentNo)
                        {
                            haschk = lb.Exists(xjh);
                        }
                        if (haschk)
                        {
                            CommonUtil.msgerr("学籍号已存在，不能重复！");
                            return;
                        }
                        continue;
                    }

                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            Bririnor.BLL.tbdata tb = new Bririnor.BLL.tbdata();
            // GetColumn is called before the box values are written into tb.htdata. Every box is
            // copied, disabled ones included.
            tb.Lb = Category;
            tb.Tbname = tbname;
            tb.GetColumn();

            foreach (Control c in panel3.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    tb.htdata[c.Tag.ToString()] = c.Text;

                }
            }

            if (xg)
            {
                // In edit mode the key is set back to StudentNo, and the update targets
                // StudentNo's record.
                tb.htdata["学籍号"] = StudentNo;
                tb.update(StudentNo);
                // The photo is touched only when it changed. An empty zpfile deletes the stored
                // photo; otherwise the file at zpfile is saved.
                if (PhotoChanged)
                {
                    if (zpfile == "")
                    {
                        tb.delphoto("tbxj", StudentNo);

                    }
                    else
                        tb.savephoto(zpfile, "tbxj", StudentNo);
                }
                CommonUtil.addlog("修改", "修改学籍号为：" + StudentNo + " 的信息", "提示");

            }
            else
            {
                // A new record gets the picked file, or "" when none was picked.
                tb.Zpfile = "";
                if (zpfile != "")
                    tb.Zpfile = zpfile;

                tb.add();
                CommonUtil.addlog("增加", "增加学籍号为：" + xjh + " 信息", "提示");
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            TimerCloseMsg.StartKiller();
            if (xg)
            {
                CommonUtil.msginfo("修改成功");

            }
            else
            {
                // After an add the form switches to editing the new record, so the next save runs
                // the lock and permission checks and calls Checksave(true).
                StudentNo = xjh;
                this.toolStripButton6.Text = "修改保存";
                this.Cursor = System.Windows.Forms.Cursors.Default;
                CommonUtil.msginfo("添加成功");

            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void 清除照片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only clears the display. With PhotoChanged true and zpfile empty, the stored photo
            // is deleted by the next edit-mode save.
            pictureBox1.Image = null;
            pictureBox1.Refresh();
            zpfile = "";
            PhotoChanged = true;

        }

        private void 选择照片文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drzp();
        }

        private void 保存为照片文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the shown image as JPEG to the chosen file after CommonUtil.DelFile is called
            // on that path. Without an image nothing happens.
            if (pictureBox1.Image != null)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog.Filter = "图片文件(*.JPEG)|*.jpeg";

                // 处理用户选中的图片
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    string filename = saveFileDialog.FileName;
                    CommonUtil.DelFile(filename);
                    if (pictureBox1.Image != null)
                        pictureBox1.Image.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
                    CommonUtil.msginfo("导出照片文件【" + filename + "】成功！");
                }
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Adding a secondary record needs the add lock on SubTableName open, the "增加学籍"
            // permission and a loaded student.
            Bririnor.BLL.tbfjb tb = new Bririnor.BLL.tbfjb();
            if (!tb.GetZjLock(SubTableName))
            {
                CommonUtil.msginfo("当前数据已锁定，不能增加！", "提示");
                return;
            }
            string strqx = "增加学籍";
            if (!userqx.jcqx(strqx))
            {
                CommonUtil.msgerr("你不具有管理 " + strqx + " 的权限");
                return;

            }
            if (StudentNo == "")
            {
                CommonUtil.msginfo("请选择人员后再添加！", "提示");
                return;
            }
            frmlrfjxx frmlrfjxx = new frmlrfjxx();
            frmlrfjxx.fjbname = SubTableName;
            frmlrfjxx.lb = SubTableName;
            frmlrfjxx.dv = FieldView;
            frmlrfjxx.bh = StudentNo;
            frmlrfjxx.xm = StudentName;
            frmlrfjxx.Text = "录入【" + StudentName + "】的" + SubTableName + "信息";
            // The grid is reloaded after the modal dialog closes, whatever its result.
            frmlrfjxx.ShowDialog();
            bindfjbdata(grid1, StudentNo);
        }

        private void grid1_Load(object sender, EventArgs e)
        {

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Editing needs the edit lock and the "修改学籍" permission. Rows == 1 means only the
            // header exists, and FirstRow 0 means the header is selected.
            Bririnor.BLL.tbfjb tb = new Bririnor.BLL.tbfjb();
            if (!tb.GetXgLock(SubTableName))
            {
                CommonUtil.msginfo("当前数据已锁定，不能修改！", "提示");
                return;
            }
            string strqx = "修改学籍";
            if (!userqx.jcqx(strqx))
            {
                CommonUtil.msgerr("你不具有管理 " + strqx + " 的权限");
                return;

            }
            if (grid1.Rows == 1)
                return;
            if (grid1.Selection.FirstRow == 0)
                return;

            frmlrfjxx frmlrfjxx = new frmlrfjxx();

            frmlrfjxx.fjbname = SubTableName;
            frmlrfjxx.lb = SubTableName;
            frmlrfjxx.dv = FieldView;
            frmlrfjxx.bh = StudentNo;
            frmlrfjxx.xm = StudentName;
            // The dialog gets the record id from hidden column 1 and xg = true to open it for
            // editing.
            frmlrfjxx.id = System.Convert.ToInt32(grid1.Cell(grid1.Selection.FirstRow, 1).Text);
            frmlrfjxx.xg = true;
            frmlrfjxx.Text = "修改【" + StudentName + "】的" + SubTableName + "信息";
            frmlrfjxx.ShowDialog();
            bindfjbdata(grid1, StudentNo);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Deletion needs the delete lock and the "删除学籍" permission; deletefjxx then checks the
            // row and asks for confirmation.
            Bririnor.BLL.tbfjb tb = new Bririnor.BLL.tbfjb();
            if (!tb.GetScLock(SubTableName))
            {
                CommonUtil.msginfo("当前数据已锁定，不能删除！", "提示");
                return;
            }
            string strqx = "删除学籍";
            if (!userqx.jcqx(strqx))
            {
                CommonUtil.msgerr("你不具有管理 " + strqx + " 的权限");
                return;

            }
            deletefjxx();
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            if (StudentNo == "")
            {
                CommonUtil.msginfo("请选择人员后再打印档案卡!", "提示");
                return;
            }

            // Loads the "档案卡.grf" template from the report folder under the application's base
            // directory, and uses ExistINIFile to check that the file exists.
            string filepath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "\\" + "report" + "\\" + "档案卡" + ".grf";
            iniclass.Ini ini = new iniclass.Ini(filepath);
            bool hasini = ini.ExistINIFile();

            if (!hasini)
            {
                CommonUtil.msginfo("档案卡报表文件不存在！请重新安装程序！", "提示");
                return;
            }

            // This local shadows the report field, so the field is not set here.
            grproLib.GridppReport report;

            report = new grproLib.GridppReport();
            string gcc = PubConstant.GetConnectionString();
            report.LoadFromFile(filepath);
            // The template gets the program's connection string and a query for this student's
            // tbxj row, then opens in preview.
            report.DetailGrid.Recordset.ConnectionString = gcc;

            string SQLstr = "select * from tbxj where 学籍号='" + EscapeSql(StudentNo) + "'";

            report.DetailGrid.Recordset.QuerySQL = SQLstr;
            report.Title = "打印档案卡";
            report.PrintPreview(true);

        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (StudentNo == "")
                return;

            try
            {
                // Adds a title naming the student and table plus an empty second title line,
                // prints with grid lines and fixed rows and columns, and reports any exception as
                // a printer hint.
                grid1.ReportTitles.Clear();
                grid1.ReportTitles.Add(new ReportTitle("学籍号【" + StudentNo + "】姓名【" + StudentName + "】" + SubTableName + "记录", new Font("Arial", 18, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                grid1.ReportTitles.Add(new ReportTitle("", new Font("Arial", 18, FontStyle.Bold), HorizontalAlignment.Center, Color.Black, true, 0));
                grid1.PageSetup.PrintGridLines = true;
                grid1.PageSetup.PrintFixedRow = true;
                grid1.PageSetup.PrintFixedColumn = true;
                grid1.PageSetup.BlackAndWhite = true;
                grid1.PrintPreview();
            }
            catch (Exception)
            {
                CommonUtil.msginfo("请检查是否安装有打印机!");
            }
        }


        private void csh()
        {
            // Clears the boxes, photo, photo state and grid. Unlike zjcsh it leaves enabled states
            // and preset values untouched.
            StudentNo = "";
            foreach (Control c in panel3.Controls)
            {

                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                   
                    c.Text = "";
                }
            }
            pictureBox1.Image = null;
            pictureBox1.Refresh();
            zpfile = "";
           
            PhotoChanged = false;
            grid1.Rows = 1;
        }

        private void zjcsh()
        {
            // Resets the form for a new record. Every box is cleared and enabled, then "届别", "班级"
            // and "年级" are filled from GraduationYear, ClassName and GradeName and locked, so the
            // new record inherits the caller's class.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            foreach (Control c in panel3.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {

                    c.Text = "";

                    c.Enabled = true;
                    if (c.Tag.ToString() == "届别")
                    {
                        c.Text = GraduationYear;
                        c.Enabled = false;
                    }
                    if (c.Tag.ToString() == "班级")
                    {
                        c.Text = ClassName;
                        c.Enabled = false;
                    }
                    if (c.Tag.ToString() == "年级")
                    {
                        c.Text = GradeName;
                        c.Enabled = false;
                    }

                }
            }
           
            StudentNo = "";
            pictureBox1.Image = null;
            pictureBox1.Refresh();
            zpfile = "";
           
            PhotoChanged = false;
            grid1.Rows = 1;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Exports grid1 through CommonUtil.GridtoExcel.
            CommonUtil.GridtoExcel(grid1, true, false);
        }




        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            // Saves widths under the key getfjbcol restores from.
            CommonUtil.savegridwith(grid1, SubTableName + "表格查询");
            CommonUtil.msginfo("保存列宽成功！", "提示");
        }



        private void zbb4_ProcessBegin()
        {
            // Pads the recordset to at least 6 rows with blank records: 2 records get 4 appended,
            // and 6 or more get none.
            int x = zbb4.DetailGrid.Recordset.RecordCount;
            //此处要根据查询到的记录数决定要增加的空白行的数目 
            for (int i = x + 1; i <= 6; i++)
            {
                zbb4.DetailGrid.Recordset.Append();
                zbb4.DetailGrid.Recordset.Post();
            }

        }

        private void zbb3_ProcessBegin()
        {
            // Same padding as zbb4, up to 6 rows.
            int x = zbb3.DetailGrid.Recordset.RecordCount;
            //此处要根据查询到的记录数决定要增加的空白行的数目 
            for (int i = x + 1; i <= 6; i++)
            {
                zbb3.DetailGrid.Recordset.Append();
                zbb3.DetailGrid.Recordset.Post();
            }

        }

        private void zbb2_ProcessBegin()
        {
            // Pads to at least 4 rows: 1 record gets 3 blank ones.
            int x = zbb2.DetailGrid.Recordset.RecordCount;
            //此处要根据查询到的记录数决定要增加的空白行的数目 
            for (int i = x + 1; i <= 4; i++)
            {
                zbb2.DetailGrid.Recordset.Append();
                zbb2.DetailGrid.Recordset.Post();
            }

        }

        private void zbb1_ProcessBegin()
        {
            // Pads to at least 3 rows: an empty recordset gets 3 blank ones.
            int x = zbb1.DetailGrid.Recordset.RecordCount;
            //此处要根据查询到的记录数决定要增加的空白行的数目 
            for (int i = x + 1; i <= 3; i++)
            {
                zbb1.DetailGrid.Recordset.Append();
                zbb1.DetailGrid.Recordset.Post();
            }

        }


        private void comboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            // Needs a loaded student, a user who is not read-only and the "变动出学籍" permission.
            if (StudentNo == "")
            {
                return;
            }

            if (PublicUser.Userzd == "是")
            {
                CommonUtil.msginfo("你是只读用户，不能变动学籍信息！");
                return;
            }
            string strqx = "变动出学籍";
            if (!userqx.jcqx(strqx))
            {
                CommonUtil.msgerr("你不具有管理 " + strqx + " 的权限");
                return;

            }

            Bririnor.BLL.Tbxj bll = new Bririnor.BLL.Tbxj();
            // Looks up the tbxj id for StudentNo and opens frmbdc modally with it; with no
            // matching row nothing opens. The card is not reloaded afterwards.
            DataSet ds = bll.GetList(" 学籍号='" + EscapeSql(StudentNo) + "'", "id");
            DataTable dtrecord = ds.Tables[0];
            if (dtrecord.Rows.Count > 0)
            {
                string id = dtrecord.Rows[0]["id"].ToString();
                frmbdc frm = new frmbdc();
                frm.id = id;
                frm.ShowDialog();

            }
            return;

        }

        private void toolStripButton5_Click_1(object sender, EventArgs e)
        {

        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Starts a new record. zjcsh clears and presets the boxes, and the save button
            // switches to add mode. Unlike the add path at load, the navigation buttons stay
            // visible.
            StudentNo = "";
            zpfile = "";
            zjcsh();
            this.toolStripButton6.Visible = true;
            this.toolStripButton6.Text = "增加保存";
            this.toolStripButton9.Visible = false;
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            // Needs an owner of type StudentRecordForm whose grid1 sits in panel3 inside panel2,
            // looked up by control name.
            StudentRecordForm frm = (StudentRecordForm)this.Owner;
            Panel phome = (Panel)frm.Controls["panel2"];
            Panel pmain = (Panel)phome.Controls["panel3"];
            FlexCell.Grid gdmain = (FlexCell.Grid)pmain.Controls["grid1"];

            if (gdmain.Selection.FirstRow < 1)
                return;
            string xjh = "";
            // Moves the selection one row up, so row 5 becomes row 4. Row 1 is the first data row,
            // so a target of 0 or less means the top was reached.
            int hj = gdmain.Selection.FirstRow - 1;
            if (hj <= 0)
            {
                CommonUtil.msginfo("已到第一个了！");
                return;
            }
            gdmain.Range(hj, 1, hj, gdmain.Cols - 1).SelectCells();
            // Reads the student number from the column headed "学籍号". If no column matches, xjh
            // stays empty and binddata returns at once, leaving the previous values shown.
            for (int j = 1; j < gdmain.Cols - 1; j++)
            {
                if (gdmain.Cell(0, j).Text == "学籍号")
                {
                    xjh = gdmain.Cell(gdmain.Selection.FirstRow, j).Text;
                }
            }
            StudentNo = xjh;
            binddata(StudentNo);


        }

        private void toolStripButton5_Click_2(object sender, EventArgs e)
        {
            StudentRecordForm frm = (StudentRecordForm)this.Owner;
            Panel phome = (Panel)frm.Controls["panel2"];
            Panel pmain = (Panel)phome.Controls["panel3"];
            FlexCell.Grid gdmain = (FlexCell.Grid)pmain.Controls["grid1"];

            string xjh = "";
            // Moves the selection one row down. A target equal to Rows is past the last row; a
            // selected header row (0) moves to row 1.
            int hj = gdmain.Selection.FirstRow + 1;
            if (hj >= gdmain.Rows)
            {
                CommonUtil.msginfo("已到最后一个了！");
                return;
            }
            gdmain.Range(hj, 1, hj, gdmain.Cols - 1).SelectCells();
            for (int j = 1; j < gdmain.Cols - 1; j++)
            {
                if (gdmain.Cell(0, j).Text == "学籍号")
                {
                    xjh = gdmain.Cell(gdmain.Selection.FirstRow, j).Text;
                }
            }
            StudentNo = xjh;
            binddata(StudentNo);


        }

        private void toolStripSeparator3_Click(object sender, EventArgs e)
        {

        }
        //字段组件的布局参数
        public class LayoutSettings
        {
            /// <summary>
            /// width1 and height1 are panel3's size less the photo panel and one margin, and width2
            /// and height2 are its size less two margins. addzd writes all four and resets coljg to
            /// 15 before sizing the gaps. The fields are static, so every open form shares them.
            /// </summary>
            public static int width1;
            public static int height1;
            public static int width2;
            public static int height2;

            //每行有几列
            public static int ColumnCount;
            public static int SpareColumnCount;
            //生成几行
            public static int row;
            //每行的间距
            public static int rowjg = 3;
            //每列的间距
            public static int coljg = 7;
            //上边空
            public static int TopMargin = 30;
            //左边空
            public static int leftjg = 7;

            //设置标签的字符数
            public static string lbLength = "安安安安安安安安安";
            //设置文本的字符数
            public static string txLength = "安安安安安安安安安a";


        }



    }
}
