/*
 * Lets the user choose which columns of a FlexCell grid on another form are shown, by switching
 * each column's width between zero and nonzero. The caller sets TableKind and the matching host
 * form before the form loads, and getgrid then finds that host's "grid1" control through panels
 * looked up by name. On load, bdzd fills the checked list from the row-0 header texts, skipping
 * any "id" column, and checks the columns that are currently visible. The set button writes the
 * checks back to the column widths and closes the form; the exit button closes it without changes.
 */
namespace calnotra
{
    using FlexCell;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class ColumnDisplayForm : Form
    {
        private IContainer components;
        private GroupBox groupControl1;
        /// <summary>
        /// Selects the host that getgrid searches. "成绩" (the default), "学籍" and "教师" are the values
        /// handled, and the matching host field must be set before Load runs.
        /// </summary>
        public string TableKind = "成绩";
        public ScoreEntryForm ScoreEntryHost;
        public StudentRecordForm StudentInfoHost;
        public TeacherReportForm TeacherInfoHost;
        private Button simpleButton1;
        private Button simpleButton2;
        private CheckedListBox checkedListBox1;
        private CheckBox checkBox2;

        public ColumnDisplayForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// index advances only when an item is added, so it stays equal to the new item's list
        /// position even after an "id" column is skipped. The loop starts at 1, so column 0 is
        /// never listed.
        /// </summary>
        private void bdzd()
        {
            Grid grid = this.getgrid();
            int index = 0;
            this.checkedListBox1.Items.Clear();
            for (int i = 1; i < grid.Cols; i++)
            {
                if (grid.Cell(0, i).Text.ToLower() != "id")
                {
                    this.checkedListBox1.Items.Add(grid.Cell(0, i).Text);
                    if (grid.Column(i).Width > 0)
                    {
                        this.checkedListBox1.SetItemChecked(index, true);
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Runs on every toggle, so unchecking the box clears all items, including ones the user
        /// checked by hand.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                for (int i = 0; i < this.checkedListBox1.Items.Count; i++)
                {
                    this.checkedListBox1.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int j = 0; j < this.checkedListBox1.Items.Count; j++)
                {
                    this.checkedListBox1.SetItemChecked(j, false);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any TableKind other than the three handled values returns a new, empty Grid, which
        /// leaves the list empty and makes the set button change nothing.
        /// </summary>
        private Grid getgrid()
        {
            if (!(this.TableKind == "成绩"))
            {
                if (this.TableKind == "学籍")
                {
                    Panel panel = (Panel) this.StudentInfoHost.Controls["panel2"];
                    Panel panel2 = (Panel) panel.Controls["panel3"];
                    return (Grid) panel2.Controls["grid1"];
                }
                if (this.TableKind == "教师")
                {
                    Panel panel3 = (Panel) this.TeacherInfoHost.Controls["panel2"];
                    Panel panel4 = (Panel) panel3.Controls["panel3"];
                    return (Grid) panel4.Controls["grid1"];
                }
                return new Grid();
            }
            Panel panel5 = (Panel) this.ScoreEntryHost.Controls["panel3"];
            return (Grid) panel5.Controls["grid1"];
        }

        /// <summary>
        /// The title changes only for the two non-default kinds; for "成绩" the title set in
        /// InitializeComponent is kept.
        /// </summary>
        private void ColumnDisplayForm_Load(object sender, EventArgs e)
        {
            if (this.TableKind == "学籍")
            {
                this.Text = "设置当前学籍字段显示情况";
            }
            if (this.TableKind == "教师")
            {
                this.Text = "设置当前教师字段显示情况";
            }
            this.bdzd();
        }

        private void InitializeComponent()
        {
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.simpleButton2 = new System.Windows.Forms.Button();
            this.simpleButton1 = new System.Windows.Forms.Button();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.groupControl1.Controls.Add(this.checkedListBox1);
            this.groupControl1.Location = new System.Drawing.Point(10, 10);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(460, 0xa4);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "选择显示的字段";
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(4, 0x16);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(0x1c4, 0x84);
            this.checkedListBox1.TabIndex = 0x12;
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(15, 0xbd);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(0x30, 0x10);
            this.checkBox2.TabIndex = 0x13;
            this.checkBox2.Text = "全选";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            this.simpleButton2.Location = new System.Drawing.Point(0x18e, 0xbd);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(0x45, 0x1a);
            this.simpleButton2.TabIndex = 0x15;
            this.simpleButton2.Text = "退出";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            this.simpleButton1.Location = new System.Drawing.Point(0x13f, 0xbd);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(0x45, 0x1b);
            this.simpleButton1.TabIndex = 20;
            this.simpleButton1.Text = "设置";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1e2, 0xe3);
            base.Controls.Add(this.simpleButton2);
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.checkBox2);
            base.Controls.Add(this.groupControl1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ColumnDisplayForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置当前成绩表中字段显示情况";
            base.Load += new EventHandler(this.ColumnDisplayForm_Load);
            this.groupControl1.ResumeLayout(false);
            base.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Headers are matched to list items by exact text, and the first matching item decides.
        /// Headers with no matching item are left untouched.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Grid grid = this.getgrid();
            for (int i = 0; i < grid.Cols; i++)
            {
                if (grid.Cell(0, i).Text.ToLower() != "id")
                {
                    for (int j = 0; j < this.checkedListBox1.Items.Count; j++)
                    {
                        if (grid.Cell(0, i).Text == this.checkedListBox1.Items[j].ToString())
                        {
                            if (this.checkedListBox1.GetItemChecked(j))
                            {
                                if (grid.Column(i).Width == 0)
                                {
                                    // A hidden column's earlier width is not stored, so it is
                                    // restored to a fixed 60. A checked column that is already
                                    // visible keeps its width, so 120 stays 120.
                                    grid.Column(i).Width = 60;
                                }
                            }
                            else
                            {
                                grid.Column(i).Width = 0;
                            }
                            break;
                        }
                    }
                }
            }
            base.Close();
        }

        /// <summary>
        /// Closes without touching the grid.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
