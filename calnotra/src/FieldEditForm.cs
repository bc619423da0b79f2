/*
 * Creates or edits one field definition of a table through the Tbxjglzd business object. The
 * caller sets tbname and, for editing, a nonzero id before showing the form. On Load, a nonzero id
 * loads that record into the controls and records its name, type and length; zero prefills the
 * order number from getmaxid. The save button validates the inputs, then routes to update or add
 * by the same id test. Picking a type resets the length box, and checking card display also checks
 * the enable box.
 */
using System;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    public partial class FieldEditForm : Form
    {
        /// <summary>
        /// Name of the field as bdsj loaded it. update passes it to Update with the edited model,
        /// so it keeps the pre-edit name even after textEdit1 changes. It stays null in add mode.
        /// </summary>
        public string OriginalFieldName;
        /// <summary>
        /// Table the field belongs to, set by the caller. getmaxid, Add, Delete and Update receive
        /// it unchanged.
        /// </summary>
        public string tbname;
        /// <summary>
        /// Type and length text captured at load in edit mode and passed to Update next to the new
        /// values. Both stay empty when adding.
        /// </summary>
        string zdlx = "";
        string zdcd = "";
        /// <summary>
        /// Record key of the field being edited. A value of 0 selects add mode in Load, in the save
        /// handler and in the choice-length check.
        /// </summary>
        public int id;
        public FieldEditForm()
        {
            InitializeComponent();

        }
        /// <summary>
        /// The four type items are added here, and the list style blocks free typing, so
        /// comboBoxEdit1.Text is either one of them or empty when nothing is picked. They must
        /// exist before bdsj sets the type text, so that the text can select an item.
        /// </summary>
        private void frmzd_Load(object sender, EventArgs e)
        {
            comboBoxEdit1.Items.Add("文本型");
            comboBoxEdit1.Items.Add("选择型");
            comboBoxEdit1.Items.Add("数值型");
            comboBoxEdit1.Items.Add("日期型"); 
            comboBoxEdit1.DropDownStyle = ComboBoxStyle.DropDownList;
            if (id != 0)
            {
                bdsj();
                this.simpleButton1.Text = "修改";
            }
            else
            {
                // For a new field, the order box starts at whatever getmaxid returns for tbname.
                // add increments it after each successful insert.
                Bririnor.BLL.Tbxjglzd xjglzd = new Bririnor.BLL.Tbxjglzd();
                this.textEdit3.Text = xjglzd.getmaxid(this.tbname).ToString();
            }
        }
        /// <summary>
        /// Copies the stored record into the controls. Each flag column is a 是/否 string; any value
        /// other than 是 leaves its box unchecked.
        /// </summary>
        void bdsj()
        {
            Bririnor.BLL.Tbxjglzd tbxjglzd = new Bririnor.BLL.Tbxjglzd();
            tbxjglzd.GetModel(Convert.ToInt32( id));
            this.textEdit1.Text = tbxjglzd.名称;
            this.OriginalFieldName = textEdit1.Text;
            // When the stored type matches an item, setting the text selects it and raises
            // SelectedIndexChanged, which overwrites the length box with 50, 30 or 0. The stored
            // length is written on the next line so that it wins; swapping the two lines would
            // show the default instead.
            this.comboBoxEdit1.Text = tbxjglzd.类型;
            this.textEdit2.Text = tbxjglzd.长度.ToString();
            if (tbxjglzd.使用 == "是")
            {
                this.checkEdit3.Checked = true;
            }
            else
            {
                checkEdit3.Checked = false;
            }
            if (tbxjglzd.必填 == "是")
            {
                this.checkEdit5.Checked = true;
            }
            else
            {
                checkEdit5.Checked = false;
            }
            if (tbxjglzd.表格窗口显示 == "是")
            {
                this.checkEdit4.Checked = true;
            }
            else
            {
                checkEdit4.Checked = false;
            }
            // checkEdit1 starts checked, so setting it true raises no CheckedChanged. Setting it
            // false does, but the handler acts only on true, so the enable box set above is kept.
            if (tbxjglzd.卡片窗口显示 == "是")
            {
                this.checkEdit1.Checked = true;
            }
            else
            {
                checkEdit1.Checked = false;
            }
            if (tbxjglzd.树形 == "是")
            {
                this.checkEdit2.Checked = true;
            }
            else
            {
                checkEdit2.Checked = false;
            }
            if (tbxjglzd.修改 == "是")
            {
                this.checkEdit6.Checked = true;
            }
            else
            {
                checkEdit6.Checked = false;
            }
            this.textEdit3.Text = tbxjglzd.顺序.ToString();
            zdlx = tbxjglzd.类型;
            zdcd =tbxjglzd.长度.ToString();
            // System-defined fields lock name, type and length. The disabled length box still
            // holds its text, so update still parses it.
            if (tbxjglzd.属性 == "系统定义")
            {
                groupControl1.Text = "请修改(系统定义字段不能修改名称和类型)";
                textEdit1.Enabled = false;
                comboBoxEdit1.Enabled = false;
                textEdit2.Enabled = false;
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validation stops at the first failure with a message and often focuses the offending
        /// box; nothing is saved unless every check passes. When PublicSy.IsTrial is true, the save
        /// is refused before any check.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (PublicSy.IsTrial == true)
            {
                CommonUtil.msgerr("试用版本不具有此功能");
                return;
            }
            if (textEdit1.Text == "")
            {
                CommonUtil.msginfo("请输入字段名称");
                textEdit1.Focus();
                return;
            }
            // Trimming happens after the empty check, so the character and number checks below see
            // the trimmed name.
            textEdit1.Text = textEdit1.Text.Trim();

            // Each forbidden character is tested in turn, so a name holding several reports only
            // the first in this order: backslash, slash, dot, 、, (, ).
            if (textEdit1.Text.IndexOf("\\") >=0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:\\");
                return;
            }
            if (textEdit1.Text.IndexOf("/") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:/");
                return;
            }
            if (textEdit1.Text.IndexOf(".") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:.");
                return;
            }
            if (textEdit1.Text.IndexOf("、") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:、");
                return;
            }
            if (textEdit1.Text.IndexOf("(") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:(");
                return;
            }
            if (textEdit1.Text.IndexOf(")") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:)");
                return;
            }
            // Rejects 照片 only when tbname is exactly tbxj.
            if (tbname == "tbxj" && textEdit1.Text == "照片")
            {
                CommonUtil.msginfo("在学籍字段中已有一个照片字段！");
                textEdit1.Focus();
                return;
            }
            if (CommonUtil.IsNumber(textEdit1.Text))
            {
                CommonUtil.msginfo("字段名称不能为数字");
                textEdit1.Focus();
                return;
            }
            if (comboBoxEdit1.Text == "")
            {
                CommonUtil.msginfo("请选择字段类型");
                comboBoxEdit1.Focus();
                return;
            }
            // Text fields need a typed length; a choice length must be a number when given or when
            // adding. Other types get theirs from the type handler.
            if (comboBoxEdit1.Text == "选择型" && (textEdit2.Text != "" || id == 0) && !CommonUtil.IsNumber(textEdit2.Text))
            {
                CommonUtil.msginfo("选择型字段长度是一个数字！请重新输入！");
                textEdit2.Focus();
                return;
            }
            if (comboBoxEdit1.Text == "文本型")
            {
                if (textEdit2.Text == "")
                {
                    CommonUtil.msginfo("文本型字段，请输入长度");
                    textEdit2.Focus();
                    return;
                }
                if (!CommonUtil.IsNumber(textEdit2.Text))
                {
                    CommonUtil.msginfo("文本型字段长度是一个数字！请重新输入！");
                    textEdit2.Focus();
                    return;
                }
            }
            // Both save paths convert this text to an int, so it must be present and pass IsNumber
            // here.
            if (textEdit3.Text == "")
            {
                CommonUtil.msginfo("请输入显示顺序号");
                textEdit3.Focus();
                return;
            }
            if (!CommonUtil.IsNumber(textEdit3.Text))
            {
                CommonUtil.msginfo("显示顺序号是一个数字！请重新输入！");
                textEdit3.Focus();
                return;
            }
            // Same test as in Load: id 0 means the form was opened to create a field.
            if (id != 0)
            {
                update();
            }
            else
            {
                add();
            }

        }

        /// <summary>
        /// Inserts a new field record. Only the existence test uses tbname1; Delete and Add receive
        /// tbname as passed, so a table called 学籍 is checked as tbxj but written under 学籍.
        /// </summary>
        void add()
        {
            string tbname1 = this.tbname;
            if (this.tbname == "学籍")
            {
                tbname1 = "tbxj";
                               
            }
           
            Bririnor.BLL.Tbxjglzd tbxjglzd = new Bririnor.BLL.Tbxjglzd();
            if (tbxjglzd.ColumnExists(textEdit1.Text, tbname1))
            {
                // When the name already exists, the user may delete it and carry on creating it
                // anew. Declining aborts without changes.
                if (CommonUtil.Confirm("字段【" + textEdit1.Text + "】已存在，不能重复新建！请问是否先删除此字段？"))
                {
                    tbxjglzd.Delete(tbname, textEdit1.Text);
                    CommonUtil.msginfo("删除字段成功！");
                }
                else
                {
                    return;
                }
            }
            tbxjglzd.名称 = textEdit1.Text;
            tbxjglzd.类型 = comboBoxEdit1.Text;
            // For 数值型 and 日期型 the type handler has set the length box to 0, so this parses 0. Text
            // and choice lengths were checked as numbers in the save handler.
            tbxjglzd.长度 = Convert.ToInt32(textEdit2.Text);
            if (this.checkEdit3.Checked)
            {
                tbxjglzd.使用 = "是";
            }
            else
            {
                tbxjglzd.使用 = "否";
            }
            if (this.checkEdit1.Checked)
            {
                tbxjglzd.卡片窗口显示 = "是";
            }
            else
            {
                tbxjglzd.卡片窗口显示 = "否";
            }
            if (this.checkEdit4.Checked == true)
            {
                tbxjglzd.表格窗口显示 = "是";
            }
            else
            {
                tbxjglzd.表格窗口显示 = "否";
            }
            if (this.checkEdit2.Checked)
            {
                tbxjglzd.树形 = "是";
            }
            else
            {
                tbxjglzd.树形 = "否";
            }
            if (this.checkEdit5.Checked)
            {
                tbxjglzd.必填 = "是";
            }
            else
            {
                tbxjglzd.必填 = "否";
            }
            if (this.checkEdit6.Checked)
            {
                tbxjglzd.修改 = "是";
            }
            else
            {
                tbxjglzd.修改 = "否";
            }
            tbxjglzd.顺序 = Convert.ToInt32(textEdit3.Text);
            if (tbxjglzd.Add(tbname))
            {
                CommonUtil.msginfo("新建字段成功！");
                textEdit1.Text = "";
                // After a success the form stays open for the next field: the name is cleared and
                // the order number advances, e.g. 7 becomes 8.
                textEdit3.Text = (Convert.ToInt32(textEdit3.Text) + 1).ToString();
                
            }
            else
            {
                CommonUtil.msgerr("新建字段失败！");
            }

        }
        /// <summary>
        /// Loads the record by id, overwrites its editable columns from the controls, and saves it
        /// with the name, type and length captured at load passed alongside, so Update receives
        /// both old and new values. The form stays open afterwards.
        /// </summary>
        void update()
        {
            Bririnor.BLL.Tbxjglzd tbxjglzd = new Bririnor.BLL.Tbxjglzd();
            tbxjglzd.GetModel(this.id);
            tbxjglzd.名称 = textEdit1.Text;
            tbxjglzd.类型 = comboBoxEdit1.Text;
            if (checkEdit3.Checked)
            {
                tbxjglzd.使用 = "是";
            }
            else
            {
                tbxjglzd.使用 = "否";
            }
            // An empty length box keeps the length loaded by GetModel. The save handler lets a
            // blank length through for a choice field when editing.
            if (textEdit2.Text != "")
            {
                tbxjglzd.长度 = int.Parse(textEdit2.Text);
            }
            if (checkEdit1.Checked)
            {
                tbxjglzd.卡片窗口显示 = "是";
            }
            else
            {
                tbxjglzd.卡片窗口显示 = "否";
            }
            if (checkEdit4.Checked == true)
            {
                tbxjglzd.表格窗口显示 = "是";
            }
            else
            {
                tbxjglzd.表格窗口显示 = "否";
            }
            if (checkEdit2.Checked)
            {
                tbxjglzd.树形 = "是";
            }
            else
            {
                tbxjglzd.树形 = "否";
            }
            tbxjglzd.顺序 = int.Parse(textEdit3.Text);
            if (checkEdit5.Checked)
            {
                tbxjglzd.必填 = "是";
            }
            else
            {
                tbxjglzd.必填 = "否";
            }
            if (checkEdit6.Checked)
            {
                tbxjglzd.修改 = "是";
            }
            else
            {
                tbxjglzd.修改 = "否";
            }
            tbxjglzd.id = id;
            if (tbxjglzd.Update(tbname, OriginalFieldName, zdlx, zdcd))
            {
                CommonUtil.msginfo("修改成功!");
            }
            else
            {
                CommonUtil.msgerr("修改出错！");
            }
        }
        #region 自动生成代码
        
        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.Button simpleButton1;
        private GroupBox groupControl1;
        private CheckBox checkEdit6;
        private CheckBox checkEdit4;
        private CheckBox checkEdit5;
        private CheckBox checkEdit3;
        private TextBox textEdit3;
        private Label labelControl5;
        private CheckBox checkEdit2;
        private CheckBox checkEdit1;
        private Label labelControl4;
        private TextBox textEdit2;
        private Label labelControl3;
        private ComboBox comboBoxEdit1;
        private Label labelControl2;
        private TextBox textEdit1;
        private Label labelControl1;
        #endregion
        /// <summary>
        /// Text defaults to a length of 50 and choice to 30, both editable; any other type gets
        /// length 0 with the box disabled. This runs both when the user picks a type and when bdsj
        /// sets the type text.
        /// </summary>
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit1.Text == "文本型" || comboBoxEdit1.Text == "选择型")
            {
                textEdit2.Text = "50";
                textEdit2.Enabled = true;
                checkEdit2.Checked = false;
                if (comboBoxEdit1.Text == "选择型")
                {
                    textEdit2.Text = "30";
                }
            }
            else
            {
                textEdit2.Text = "0";
                textEdit2.Enabled = false;
                if (comboBoxEdit1.Text == "选择型" && id == 0)
                {
                    checkEdit2.Checked = true;
                }
                else
                {
                    checkEdit2.Checked = false;
                }
            }
        }

        /// <summary>
        /// Checking card display forces the field to be enabled. Unchecking it leaves the enable
        /// box as it is.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit1.Checked)
            {
                this.checkEdit3.Checked = true;
            }
        }
    }
}
