/*
 * Lists the semesters from Tbxq in a list box and lets the user add one, mark the selected one as
 * current, or delete it, reloading the list after each change. The ids list runs parallel to the
 * list box items, so a selected index picks the record id to update or delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;

namespace calnotra
{
    /// <summary>
    /// 管理学期(Tbxq)：新建、删除、设为当前学期
    /// </summary>
    public class SemesterForm : Form
    {
        private ListBox listBox1 = new ListBox();
        private TextBox textBox1 = new TextBox();
        private Button simpleButton1 = new Button();
        private Button simpleButton2 = new Button();
        private Button simpleButton3 = new Button();
        private Button simpleButton4 = new Button();
        /// <summary>
        /// Holds the record id of each list box item at the same index; bdxq clears and refills
        /// both together so the two stay aligned.
        /// </summary>
        private List<int> ids = new List<int>();

        public SemesterForm()
        {
            Text = "管理学期";
            ClientSize = new Size(360, 300);
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            listBox1.SetBounds(10, 10, 230, 280);
            textBox1.SetBounds(250, 10, 100, 21);
            simpleButton1.Text = "新建学期";
            simpleButton1.SetBounds(250, 40, 100, 26);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            simpleButton4.Text = "设为当前学期";
            simpleButton4.SetBounds(250, 75, 100, 26);
            simpleButton4.Click += new EventHandler(simpleButton4_Click);
            simpleButton2.Text = "删除";
            simpleButton2.SetBounds(250, 110, 100, 26);
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            simpleButton3.Text = "退出";
            simpleButton3.SetBounds(250, 264, 100, 26);
            simpleButton3.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { listBox1, textBox1, simpleButton1, simpleButton4, simpleButton2, simpleButton3 });
            // The list is filled when the form loads, so a newly opened form always shows the
            // stored semesters.
            Load += delegate { bdxq(); };
        }

        /// <summary>
        /// 当前学期后标"(当前学期)"
        /// </summary>
        private void bdxq()
        {
            DataTable dt = new Tbxq().GetList("");
            listBox1.Items.Clear();
            ids.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A row whose 当前学期 column is exactly "是" gets the suffix, e.g. 上学期 shows as
                // 上学期(当前学期); any other value shows the bare name.
                listBox1.Items.Add(dt.Rows[i]["学期"].ToString() + (dt.Rows[i]["当前学期"].ToString() == "是" ? "(当前学期)" : ""));
                ids.Add(Convert.ToInt32(dt.Rows[i]["id"]));
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string xq = textBox1.Text.Trim();
            // A blank or all-space name stops here with a prompt and nothing is written.
            if (xq == "")
            {
                CommonUtil.msginfo("请输入学期名称！");
                return;
            }
            Tbxq bll = new Tbxq();
            // A duplicate name is rejected before any field of the new record is set.
            if (bll.Exists(xq, ""))
            {
                CommonUtil.msginfo("学期【" + xq + "】已存在！");
                return;
            }
            string sx = bll.Getmaxsx();
            bll.学期 = xq;
            // An empty result from Getmaxsx gives order 1; otherwise the returned value is used as
            // the order as it is. A new semester always starts as not current.
            bll.顺序 = sx == "" ? 1 : Convert.ToInt32(sx);
            bll.当前学期 = "否";
            bll.建立时间 = DateTime.Now;
            bll.Add();
            textBox1.Text = "";
            bdxq();
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                CommonUtil.msginfo("请选择学期！");
                return;
            }
            Tbxq bll = new Tbxq();
            // SelectedIndex is mapped through ids to the record id, which depends on the alignment
            // bdxq keeps.
            bll.id = ids[listBox1.SelectedIndex];
            bll.当前学期 = "是";
            bll.Updatedqxq();
            bdxq();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                CommonUtil.msginfo("请选择学期！");
                return;
            }
            // The prompt uses the list text, so the current semester appears with its (当前学期)
            // suffix.
            if (CommonUtil.Confirm("请问是否删除学期【" + listBox1.SelectedItem + "】？"))
            {
                new Tbxq().Delete(ids[listBox1.SelectedIndex]);
                bdxq();
            }
        }
    }
}
