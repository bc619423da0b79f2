/*
 * Builds a teacher data-entry form at runtime for one extra table, using the field-definition rows
 * in RecordView, which are filtered by 表名 and sorted by 顺序. On load, addzd places one label and
 * one ComboBox per field in two columns, sizes the panel and the form, and has addxzzd fill the
 * pick-list boxes. In edit mode, binddata then locks fields that may not be changed and loads the
 * stored record. The save button checks a lock and a permission, and Checksave validates each box
 * against its definition before writing through Tbjsdata. Each box is tied to its definition by
 * Tag (the field name) and by its name "cb"+index, which also indexes FieldValues and FieldNames.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.Common;

namespace calnotra
{
    public class TeacherExtraInfoForm : Form
    {
        /// <summary>
        /// Serves as the 表名 filter value, as the table name given to Tbjsdata, and as the key for
        /// the add and modify locks.
        /// </summary>
        public string ExtraTableName;
        /// <summary>
        /// Passed to addfjb when a record is inserted and quoted in both log messages.
        /// </summary>
        public string RecordNumber;
        public string PersonName;
        /// <summary>
        /// Key of the record being edited; 0 makes binddata return at once and sends the save
        /// button down the add-lock and add-permission path.
        /// </summary>
        public int id;
        /// <summary>
        /// Chooses between loading data and the "增加" caption on load, and between update and insert
        /// in Checksave.
        /// </summary>
        public Boolean IsEditMode;
        public Boolean last;
        /// <summary>
        /// Field definitions read by column name (表名, 顺序, 名称, 类型, 修改, 必填, 长度); this form overwrites
        /// its RowFilter and Sort.
        /// </summary>
        public DataView RecordView;
        //存储用
        public string[] FieldValues;
        /// <summary>
        /// Both arrays are sized to the field count in addzd and indexed by the number in a
        /// ComboBox name; only binddata fills them.
        /// </summary>
        public string[] FieldNames;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// All members are static, so the values addzd writes (coljg, ColumnCount, row) are shared
        /// by every instance of the form and outlast it.
        /// </summary>
        public class LayoutSettings
        {
            //更新标签的属性
            public static int width1;
            public static int height1;
            public static int width2;
            public static int height2;
            public static int ColumnCount;//第一行列数
            public static int SecondColumnCount;//第二行列数
            public static int row;//行数
            public static int rowjg = 15;//行间隔
            public static int coljg = 30;//列间隔
            public static int TopMargin = 10;
            public static int leftjg = 15;
            /// <summary>
            /// A label's pixel width is the rendered width of this string in label1's font, and a
            /// box's width comes from txLength the same way.
            /// </summary>
            public static string lbLength = "安安安安安安安安";
            public static string txLength = "安安安安安安安安安安安";
        }
        public TeacherExtraInfoForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// addzd must run first, because binddata looks for the generated ComboBoxes in panel3 and
        /// writes into arrays that addzd allocates.
        /// </summary>
        private void TeacherExtraInfoForm_Load(object sender, EventArgs e)
        {
            addzd();
            if (IsEditMode)
            {
                binddata();
                return;
            }
            toolStripButton5.Text = "增加";
        }

        /// <summary>
        /// Loads the single record for id into the boxes, matching each box's Tag against a column
        /// caption.
        /// </summary>
        private void binddata()
        {
            if (id==0)
            {
                return;
            }
            //绑定只读属性
            foreach (DataRowView dr in RecordView)
            {
                // RecordView still carries addzd's filter, so only this table's fields are
                // checked; a box is disabled when its row's 修改 is anything other than "是".
                foreach (Control ctr in panel3.Controls)
                {
                    if (ctr is ComboBox)
                    {
                        ComboBox cb = (ComboBox)ctr;
                        if (cb.Tag.ToString() == dr["名称"].ToString() && dr["修改"].ToString()!="是")
                        {
                            cb.Enabled = false;
                        }
                    }
                }
            }


            Tbjsdata bll = new Tbjsdata();
            // Only the first returned row is read; an empty result leaves every box blank and
            // restores the default cursor.
            DataSet ds = bll.Getlist(ExtraTableName, id, "");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count == 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            foreach (Control ctr in panel3.Controls)
            {
                if (ctr is ComboBox)
                {
                    ComboBox cb = (ComboBox)ctr;
                    cb.Text = "";
                    cb.SelectedItem = 0;
                    // The digits after the two-letter "cb" prefix give the array slot, e.g. "cb12"
                    // yields 12.
                    int i = Convert.ToInt32(cb.Name.ToString().Substring(2, cb.Name.ToString().Length - 2));
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {

                        if (dt.Columns[j].Caption.ToString() == ctr.Tag.ToString())
                        {
                            string temp = dt.Rows[0][j].ToString();

                            // Date columns are shown as year-month-day; an empty value is written
                            // through unchanged, because Convert.ToDateTime cannot parse "".
                            if (dt.Columns[j].DataType.ToString() == "System.DateTime")
                            {
                                if (temp == "")
                                {
                                    cb.Text = temp;
                                    FieldValues[i] = temp;
                                    FieldNames[i] = cb.Tag.ToString();
                                    break;
                                }

                                DateTime dtt = Convert.ToDateTime(temp);
                                cb.Text = dtt.ToString("yyyy-MM-dd");
                                FieldValues[i] = cb.Text;
                                FieldNames[i] = cb.Tag.ToString();
                                break;
                            }
                            else
                            {
                                cb.Text = temp;
                                FieldValues[i] = temp;
                                FieldNames[i] = cb.Tag.ToString();
                                break;
                            }

                        }
                    }
                }

            }

        }

        /// <summary>
        /// Creates one label/ComboBox pair per field definition, lays them out in rows of two, and
        /// sizes the panel and the form to fit.
        /// </summary>
        private void addzd()
        {
            RecordView.RowFilter = "表名='" + ExtraTableName + "'";
            RecordView.Sort = "顺序 asc";
            int j = 0;
            int i = 0;
            // This pass only counts the filtered rows, and the count sizes every array below.
            foreach (DataRowView dr in RecordView)
            {
                i++;

            }


            //新建变量
            FieldValues = new string[i];
            FieldNames = new string[i];

            //以lbLength字段长度建标签，以txLength长度建立文本框

            SizeF sz = label1.CreateGraphics().MeasureString(LayoutSettings.lbLength, label1.Font);
            int lbLength = Convert.ToInt32(sz.Width);
            sz = label1.CreateGraphics().MeasureString(LayoutSettings.txLength, label1.Font);
            int txLength = Convert.ToInt32(sz.Width);
            // Control height is 6/5 of the text height, using integer division; a 12-pixel height
            // gives 72/5 = 14.
            int maxheight = Convert.ToInt32(sz.Height) * 6 / 5;//控件高度

            LayoutSettings.coljg = 15;
            j = 0;
            double t = 0;


            // The column count is fixed at 2, so the branch below always narrows coljg to 10; row
            // is the ceiling of fields/2, e.g. 5 fields give 3.
            LayoutSettings.ColumnCount = 2;//列数
            //标签，文本框之间的间距太小时，降低控件间的间距
            if (LayoutSettings.ColumnCount != 1)
            {
                LayoutSettings.coljg = 10;
            }
            if (LayoutSettings.ColumnCount != 0)
            {
                LayoutSettings.row = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(i) / LayoutSettings.ColumnCount));
            }

            ComboBox[] cb = new ComboBox[i];
            Label[] lb = new Label[i];
            j = 0;

            int W = LayoutSettings.leftjg;
            int H = LayoutSettings.TopMargin;
            foreach (DataRowView dr in RecordView)
            {
                lb[j] = new Label();
                lb[j].Location = new Point(W, H);
                lb[j].Text = dr["名称"].ToString();
                lb[j].Name = "lb" + j.ToString();
                lb[j].Size = new Size(lbLength, maxheight);

                cb[j] = new ComboBox();
                cb[j].Location = new Point(W + lbLength, H);
                cb[j].Tag = dr["名称"].ToString();

                cb[j].Name = "cb" + j.ToString();
                cb[j].Size = new Size(txLength, maxheight);
                cb[j].KeyPress += new KeyPressEventHandler(cb_KeyPress);

                // 选择型 fields become pick-only lists, which addxzzd later fills; all other fields
                // become free-text boxes.
                if (dr["类型"].ToString() == "选择型")
                {
                    cb[j].DropDownStyle = ComboBoxStyle.DropDownList;
                }
                else
                {
                    cb[j].DropDownStyle = ComboBoxStyle.Simple;
                }


                // Odd j (after the 1st, 3rd and later fields) moves W right by one label-plus-box
                // width and widens the panel for two columns; even j returns W to the left margin
                // and moves H down one row. With j=1, W becomes 15+10+txLength+lbLength; with j=2,
                // W is reset to 15.
                j = j + 1;//j为数据库字段递增号
                t = j;
                double t1 = Convert.ToDouble(t / 2);
                double t2 = (Math.Floor(Convert.ToDouble(t / 2)));
                //最大两列
                if (t1 != t2)
                {
                    W = W + LayoutSettings.coljg + txLength + lbLength;
                    panel3.Width = W + LayoutSettings.leftjg + LayoutSettings.coljg + txLength + lbLength;
                }
                else
                {
                    W = LayoutSettings.leftjg;
                    H = H + LayoutSettings.rowjg + maxheight;
                }

            }

            panel3.Left = 0;
            // With an odd count H still points at the last row, so adding one row height covers
            // it; with an even count H has already advanced, so the panel ends with one spare row.
            panel3.Height = H + LayoutSettings.rowjg + maxheight;
            this.Width = panel3.Width;
            // The form height is raised to at least 340.
            this.Height = panel3.Height + panel3.Top;//this.Height 如果小于上边+下边总和，窗口太矮会出现滚动条
            if (this.Height < 340)
            {
                this.Height = 340;
            }

            // The controls are added only after the layout loop, so addxzzd, called next, sees
            // every generated box.
            panel3.Controls.AddRange(cb);
            panel3.Controls.AddRange(lb);
            //添加下拉值
            addxzzd();
            CenterToScreen();
        }

        /// <summary>
        /// Fills each pick-list box from the dictionary, using its field name (Tag) under the "教师"
        /// category; free-text boxes are skipped.
        /// </summary>
        private void addxzzd()
        {
            foreach (Control ctr in panel3.Controls)
            {
                if (ctr.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    ComboBox cb = (ComboBox) ctr;
                    if (cb.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        CommonUtil.FillDictComboBox(cb.Tag.ToString(), "教师", cb);
                    }

                }
            }
        }

        /// <summary>
        /// On Enter, gathers the digit characters of the box name and focuses the box whose number
        /// is one higher, so "cb3" moves to "cb4"; on the last box nothing matches and focus stays.
        /// </summary>
        private void cb_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            //判断回车
            if (e.KeyChar == 13)
            {
                string cbs = cb.Name;
                string cbs2 = null;
                foreach (char c in cbs)
                {
                    if (c >= 48 && c <= 58) cbs2 += c;
                }
                cbs2 = (Convert.ToInt32(cbs2) + 1).ToString();

                foreach (Control ctr in panel3.Controls)
                {
                    if (ctr.Name == "cb" + cbs2.ToString())
                    {
                        ctr.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Counts each character as 2 when Encoding.Default needs more than one byte for it, and as
        /// 1 otherwise, so "ab" plus one multi-byte character gives 4; the result depends on the
        /// system's default encoding.
        /// </summary>
        public int Text_Length(string Text)
        {
            int mylen = 0;//初始化统计长度
            for (int i = 0; i < Text.Length; i++)//遍历字符串
            {
                byte[] temp = Encoding.Default.GetBytes(Text.Substring(i, 1));//将字符串转换为字节数组
                if (temp.Length > 1)//如果数组的长度大于1，代表是双字节字符
                {
                    mylen = mylen + 2;//长度+2
                }
                else//否则代表单字节
                {
                    mylen = mylen + 1;//长度+1
                }
            }

            return mylen;//返回长度
        }

        /// <summary>
        /// Validates each ComboBox against its definition row and stops at the first failure,
        /// showing a message and focusing the box without saving; only when every check passes does
        /// it write and log.
        /// </summary>
        private void Checksave(Boolean IsEditMode)
        {
            // The filter and sort are reapplied so that only this table's definitions are matched.
            RecordView.RowFilter = "表名='" + ExtraTableName + "'";
            RecordView.Sort = "顺序 asc";
            //检查文本的正确性
            foreach (Control ctr in panel3.Controls)
            {
                if (ctr.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    foreach (DataRowView dr in RecordView)
                    {
                        // An empty box fails when its row's 必填 is "是", and fields named 编号 or 姓名
                        // are always treated as required.
                        if (dr["名称"].ToString() == ctr.Tag.ToString() && ctr.Text.Length == 0)
                        {
                            if (dr["必填"].ToString() == "是")
                            {
                                CommonUtil.msgerr("【" + dr["名称"].ToString() + "】必须填写！");
                                ctr.Focus();
                                return;
                            }
                            if (dr["名称"].ToString() == "编号")
                            {
                                CommonUtil.msgerr("【编号】必须填写！");
                                ctr.Focus();
                                return;
                            }
                            if (dr["名称"].ToString() == "姓名")
                            {
                                CommonUtil.msgerr("【姓名】必须填写！");
                                ctr.Focus();
                                return;
                            }
                        }
                        if (dr["名称"].ToString() == ctr.Tag.ToString() && ctr.Text.Length > 0)
                        {
                            // Pick-list and text fields are limited to 长度 in Text_Length units, so
                            // a 长度 of 10 allows five double-byte characters or ten single-byte
                            // ones.
                            if (dr["类型"].ToString() == "选择型" || dr["类型"].ToString() == "文本型")
                            {
                                int dr2 = Text_Length(ctr.Text);
                                int dr3 = Convert.ToInt32(dr["长度"].ToString());
                                if (dr2 > dr3)
                                {
                                    CommonUtil.msgerr("【" + ctr.Tag.ToString() + "】长度超过：" + dr["长度"].ToString() + "(汉字长度为2，字母为1）！");
                                    ctr.Focus();
                                    return;
                                }
                            }

                            if (dr["类型"].ToString() == "日期型" && !(CommonUtil.Isdate(ctr.Text)))
                            {
                                CommonUtil.msgerr("【" + ctr.Tag.ToString() + "】 应是日期型数据！请重输！");
                                ctr.Focus();
                                return;
                            }


                            if (dr["类型"].ToString() == "数值型" && (!CommonUtil.IsNumber(ctr.Text)))
                            {
                                CommonUtil.msgerr("【" + ctr.Tag.ToString() + "】 应是数值型数据！请重输！");
                                ctr.Focus();
                                return;
                            }
                        }

 
                    }
                }
            }

            this.Cursor = Cursors.WaitCursor;
            // GetColumn is called before htdata is filled; each value is stored under the box's
            // field name.
            Tbjsdata bll1 = new Tbjsdata();
            bll1.Tbname = ExtraTableName;
            bll1.Lb = ExtraTableName;
            bll1.GetColumn();
            foreach (Control ctr in panel3.Controls)
            {
                if (ctr.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    bll1.htdata[ctr.Tag.ToString()] = ((ComboBox) ctr).Text;
                }
            }

            // Edit mode updates the row identified by id and add mode inserts it under
            // RecordNumber; each path writes its own log entry.
            if (IsEditMode)//修改
            {
                bll1.updatefjb(id);
                //保存日志
                CommonUtil.addlog("修改", "修改编号为：" + RecordNumber + "的【" + ExtraTableName + "】信息", "");

            }
            else
            {
                bll1.addfjb(RecordNumber);
                //保存日志
                CommonUtil.addlog("增加", "增加编号为：" + RecordNumber + "的【" + ExtraTableName + "】信息", "");
            }
            this.Cursor = Cursors.Default;
            TimerCloseMsg.StartKiller();
            if (IsEditMode)
            {
                CommonUtil.msginfo("修改成功");
            }
            else
            {
                CommonUtil.msginfo("添加成功");
            }

        }

        /// <summary>
        /// Branches on id, not IsEditMode: id 0 needs the add lock and the add permission, and any
        /// other id needs the modify lock and the modify permission; any failure returns before
        /// Checksave.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (id == 0)
            {
                Tbjsfjb bll = new Tbjsfjb();
                if (!bll.GetZjLock(ExtraTableName))
                {
                    CommonUtil.msginfo("当前数据已锁定，不能增加！","提示");
                    return;
                }
                string mk = "增加教师附加信息";
                if (!userqx.jcqx(mk))
                {
                    CommonUtil.msgerr("你不具有管理 " + mk + " 的权限");
                    return;
                }
            }
            else
            {
                Tbjsfjb bll = new Tbjsfjb();
                if (!bll.GetXgLock(ExtraTableName))
                {
                    CommonUtil.msginfo("当前数据已锁定，不能修改！", "提示");
                    return;
                }
                string mk = "修改教师附加信息";
                if (!userqx.jcqx(mk))
                {
                    CommonUtil.msgerr("你不具有管理 " + mk + " 的权限");
                    return;
                }
            }
            Checksave(IsEditMode);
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
        /// label1 stays hidden and only supplies the font that addzd measures with; the exit button
        /// closes the form through an anonymous handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripSeparator2,
            this.toolStripButton7,
            this.toolStripSeparator3});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(552, 35);
            this.toolStrip2.TabIndex = 11;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = global::calnotra.Properties.Resources.Icon0100;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(33, 32);
            this.toolStripButton5.Text = "保存";
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = global::calnotra.Properties.Resources.exit;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(33, 32);
            this.toolStripButton7.Text = "退出";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += delegate { this.Close(); };
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(0, 33);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(384, 170);
            this.panel3.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // TeacherExtraInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 273);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TeacherExtraInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "录入教师附加表";
            this.Load += new System.EventHandler(this.TeacherExtraInfoForm_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
