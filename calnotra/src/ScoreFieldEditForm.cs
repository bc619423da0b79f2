/*
 * Creates or edits one score field definition through the Tbcjglzd business object. The caller
 * sets xg, and id when editing, before the form is shown. On load the form either fills its
 * controls from the stored row via bdsj() or prefills a display order for a new field. The save
 * button validates the inputs and then routes to add() or update(). Both copy the controls onto a
 * fresh Tbcjglzd and store each check box as "是" or "否". Edit mode keeps the name, type and length
 * as first loaded, so update() can pass the old values next to the new ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.DBUtility;

namespace calnotra
{
    public class ScoreFieldEditForm : Form
    {
        /// <summary>
        /// Type and length as loaded in edit mode. update() passes them to Update as the previous
        /// values, next to the new ones on the model.
        /// </summary>
        private string zdlx = "";
        private string zdcd = "";
        /// <summary>
        /// Set by bdsj() to the name as loaded, and passed to Update as the previous name. In
        /// create mode it is never assigned by this form.
        /// </summary>
        public string zdname;
        public string tbname;
        /// <summary>
        /// Row id of the field being edited. bdsj() and update() both read it, so it must be set
        /// before the form loads in edit mode.
        /// </summary>
        public int id;
        /// <summary>
        /// True selects edit mode. It defaults to false, so a form shown without setting it creates
        /// a new field.
        /// </summary>
        public Boolean xg;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.GroupBox groupControl1;
        private System.Windows.Forms.CheckBox checkEdit4;
        private System.Windows.Forms.CheckBox checkEdit5;
        private System.Windows.Forms.CheckBox checkEdit3;
        private System.Windows.Forms.TextBox textEdit3;
        private System.Windows.Forms.Label labelControl5;
        private System.Windows.Forms.Label labelControl4;
        private System.Windows.Forms.TextBox textEdit2;
        private System.Windows.Forms.Label labelControl3;
        private System.Windows.Forms.ComboBox comboBoxEdit1;
        private System.Windows.Forms.Label labelControl2;
        private System.Windows.Forms.TextBox textEdit1;
        private System.Windows.Forms.Label labelControl1;
        private System.Windows.Forms.CheckBox checkEdit1;

        /// <summary>
        /// Only builds the controls. Data is loaded in the Load handler, so fields the caller sets
        /// after construction and before showing still take effect.
        /// </summary>
        public ScoreFieldEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once, when the form is first shown.
        /// </summary>
        private void ScoreFieldEditForm_Load(object sender, EventArgs e)
        {
            comboBoxEdit1.Items.Add("文本型");
            comboBoxEdit1.Items.Add("选择型");
            comboBoxEdit1.Items.Add("数值型");
            comboBoxEdit1.Items.Add("日期型");
            // Items are added before bdsj() assigns the loaded type text, so that text can match
            // an entry in the drop-down list.
            comboBoxEdit1.DropDownStyle = ComboBoxStyle.DropDownList;
            // The caller sets xg, and id in edit mode, before the form loads. Otherwise the form
            // creates a new field.
            if (xg)
            {
                bdsj();
                simpleButton1.Text = "修改";
            }
            else
            {
                Bririnor.BLL.Tbcjglzd dal = new Bririnor.BLL.Tbcjglzd();
                // A new field's display order is prefilled from getmaxid().
                textEdit3.Text = dal.getmaxid().ToString();
            }
        }
        /// <summary>
        /// Reads the row with this form's id into a business object, copies each property into its
        /// control, and records the loaded type and length for update().
        /// </summary>
        private void bdsj()
        {
            Bririnor.BLL.Tbcjglzd cls = new Bririnor.BLL.Tbcjglzd();
            // GetModel fills cls's own properties, which the lines below read. Its return value is
            // not used.
            cls.GetModel(Convert.ToInt32(id))
            ;
            textEdit1.Text = cls.名称;
            // Captured before any edit. update() passes this as the old name, together with zdlx
            // and zdcd.
            this.zdname = textEdit1.Text;
            comboBoxEdit1.Text = cls.类型;
            textEdit2.Text = cls.长度.ToString()
            ;

            // Flags are stored as "是"/"否". Any other stored value shows as unchecked.
            if (cls.使用 == "是")
                checkEdit3.Checked = true;
            else
                checkEdit3.Checked = false;

            if (cls.修改 == "是")
                checkEdit5.Checked = true;
            else
                checkEdit5.Checked = false;
            if (cls.显示 == "是")
                checkEdit4.Checked = true;
            else
                checkEdit4.Checked = false;
            if (cls.显示总分后 == "是")
                checkEdit1.Checked = true;
            else
                checkEdit1.Checked = false;
            textEdit3.Text = cls.顺序.ToString();
            // The type and length are taken from the model rather than back from the controls, so
            // they hold exactly the stored values.
            zdlx = cls.类型;
            zdcd = cls.长度.ToString();
            // System-defined fields lock name, type and length. Disabled boxes keep the loaded
            // text, so update() writes back the same values.
            if (cls.属性 == "系统定义")
            {
                groupControl1.Text = "请修改(系统定义字段不能修改名称和类型)";
                textEdit1.Enabled = false;
                comboBoxEdit1.Enabled = false;
                textEdit2.Enabled = false;
            }
        }
       
        /// <summary>
        /// Save button handler. Each failed check shows a message, focuses the control at fault and
        /// returns, so one click reports at most one problem and nothing is written until every
        /// check passes.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Trial copies are refused before any input is validated.
            if (PublicSy.IsTrial)
            {
                CommonUtil.msgerr("试用版本不具有此功能");
                return;
            }
            if (textEdit1.Text == "")
            {
                CommonUtil.msginfo("字段名称不能为空");
                textEdit1.Focus();
                return;
            }
            // Rejects names that are a whole number, e.g. "123".
            if (CommonUtil.IsNumber(textEdit1.Text))
            {
                CommonUtil.msginfo("字段名称不能为数字");
                textEdit1.Focus();
                return;
            }
            // Trimming happens after the empty and number checks, so those checks see the
            // untrimmed text. The trimmed name is what add() and update() store.
            textEdit1.Text = textEdit1.Text.Trim();//去处两端空格
            if (comboBoxEdit1.Text == "")
            {
                CommonUtil.msginfo("请选择字段类型");
                comboBoxEdit1.Focus();
                return;
            }
            // Length is required and checked only for the text type. Other types may leave it
            // empty.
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
            // The mode fixed at load also picks the save path. The form stays open after either
            // path, so several fields can be added in a row.
            if (this.xg)
            {
                this.update();
            }
            else
            {
                this.add();

            }
        }
        /// <summary>
        /// Builds a new Tbcjglzd from the controls and calls Add. A name that already exists as a
        /// column is handled before any property is set.
        /// </summary>
        private void add()
        {
            Bririnor.BLL.Tbcjglzd dal = new Bririnor.BLL.Tbcjglzd();
            // An existing column is deleted only after the user confirms. Declining aborts without
            // adding anything.
            if (dal.ColumnExists(textEdit1.Text))
            {
                if (CommonUtil.Confirm("字段【" + textEdit1.Text + "】已存在，不能重复新建！请问是否先删除此字段？"))
                {
                    // The success message follows the call directly, and adding then proceeds with
                    // the same name.
                    dal.Delete(textEdit1.Text);
                    CommonUtil.msginfo("删除字段成功！");
                }
                else
                {
                    return;
                }
            }//如果字段存在，先删除字段
            dal.名称 = textEdit1.Text;//设置字段名称
            dal.类型 = comboBoxEdit1.Text;//设置字段类型
            // Non-text types may leave length empty, which is stored as 0.
            if (textEdit2.Text != "" && CommonUtil.IsNumber(textEdit2.Text))
            {
                dal.长度 = Convert.ToInt32(textEdit2.Text);
            }
            else
            {
                dal.长度 = 0;
            }
            if (checkEdit3.Checked == true)
            {
                dal.使用 = "是";
            }
            else
            {
                dal.使用 = "否";
            }
            if (checkEdit4.Checked == true)
            {
                dal.显示 = "是";
            }
            else
            {
                dal.显示 = "否";
            }
            if (checkEdit5.Checked == true)
            {
                dal.修改 = "是";
            }
            else
            {
                dal.修改 = "否";
            }
            if (checkEdit1.Checked == true)
            {
                dal.显示总分后 = "是";
            }
            else
            {
                dal.显示总分后 = "否";
            }
            // textEdit3 already passed the number check in the click handler, and this conversion
            // relies on that check.
            dal.顺序 = Convert.ToInt32(textEdit3.Text);
            if (dal.Add())
            {
                CommonUtil.msginfo("新建字段成功！");
                textEdit1.Text = "";
                // After a successful add, the name is cleared and the order is bumped for the next
                // field, e.g. 7 becomes 8. Type, length and flags stay as entered.
                textEdit3.Text = (Convert.ToInt32(textEdit3.Text) + 1).ToString();
            }
            else
            {
                CommonUtil.msgerr("新建字段失败！");
            }
        }
        /// <summary>
        /// Applies the controls to the stored row with this form's id and calls Update with the
        /// name, type and length captured in bdsj().
        /// </summary>
        private void update()
        {
            Bririnor.BLL.Tbcjglzd dal = new Bririnor.BLL.Tbcjglzd();
            // Load the stored row first, so properties this form never sets keep their stored
            // values.
            dal.GetModel(this.id);
            dal.名称 = textEdit1.Text;//设置字段名称
            dal.类型 = comboBoxEdit1.Text;//设置字段类型
            if (checkEdit3.Checked == true)
            {
                dal.使用 = "是";
            }
            else
            {
                dal.使用 = "否";
            }//是否使用
            // An empty length leaves the loaded length unchanged here, whereas add() stores 0.
            if (textEdit2.Text != "" && CommonUtil.IsNumber(textEdit2.Text))
            {
                dal.长度 = Convert.ToInt32(textEdit2.Text);
            }
            if (checkEdit4.Checked == true)
            {
                dal.显示 = "是";
            }
            else
            {
                dal.显示 = "否";
            }//是否显示
            if (checkEdit1.Checked == true)
            {
                dal.显示总分后 = "是";
            }
            else
            {
                dal.显示总分后 = "否";
            }//是否显示在总分后
            // Converted the same way as in add(), relying on the earlier number check.
            dal.顺序 = Convert.ToInt32(textEdit3.Text);
            if (checkEdit5.Checked == true)
            {
                dal.修改 = "是";
            }
            else
            {
                dal.修改 = "否";
            }//是否允许修改
            // The id is set explicitly so Update targets the row being edited.
            dal.id = id;
            // The new values travel on the model, and the three arguments carry the values as
            // first loaded. Only a message reports the outcome, and the form stays open.
            if (dal.Update(this.zdname,this.zdlx,this.zdcd))
            {
                CommonUtil.msginfo("修改成功!");
            }
            else
            {
                CommonUtil.msgerr("修改出错！");

            }
        }
        /// <summary>
        /// Closes the form without saving. Any edits not yet saved are discarded.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form dispose itself
        /// and its controls.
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
        /// Designer layout. All four check boxes start checked, so a new field stores "是" for every
        /// flag unless the user clears one. The save button's initial text is replaced in edit mode
        /// by the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.checkEdit1 = new System.Windows.Forms.CheckBox();
            this.checkEdit4 = new System.Windows.Forms.CheckBox();
            this.checkEdit5 = new System.Windows.Forms.CheckBox();
            this.checkEdit3 = new System.Windows.Forms.CheckBox();
            this.textEdit3 = new System.Windows.Forms.TextBox();
            this.labelControl5 = new System.Windows.Forms.Label();
            this.labelControl4 = new System.Windows.Forms.Label();
            this.textEdit2 = new System.Windows.Forms.TextBox();
            this.labelControl3 = new System.Windows.Forms.Label();
            this.comboBoxEdit1 = new System.Windows.Forms.ComboBox();
            this.labelControl2 = new System.Windows.Forms.Label();
            this.textEdit1 = new System.Windows.Forms.TextBox();
            this.labelControl1 = new System.Windows.Forms.Label();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(325, 195);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(70, 29);
            this.simpleButton2.TabIndex = 5;
            this.simpleButton2.Text = "退出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(249, 194);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(71, 30);
            this.simpleButton1.TabIndex = 4;
            this.simpleButton1.Text = "新建";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.checkEdit4);
            this.groupControl1.Controls.Add(this.checkEdit5);
            this.groupControl1.Controls.Add(this.checkEdit3);
            this.groupControl1.Controls.Add(this.textEdit3);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(12, 9);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(387, 161);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "请输入";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Checked = true;
            this.checkEdit1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit1.Location = new System.Drawing.Point(251, 99);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(78, 16);
            this.checkEdit1.TabIndex = 16;
            this.checkEdit1.Text = "显示在总分后";
            // 
            // checkEdit4
            // 
            this.checkEdit4.Checked = true;
            this.checkEdit4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit4.Location = new System.Drawing.Point(168, 99);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Size = new System.Drawing.Size(78, 16);
            this.checkEdit4.TabIndex = 15;
            this.checkEdit4.Text = "显示该字段";
            // 
            // checkEdit5
            // 
            this.checkEdit5.Checked = true;
            this.checkEdit5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit5.Location = new System.Drawing.Point(93, 99);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Size = new System.Drawing.Size(84, 16);
            this.checkEdit5.TabIndex = 14;
            this.checkEdit5.Text = "允许修改";
            // 
            // checkEdit3
            // 
            this.checkEdit3.Checked = true;
            this.checkEdit3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit3.Location = new System.Drawing.Point(11, 99);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Size = new System.Drawing.Size(98, 16);
            this.checkEdit3.TabIndex = 12;
            this.checkEdit3.Text = "启用该字段";
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new System.Drawing.Point(87, 130);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(80, 21);
            this.textEdit3.TabIndex = 11;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 130);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 12);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "字段显示顺序号";
            // 
            // labelControl4
            // 
            this.labelControl4.ForeColor = System.Drawing.Color.Black;
            this.labelControl4.Location = new System.Drawing.Point(184, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(197, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "*不能重复添加字段,不能含：,'()";
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(237, 63);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(116, 21);
            this.textEdit2.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(189, 66);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(41, 12);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "字段长度";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(61, 63);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Size = new System.Drawing.Size(117, 20);
            this.comboBoxEdit1.TabIndex = 4;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 12);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "字段类型";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(61, 27);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(116, 21);
            this.textEdit1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(41, 12);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "字段名称";
            // 
            // ScoreFieldEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 236);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScoreFieldEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建字段";
            this.Load += new System.EventHandler(this.ScoreFieldEditForm_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
