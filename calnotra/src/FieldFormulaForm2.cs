/*
 * Lets the user view, edit, check and save the formula of one field record, whose id the caller
 * places in the public id field. On Load, bdsj reads the record through Tbzszd.GetModel and shows
 * its name in label1 and its formula in the multiline textBox1. The check button passes the name
 * and the current formula text to Tbzsdata.gssh without saving anything. The save button writes
 * the same name and text back through Tbzszd.updategs. The clear button empties the formula box,
 * and the exit button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bririnor.Common;          

namespace calnotra
{
    public  class FieldFormulaForm2 : Form
    {
        /// <summary>
        /// 需要设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Record id as text. bdsj and the save handler convert it with Convert.ToInt32, so it must
        /// hold an integer.
        /// </summary>
        public string id;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button simpleButton2;
        private System.Windows.Forms.Button simpleButton1;
        private System.Windows.Forms.Label labelControl2;
        private System.Windows.Forms.Button simpleButton3;
        private System.Windows.Forms.Button simpleButton4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox1;
        public FieldFormulaForm2()
        {

            InitializeComponent();
            
        }
        /// <summary>
        /// Shows the field name as the left side of "name = formula". The name comes from the
        /// record and cannot be edited here.
        /// </summary>
        void bdsj()
        {
            Bririnor.BLL.Tbzszd bll= new Bririnor.BLL.Tbzszd();
            // The return value of GetModel is not used. The name and formula below are read from
            // bll's own properties after the call.
            bll.GetModel(Convert.ToInt32(id));
            label1.Text = bll.名称;
            textBox1.Text = bll.公式;
        }
        private void FieldFormulaForm2_Load(object sender, System.EventArgs e)
        {
            // The record is read on Load rather than in the constructor, so the id assigned after
            // construction and before the form is shown is the one used.
            bdsj();
        }

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            textBox1.Text = "";
        }

        /// <summary>
        /// Saves the formula under the field's id and name, and updategs returning more than zero
        /// counts as success.
        /// </summary>
        private void simpleButton4_Click(object sender, System.EventArgs e)
        {
            Bririnor.BLL.Tbzszd bll=new Bririnor.BLL.Tbzszd();
            // A new object is filled instead of reloading the record, so only id, name and formula
            // are set before updategs. The name is label1's text, which bdsj loaded and the user
            // cannot change.
            bll.id=Convert.ToInt32(id);
            bll.名称=label1.Text;
            bll.公式=textBox1.Text;
            if (bll.updategs() > 0)
            {
                CommonUtil.msginfo("更新公式成功！","提示");
            }
            else
            {
                CommonUtil.msginfo("更新公式不成功！", "提示");
            }
        }

        /// <summary>
        /// gssh signals a rejected formula by throwing, and its message is shown. Checking does not
        /// save, and an empty formula is refused before it.
        /// </summary>
        private void simpleButton2_Click(object sender, System.EventArgs e)
        {
            if (textBox1.Text == "")
            {
                CommonUtil.msginfo("请输入公式！");
                return;
            }
            try
            {
                Bririnor.BLL.Tbzsdata bll=new Bririnor.BLL.Tbzsdata();
                // The check uses the loaded field name and the unsaved text in the box. The stored
                // formula is not read here.
                bll.gssh(label1.Text, textBox1.Text);
                CommonUtil.msginfo("公式审核通过！");
            }
            catch (Exception ex)
            {
                CommonUtil.msgerr(ex.Message,"公式审核未通过！");
            }
        }

        private void simpleButton3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void simpleButton1_Click_1(object sender, System.EventArgs e)
        {
            textBox1.Text = "";
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base Form release
        /// its controls.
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
            this.label1 = new System.Windows.Forms.Label();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.labelControl2 = new System.Windows.Forms.Label();
            this.simpleButton3 = new System.Windows.Forms.Button();
            this.simpleButton4 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 26;
            this.label1.Text = "label1";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(291, 20);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(65, 21);
            this.simpleButton2.TabIndex = 25;
            this.simpleButton2.Text = "审核公式";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(217, 20);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(65, 21);
            this.simpleButton1.TabIndex = 24;
            this.simpleButton1.Text = "清空";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(53, 86);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(8, 12);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "=";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(303, 173);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(65, 31);
            this.simpleButton3.TabIndex = 17;
            this.simpleButton3.Text = "退出";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(229, 173);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(65, 31);
            this.simpleButton4.TabIndex = 16;
            this.simpleButton4.Text = "保存";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.simpleButton2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.simpleButton1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 144);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(76, 47);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(277, 83);
            this.textBox1.TabIndex = 27;
            // 
            // FieldFormulaForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 216);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldFormulaForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置招生字段管理公式";
            this.Load += new System.EventHandler(this.FieldFormulaForm2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion


    }
}
