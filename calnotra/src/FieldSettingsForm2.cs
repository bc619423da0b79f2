/*
 * Creates a new enrolment field or edits an existing one, depending on whether the public id is
 * zero when the form loads. Load fills the two grade pickers and the four type choices. It then
 * either reads the record through bdsj, which also keeps the original name, type and length, or
 * proposes an order number from getmaxid. The save button validates name, type, length and order
 * in that sequence. It then calls update, which reloads the record, overwrites it with the form
 * values and passes the kept originals to Tbzszd.Update, or add, which may delete a clashing
 * column before calling Tbzszd.Add. Picking a type resets the length box through
 * comboBoxEdit1_SelectedIndexChanged.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bririnor.Common;

namespace calnotra
{
    public  class FieldSettingsForm2 : Form
    {
        /// <summary>
        /// 需要设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Name as loaded by bdsj, before the user edits it. It is passed to Update together with
        /// the new name.
        /// </summary>
        public string OriginalFieldName;
        /// <summary>
        /// Zero means the dialog creates a new field. Any other value edits the record with this
        /// id.
        /// </summary>
        public int id;


        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.GroupBox groupControl1;
        private System.Windows.Forms.CheckBox checkEdit6;
        private System.Windows.Forms.CheckBox checkEdit4;
        private System.Windows.Forms.CheckBox checkEdit5;
        private System.Windows.Forms.CheckBox checkEdit3;
        private System.Windows.Forms.TextBox textEdit3;
        private System.Windows.Forms.Label labelControl5;
        private System.Windows.Forms.CheckBox checkEdit1;
        private System.Windows.Forms.TextBox textEdit2;
        private System.Windows.Forms.Label labelControl3;
        private System.Windows.Forms.ComboBox comboBoxEdit1;
        private System.Windows.Forms.Label labelControl2;
        private System.Windows.Forms.TextBox textEdit1;
        private System.Windows.Forms.Label labelControl1;
        private System.Windows.Forms.ComboBox comboBoxEdit2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelControl6;
        private System.Windows.Forms.Label labelControl4;
        /// <summary>
        /// Multi-select grade picker. bdzslj gives it a CheckedListBox drop-down, and its Text is
        /// loaded from and saved to 树形显示年级.
        /// </summary>
        private HsComboBox hsComboBox1;
        public FieldSettingsForm2()
        {

            InitializeComponent();
 
        }
        /// <summary>
        /// Type and length as loaded by bdsj. They are passed to Update next to the edited values,
        /// and both stay empty when adding.
        /// </summary>
        string zdlx = "";
        string zdcd = "";
        /// <summary>
        /// Fills both grade pickers from the grade list. The leading empty item lets the
        /// single-grade choice be left blank, which the form's hint reads as all grades.
        /// </summary>
        void bdzslj()
        {
            Bririnor.BLL.Tbzslj myTbzslj = new Bririnor.BLL.Tbzslj();
            DataSet ds1 = myTbzslj.GetList("");
            // Only the first table of the returned set is read. Each row's 名称 column supplies one
            // grade name.
            System.Data.DataTable sqldbzslj = ds1.Tables[0];


            comboBoxEdit2.Items.Add("");
            // The checked list is built locally and handed to hsComboBox1 through SetDropDown. The
            // same names therefore fill both pickers in the same order, with the blank entry only
            // in comboBoxEdit2.
            System.Windows.Forms.CheckedListBox listbox1 = new CheckedListBox();
            for (int i = 0; i < sqldbzslj.Rows.Count; i++)
            {
                comboBoxEdit2.Items.Add(sqldbzslj.Rows[i]["名称"].ToString());
                listbox1.Items.Add(sqldbzslj.Rows[i]["名称"].ToString());
            }
            hsComboBox1.CtlType = calnotra.HsComboBox.TypeC.CheckedListBox;
            hsComboBox1.SetDropDown(listbox1);
            

        
        }
        private void FieldSettingsForm2_Load(object sender, System.EventArgs e)
        {

            // Grade and type items must exist before bdsj sets the combo texts, because
            // DropDownList style only accepts text that matches an item.
            bdzslj();

            comboBoxEdit1.Items.Add("文本型");
            comboBoxEdit1.Items.Add("选择型");
            comboBoxEdit1.Items.Add("数值型");
            comboBoxEdit1.Items.Add("日期型");
            // DropDownList is set after the items exist and only allows picking from the list. The
            // type text is therefore one of the four strings compared in the type handler and the
            // click handler, and the grade text is blank or a listed name.
            comboBoxEdit1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEdit2.DropDownStyle = ComboBoxStyle.DropDownList;

            // id is only read here, so the caller must set it before the form is shown for the
            // edit path to run.
            if (id != 0)
            {
                bdsj();
                // Only the caption changes. The click handler still chooses between update and add
                // by id, not by this text.
                simpleButton1.Text = "修改";
            }
            else
            {
                // A new field starts with the order number from getmaxid.
                Bririnor.BLL.Tbzszd bll=new Bririnor.BLL.Tbzszd();
                // The proposed order number is later checked as numeric and, after each successful
                // add, raised by one.
                textEdit3.Text =Convert.ToString( bll.getmaxid());
            }
        }
        void update()
        {
            Bririnor.BLL.Tbzszd bll= new Bririnor.BLL.Tbzszd();
            // GetModel fills bll first, so properties not assigned below, such as 属性 and 公式, keep
            // their stored values.
            bll.GetModel(id);
            // On system fields the name, type and length controls are disabled, but they still
            // hold what bdsj loaded, so writing them back keeps the stored values.
            bll.名称 = textEdit1.Text;
            bll.类型 = comboBoxEdit1.Text;
            // A blank single-grade choice is saved as an empty string, which the form's hint reads
            // as all grades.
            bll.指定年级使用 = comboBoxEdit2.Text;
            bll.树形显示年级 = hsComboBox1.Text;
            // Flags are stored as the strings "是" or "否".
            if (checkEdit3.Checked == true)
            {
                bll.使用 = "是";
            }
            else
            {
                bll.使用 = "否";
            }
            // A blank length keeps the value GetModel loaded.
            if (textEdit2.Text != "")
            {
                // The click handler has already required a numeric length for text and choice
                // types, and for other types the box holds a number written by bdsj or the type
                // handler.
                bll.长度 =Convert.ToInt32( textEdit2.Text);
            }
            if (checkEdit1.Checked == true)
            {
                bll.卡片窗口显示 = "是";
            }
            else
            {
                bll.卡片窗口显示 = "否";
            }
            if (checkEdit4.Checked == true)
            {
                bll.表格窗口显示 = "是";
            }
            else
            {
                bll.表格窗口显示 = "否";
            }
            // The order box was checked as non-empty and numeric by the click handler before
            // update runs.
            bll.顺序 = Convert.ToInt32(textEdit3.Text);

            if (checkEdit5.Checked == true)
            {
                bll.必填 = "是";
            }
            else
            {
                bll.必填 = "否";
            }
            if (checkEdit6.Checked == true)
            {
                bll.修改 = "是";
            }
            else
            {
                bll.修改 = "否";
            }


            // The key is set from the form's id so the update targets the record that bdsj loaded.
            bll.id = id;
            // Update receives the originals next to the edited values. For example, renaming Age
            // to Years passes OriginalFieldName "Age" while bll.名称 is "Years", and zdlx and zdcd
            // still hold the loaded type and length.
            if (bll.Update(OriginalFieldName,zdlx,zdcd) == true)
            {
                CommonUtil.msginfo("修改成功!");
            }
            else
            {
                CommonUtil.msgerr("修改出错！");
            }
        }
        void bdsj()
        {
            Bririnor.BLL.Tbzszd bll= new Bririnor.BLL.Tbzszd();
            bll.GetModel(Convert.ToInt32(id));
            textEdit1.Text=bll.名称;
            // Captured right after loading and before the user can type, so it always holds the
            // stored name for update.
            OriginalFieldName = textEdit1.Text;
            // Setting the type fires comboBoxEdit1_SelectedIndexChanged, which writes a default
            // length. The stored length is assigned after it so the loaded value wins.
            comboBoxEdit1.Text=bll.类型;
            comboBoxEdit2.Text = bll.指定年级使用;
            hsComboBox1.Text = bll.树形显示年级;
            textEdit2.Text=bll.长度.ToString();
            // Values are trimmed and only "是" checks the box. Anything else leaves it unchecked.
            if (bll.使用.Trim()=="是")
            {
               checkEdit3.Checked=true;
            }
            else
            {
                checkEdit3.Checked = false;
            }

            if (bll.必填.Trim() == "是")
            {
                checkEdit5.Checked = true;
            }
            else
            {
                checkEdit5.Checked = false;
            }

            if (bll.表格窗口显示.Trim() == "是")
            {
                checkEdit4.Checked = true;
            }
            else
            {
                checkEdit4.Checked = false;
            }

            if (bll.卡片窗口显示.Trim() == "是")
            {
                checkEdit1.Checked = true;
            }
            else
            {
                checkEdit1.Checked = false;
            }
            if (bll.修改.Trim() == "是")
            {
                checkEdit6.Checked = true;
            }
            else
            {
                checkEdit6.Checked = false;
            }
            // The stored order is shown here, unlike adding, where the value comes from getmaxid.
            textEdit3.Text = bll.顺序.ToString();

            // Taken from the record, not from the controls, so edits made later in the form do not
            // change what update passes as the originals.
            zdlx = bll.类型;
            zdcd = bll.长度.ToString();


            // System-defined fields keep their name, type and length, and only the other settings
            // can be changed.
            if (bll.属性 == "系统定义")
            {
                groupControl1.Text = "请修改(系统定义字段不能修改名称和类型)";
                // Disabling only blocks editing. update still reads these controls and saves their
                // loaded values.
                textEdit1.Enabled = false;
                comboBoxEdit1.Enabled = false;
                textEdit2.Enabled = false;
            }

        }
        //新建
        void add()
        {
            Bririnor.BLL.Tbzszd bll = new Bririnor.BLL.Tbzszd();

            // An existing column blocks creation unless the user agrees to delete it first.
            // Declining returns without saving anything.
            if (bll.ColumnExists(textEdit1.Text) == true)
            {
                // The field is deleted only if the user confirms. Declining returns before any
                // property is set.
                if (CommonUtil.Confirm("字段【" + textEdit1.Text + "】已存在，不能重复新建！请问是否先删除此字段？") == true)
                {
                    // Deletion happens before Add, so if Add later returns false the previous
                    // field stays deleted.
                    bll.Delete(textEdit1.Text);
                    CommonUtil.msginfo("删除字段成功！");
                }
                else
                {
                    return;
                }
            }


            // Unlike update, nothing is loaded first, so every value the new record gets is
            // assigned below.
            bll.名称 = textEdit1.Text;
            bll.类型 = comboBoxEdit1.Text;
            // Validation requires a numeric length for text and choice types, and other types
            // fill the length box with 0.
            bll.长度 = Convert.ToInt32(textEdit2.Text);
            bll.指定年级使用 = comboBoxEdit2.Text;
            bll.树形显示年级 = hsComboBox1.Text;
            if (checkEdit3.Checked == true)
            {
                bll.使用 = "是";
            }
            else
            {
                bll.使用 = "否";
            }
            if (checkEdit1.Checked == true)
            {
                bll.卡片窗口显示 = "是";
            }
            else
            {
                bll.卡片窗口显示 = "否";
            }
            if (checkEdit4.Checked == true)
            {
                bll.表格窗口显示 = "是";
            }
            else
            {
                bll.表格窗口显示 = "否";
            }
            if (checkEdit5.Checked == true)
            {
                bll.必填 = "是";
            }
            else
            {
                bll.必填 = "否";
            }

            if (checkEdit6.Checked == true)
            {
                bll.修改 = "是";
            }
            else
            {
                bll.修改 = "否";
            }


            bll.顺序 = Convert.ToInt32(textEdit3.Text);
            // Add reports success as a bool, and the messages and the reset of the name and order
            // depend only on that result.
            if (bll.Add() == true)
            {
                CommonUtil.msginfo("新建字段成功！");
                // The dialog stays open for another entry. The name is cleared and the order moves
                // on by one, e.g. 12 becomes 13.
                textEdit1.Text = "";
                textEdit3.Text = Convert.ToString(Convert.ToInt32(textEdit3.Text) + 1);
            }
            else
            {
                CommonUtil.msgerr("新建字段失败！");
            }

        }

        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            // Closes without saving, so unsaved edits are discarded.
            this.Close();
        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Text fields default to length 50 and choice fields to 30. Other types have no
            // length, so it is set to 0 and locked.
            if (comboBoxEdit1.Text == "文本型" || comboBoxEdit1.Text == "选择型")
            {
                // A choice field first gets 50 and then 30 from the nested check. For example,
                // picking 选择型 leaves "30" in an enabled box, and picking 文本型 leaves "50".
                textEdit2.Text = "50";
                textEdit2.Enabled = true;

                if (comboBoxEdit1.Text == "选择型")
                {
                    textEdit2.Text = "30";
                }
            }
            else
            {
                // 数值型 and 日期型 end up here. During bdsj this runs before the stored length is
                // written, so the loaded length replaces this 0.
                textEdit2.Text = "0";
                textEdit2.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the inputs in order and stops at the first failure, then adds or updates
        /// depending on id.
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            if (textEdit1.Text == "")
            {
                CommonUtil.msginfo("请输入字段名称");
                textEdit1.Focus();
                return;
            }
            // The trimmed name is written back, so the checks below and the saved name both use
            // it.
            textEdit1.Text = textEdit1.Text.Trim();
            // These characters are refused in field names.
            if (textEdit1.Text.IndexOf("\\")>=0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:" + "\\");
                return;
            }
            if (textEdit1.Text.IndexOf("/") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:" + "/");
                return;
            }
            if (textEdit1.Text.IndexOf(".") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:" + ".");
                return;
            }
            if (textEdit1.Text.IndexOf("、") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:" + "、");
                return;
            }
            if (textEdit1.Text.IndexOf("(") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:" + "(");
                return;
            }
            if (textEdit1.Text.IndexOf(")") >= 0)
            {
                CommonUtil.msginfo("字段中不能包括特殊字符:" + ")");
                return;
            }
             
            // This name is refused because the enrolment fields already include a photo field.
            if (textEdit1.Text == "照片")
            {
                CommonUtil.msginfo("在招生字段中已有一个照片字段！");
                textEdit1.Focus();
                return;
            }
            // A name made only of digits is refused.
            if (CommonUtil.IsNumber(textEdit1.Text) == true)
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
            // Text and choice fields need a numeric length, while other types get theirs from the
            // type choice. A blank choice length is allowed only when editing.
            if (comboBoxEdit1.Text == "文本型" || comboBoxEdit1.Text == "选择型")
            {
                // For example, editing a 选择型 field with the box cleared passes both checks, and
                // update then keeps the length GetModel loaded. The same input with id 0 is
                // stopped here, because add converts the box with Convert.ToInt32.
                if (textEdit2.Text == "" && (comboBoxEdit1.Text == "文本型" || id == 0))
                {
                    CommonUtil.msginfo(comboBoxEdit1.Text + "字段，请输入长度");
                    textEdit2.Focus();
                    return;
                }

                // Only a non-blank length is tested, so the blank edit case above reaches update
                // unchanged.
                if (textEdit2.Text != "" && CommonUtil.IsNumber(textEdit2.Text) == false)
                {
                    CommonUtil.msginfo(comboBoxEdit1.Text + "字段长度是一个数字！请重新输入！");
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

            // Both add and update convert this text with Convert.ToInt32, so it must be numeric
            // before either one runs.
            if (CommonUtil.IsNumber(textEdit3.Text) == false)
            {
                CommonUtil.msginfo("显示顺序号是一个数字！请重新输入！");
                textEdit3.Focus();
                return;
            }

            // Every check above has passed at this point. A non-zero id edits that record, and
            // zero creates a new field.
            if (id != 0)
            {
                update();

            }
            else
            {
                add();

            }
        }
        #region Windows 窗体设计器生成的代码
         /// <summary>
         /// components is created in InitializeComponent and handed to the HsComboBox constructor.
         /// It is disposed here when disposing is true, before the base Form releases its controls.
         /// </summary>
         protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.hsComboBox1 = new calnotra.HsComboBox(this.components);
            this.labelControl4 = new System.Windows.Forms.Label();
            this.labelControl6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxEdit2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkEdit6 = new System.Windows.Forms.CheckBox();
            this.checkEdit4 = new System.Windows.Forms.CheckBox();
            this.checkEdit5 = new System.Windows.Forms.CheckBox();
            this.checkEdit3 = new System.Windows.Forms.CheckBox();
            this.textEdit3 = new System.Windows.Forms.TextBox();
            this.labelControl5 = new System.Windows.Forms.Label();
            this.checkEdit1 = new System.Windows.Forms.CheckBox();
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
            this.simpleButton2.Location = new System.Drawing.Point(330, 257);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(70, 27);
            this.simpleButton2.TabIndex = 8;
            this.simpleButton2.Text = "退出";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(254, 257);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(71, 27);
            this.simpleButton1.TabIndex = 7;
            this.simpleButton1.Text = "新建";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.hsComboBox1);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.comboBoxEdit2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.checkEdit6);
            this.groupControl1.Controls.Add(this.checkEdit4);
            this.groupControl1.Controls.Add(this.checkEdit5);
            this.groupControl1.Controls.Add(this.checkEdit3);
            this.groupControl1.Controls.Add(this.textEdit3);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.comboBoxEdit1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(14, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(387, 227);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "请输入";
            // 
            // hsComboBox1
            // 
            this.hsComboBox1.CheckedListBox = null;
            this.hsComboBox1.Control = null;
            this.hsComboBox1.FormattingEnabled = true;
            this.hsComboBox1.Location = new System.Drawing.Point(90, 115);
            this.hsComboBox1.Name = "hsComboBox1";
            this.hsComboBox1.Size = new System.Drawing.Size(291, 20);
            this.hsComboBox1.TabIndex = 63;
            this.hsComboBox1.TreeView = null;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(213, 29);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(147, 12);
            this.labelControl4.TabIndex = 62;
            this.labelControl4.Text = "*不能重复添加字段,不能含：,\'()";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(213, 90);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(140, 12);
            this.labelControl6.TabIndex = 61;
            this.labelControl6.Text = "*不选择表示所有招生年级都用";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 60;
            this.label2.Text = "树形显示年级";
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit2.Location = new System.Drawing.Point(90, 87);
            this.comboBoxEdit2.Name = "comboBoxEdit2";
            this.comboBoxEdit2.Size = new System.Drawing.Size(113, 20);
            this.comboBoxEdit2.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "指定年级使用";
            // 
            // checkEdit6
            // 
            this.checkEdit6.Checked = true;
            this.checkEdit6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit6.Location = new System.Drawing.Point(248, 143);
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Size = new System.Drawing.Size(84, 16);
            this.checkEdit6.TabIndex = 16;
            this.checkEdit6.Text = "修改";
            // 
            // checkEdit4
            // 
            this.checkEdit4.Checked = true;
            this.checkEdit4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit4.Location = new System.Drawing.Point(15, 165);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Size = new System.Drawing.Size(140, 16);
            this.checkEdit4.TabIndex = 15;
            this.checkEdit4.Text = "在表格窗体显示该字段";
            // 
            // checkEdit5
            // 
            this.checkEdit5.Location = new System.Drawing.Point(161, 144);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Size = new System.Drawing.Size(84, 16);
            this.checkEdit5.TabIndex = 14;
            this.checkEdit5.Text = "必填字段";
            // 
            // checkEdit3
            // 
            this.checkEdit3.Checked = true;
            this.checkEdit3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit3.Location = new System.Drawing.Point(15, 143);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Size = new System.Drawing.Size(98, 16);
            this.checkEdit3.TabIndex = 12;
            this.checkEdit3.Text = "启用该字段";
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new System.Drawing.Point(90, 192);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Size = new System.Drawing.Size(80, 21);
            this.textEdit3.TabIndex = 11;
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSize = true;
            this.labelControl5.Location = new System.Drawing.Point(31, 195);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(53, 12);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "显示顺序";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Checked = true;
            this.checkEdit1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEdit1.Location = new System.Drawing.Point(161, 166);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(171, 16);
            this.checkEdit1.TabIndex = 8;
            this.checkEdit1.Text = "在卡片窗体显示该字段";
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(265, 62);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(116, 21);
            this.textEdit2.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(217, 65);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(41, 12);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "字段长度";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(90, 59);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Size = new System.Drawing.Size(113, 20);
            this.comboBoxEdit1.TabIndex = 4;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(31, 65);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(41, 12);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "字段类型";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(90, 27);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(113, 21);
            this.textEdit1.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(31, 29);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(41, 12);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "字段名称";
            // 
            // FieldSettingsForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 298);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldSettingsForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建招生管理字段";
            this.Load += new System.EventHandler(this.FieldSettingsForm2_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion

    }
}
