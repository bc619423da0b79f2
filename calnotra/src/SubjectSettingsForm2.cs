/*
 * Edits which subjects one exam session's score sheet uses, and in what order. The session is
 * loaded through the id field, the grade's subjects are shown as a checked list, and the subjects
 * already saved are ticked. The user can move items up or down, check all items, or open the
 * subject editor; the list is then rebuilt by bdkm, which also runs on load. Saving joins the
 * checked items in on-screen order, appends 总分, and writes the result through Tbcjb.updatekm.
 */
namespace calnotra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that picks and orders the subjects of one exam session's score sheet and saves them
    /// as a comma-separated list that always ends with 总分.
    /// </summary>
    public class SubjectSettingsForm2 : Form
    {
        private IContainer components;
        private GroupBox groupControl1;
        /// <summary>
        /// Must hold an integer session id before the form loads, since both load and save pass it
        /// through Convert.ToInt32.
        /// </summary>
        public string id = "";
        private Button simpleButton1;
        private Button simpleButton2;
        private Button simpleButton5;
        private Button simpleButton6;
        private Button simpleButton7;
        private Button simpleButton8;
        private TextBox textBox1;
        private CheckedListBox checkedListBox1;

        public SubjectSettingsForm2()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the list from the session's grade. Items follow the subject table's order, not
        /// the saved order, and reloading drops any unsaved reordering or checks.
        /// </summary>
        private void bdkm()
        {
            // GetModel's return value is ignored. The sheet name, grade and subject list read
            // below come from the fields of this same instance after the call.
            Bririnor.BLL.Tbcjb tbcjb = new Bririnor.BLL.Tbcjb();
            tbcjb.GetModel(Convert.ToInt32(this.id));
            this.textBox1.Text = tbcjb.成绩表名;
            Bririnor.BLL.Tbkm tbkm = new Bririnor.BLL.Tbkm();
            // Single quotes in the grade are doubled because it is pasted into the filter string;
            // a null grade matches an empty grade.
            DataTable table = tbkm.GetList(" 年级='" + (tbcjb.年级 ?? "").Replace("'", "''") + "'").Tables[0];
            // Cleared first so that a reload after the subject editor closes does not add every
            // subject a second time.
            this.checkedListBox1.Items.Clear();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // 总分 is left out so the user cannot uncheck or move it; saving appends it.
                if (table.Rows[i]["科目"].ToString() != "总分")
                {
                    this.checkedListBox1.Items.Add(table.Rows[i]["科目"].ToString());
                }
            }
            // Matching is by exact text, so a saved name with extra spaces stays unchecked.
            string[] strArray = tbcjb.科目.Split(new char[] { ',' });
            // Each listed item is checked at most once. Saved names that no longer appear in the
            // grade's subject table get no item, so the next save drops them.
            for (int j = 0; j < this.checkedListBox1.Items.Count; j++)
            {
                for (int k = 0; k < strArray.Length; k++)
                {
                    if (this.checkedListBox1.Items[j].ToString() == strArray[k])
                    {
                        this.checkedListBox1.SetItemChecked(j, true);
                        break;
                    }
                }
            }
        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SubjectSettingsForm2_Load(object sender, EventArgs e)
        {
            this.bdkm();
        }

        private void InitializeComponent()
        {
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.simpleButton5 = new System.Windows.Forms.Button();
            this.simpleButton8 = new System.Windows.Forms.Button();
            this.simpleButton7 = new System.Windows.Forms.Button();
            this.simpleButton6 = new System.Windows.Forms.Button();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.simpleButton2.Location = new System.Drawing.Point(220, 0x13c);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(0x47, 30);
            this.simpleButton2.TabIndex = 0x13;
            this.simpleButton2.Text = "退出";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            this.simpleButton1.Location = new System.Drawing.Point(0x8f, 0x13c);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(0x47, 30);
            this.simpleButton1.TabIndex = 0x12;
            this.simpleButton1.Text = "保存";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.groupControl1.Controls.Add(this.simpleButton5);
            this.groupControl1.Controls.Add(this.simpleButton8);
            this.groupControl1.Controls.Add(this.simpleButton7);
            this.groupControl1.Controls.Add(this.simpleButton6);
            this.groupControl1.Controls.Add(this.checkedListBox1);
            this.groupControl1.Controls.Add(this.textBox1);
            this.groupControl1.Location = new System.Drawing.Point(10, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(0x119, 0x121);
            this.groupControl1.TabIndex = 0x11;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "选择科目后保存";
            this.simpleButton5.Location = new System.Drawing.Point(0xd0, 0xf7);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(0x3e, 0x1d);
            this.simpleButton5.TabIndex = 20;
            this.simpleButton5.Text = "设置科目";
            this.simpleButton5.Click += new EventHandler(this.simpleButton5_Click);
            this.simpleButton8.Location = new System.Drawing.Point(0xd4, 0x79);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(0x3a, 0x1c);
            this.simpleButton8.TabIndex = 11;
            this.simpleButton8.Text = "全选";
            this.simpleButton8.Click += new EventHandler(this.simpleButton8_Click);
            this.simpleButton7.Location = new System.Drawing.Point(0xd4, 0x57);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(0x3a, 0x1c);
            this.simpleButton7.TabIndex = 10;
            this.simpleButton7.Text = "下移";
            this.simpleButton7.Click += new EventHandler(this.simpleButton7_Click);
            this.simpleButton6.Location = new System.Drawing.Point(0xd4, 0x33);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(0x3a, 0x1c);
            this.simpleButton6.TabIndex = 9;
            this.simpleButton6.Text = "向上移";
            this.simpleButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.simpleButton6.Click += new EventHandler(this.simpleButton6_Click);
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(7, 0x30);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(0xc5, 0xe4);
            this.checkedListBox1.TabIndex = 8;
            this.checkedListBox1.SelectedIndexChanged += new EventHandler(this.checkedListBox1_SelectedIndexChanged);
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(7, 0x18);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(260, 0x15);
            this.textBox1.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x12d, 0x166);
            base.Controls.Add(this.simpleButton2);
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.groupControl1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SubjectSettingsForm2";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置本次成绩表所需科目";
            base.Load += new EventHandler(this.SubjectSettingsForm2_Load);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // 总分 is never listed, so this requires at least one real subject to be checked.
            if (this.checkedListBox1.CheckedItems.Count == 0)
            {
                CommonUtil.msginfo("你至少要选择一个科目哦！");
            }
            else
            {
                // The list is joined in on-screen order, so the up and down buttons decide the
                // saved order. For example, checking 数学 then 语文 in that order gives "数学,语文,总分".
                string str = "";
                bool flag = false;
                for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
                {
                    if (this.checkedListBox1.GetItemChecked(i))
                    {
                        if (str == "")
                        {
                            str = this.checkedListBox1.Items[i].ToString();
                        }
                        else
                        {
                            str = str + "," + this.checkedListBox1.Items[i].ToString();
                        }
                        // 总分 is never listed, so this flag stays false and 总分 is always appended
                        // last.
                        if (this.checkedListBox1.Items[i].ToString() == "总分")
                        {
                            flag = true;
                        }
                    }
                }
                if (!flag)
                {
                    if (str == "")
                    {
                        str = "总分";
                    }
                    else
                    {
                        str = str + ",总分";
                    }
                }
                // Only id is set on a fresh instance before updatekm, so the update is keyed by
                // the session id alone. The form stays open after saving, so later changes can be
                // saved again.
                Bririnor.BLL.Tbcjb tbcjb = new Bririnor.BLL.Tbcjb();
                tbcjb.id = Convert.ToInt32(this.id);
                tbcjb.updatekm(str);
                CommonUtil.msginfo("保存成功！");
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the editor closes, so the reload below reads the table after
            // any edits made in it.
            SubjectSettingsForm tkm = new SubjectSettingsForm();
            tkm.ShowDialog();
            // Reloads after the subject editor closes so that new subjects appear.
            this.bdkm();
        }

        /// <summary>
        /// Swaps the selected subject with the one above it; the top item does not move.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            if (this.checkedListBox1.SelectedItem != null)
            {
                // Index 0 is excluded, so the top item stays put. A missing selection was already
                // ruled out by the null check above.
                if (this.checkedListBox1.SelectedIndex > 0)
                {
                    int index = this.checkedListBox1.SelectedIndex;
                    // Both check states are read before the items are swapped and written back
                    // crosswise, so each check mark follows its subject. For example, with index 2
                    // checked and index 1 unchecked, afterwards index 1 is checked and index 2 is
                    // not.
                    bool flag = this.checkedListBox1.GetItemChecked(index);
                    bool flag2 = this.checkedListBox1.GetItemChecked(index - 1);
                    object obj2 = this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex - 1];
                    this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex - 1] = this.checkedListBox1.SelectedItem;
                    this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex] = obj2;
                    this.checkedListBox1.SetItemChecked(index - 1, flag);
                    this.checkedListBox1.SetItemChecked(index, flag2);
                    // SelectedIndex is read again here; while it is still index, this selects the
                    // moved subject at its new position, index - 1.
                    this.checkedListBox1.SelectedItem = this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex - 1];
                }
            }
        }

        /// <summary>
        /// Swaps the selected subject with the one below it; the last item does not move.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            if (this.checkedListBox1.SelectedItem != null)
            {
                // The last index is excluded, so the bottom item stays put.
                if (this.checkedListBox1.SelectedIndex < (this.checkedListBox1.Items.Count - 1))
                {
                    int index = this.checkedListBox1.SelectedIndex;
                    // As with moving up, the check states are captured first and swapped so they
                    // move with their subjects.
                    bool flag = this.checkedListBox1.GetItemChecked(index);
                    bool flag2 = this.checkedListBox1.GetItemChecked(index + 1);
                    object obj2 = this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex + 1];
                    this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex + 1] = this.checkedListBox1.SelectedItem;
                    this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex] = obj2;
                    this.checkedListBox1.SetItemChecked(index + 1, flag);
                    this.checkedListBox1.SetItemChecked(index, flag2);
                    // Selects index + 1, the moved subject's new position, as long as
                    // SelectedIndex still reads index.
                    this.checkedListBox1.SelectedItem = this.checkedListBox1.Items[this.checkedListBox1.SelectedIndex + 1];
                }
            }
        }

        /// <summary>
        /// Checks every listed subject; 总分 is not among them and is still added when saving. No
        /// button here clears the checks.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
            {
                this.checkedListBox1.SetItemChecked(i, true);
            }
        }
    }
}
