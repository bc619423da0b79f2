using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bririnor.DBUtility;
using Xunit;

namespace calnotra.Tests
{
    [Collection("db")]
    public class AdmissionsTests
    {
        static AdmissionsMainForm OpenMain()
        {
            Ui.Login();
            AdmissionsMainForm main = new AdmissionsMainForm();
            main.Show();
            return main;
        }

        static string Text(Form f, string combo)
        {
            return Ui.Get<System.Windows.Forms.ComboBox>(f, combo).Text;
        }

        /// <summary>Selects a node of the status tree by its path, e.g. "已录取学生/已缴费".</summary>
        static void Node(AdmissionsMainForm main, string path)
        {
            TreeView tv = Ui.Get<TreeView>(main, "tv1");
            TreeNodeCollection nodes = tv.Nodes;
            TreeNode node = null;
            foreach (string t in path.Split('/'))
            {
                node = nodes.Cast<TreeNode>().First(n => n.Text == t);
                nodes = node.Nodes;
            }
            tv.SelectedNode = node;
            Ui.Call(main, "tv1_AfterSelect", tv, new TreeViewEventArgs(node));
        }

        /// <summary>Grid row showing the applicant (0 when absent); the row is selected.</summary>
        static int Row(AdmissionsMainForm main, string name)
        {
            FlexCell.Grid g = main.grid1;
            int col = Enumerable.Range(1, g.Cols - 1).First(c => g.Cell(0, c).Text == "姓名");
            int row = Enumerable.Range(1, g.Rows - 1).FirstOrDefault(r => g.Cell(r, col).Text == name);
            if (row > 0) g.Range(row, 1, row, g.Cols - 1).SelectCells();
            return row;
        }

        static DataRow Applicant(string name)
        {
            return DbHelperSQL.Query("select * from tbzs where 姓名=@n", new SqlParameter("@n", name)).Tables[0].Rows[0];
        }

        static void Set(StudentEntryForm card, string field, string value)
        {
            Ui.Get<Panel>(card, "panel3").Controls.OfType<System.Windows.Forms.ComboBox>().First(c => (string)c.Tag == field).Text = value;
        }

        /// <summary>Runs open, which shows a T with ShowDialog; act runs on the shown T, which is then closed.</summary>
        static T Dialog<T>(Action open, Action<T> act) where T : Form
        {
            T seen = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                seen = f;
                act(f);
                f.Close();
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        [Fact]
        public void ApplicantEnteredShowsUnder未录取AndMovesTo已录取WhenAdmitted()
        {
            AdmissionsMainForm main = OpenMain();
            StudentEntryForm card = new StudentEntryForm { ParentForm = main, GradeName = Text(main, "comboBox5"), Semester = Text(main, "comboBox4") };
            card.Show();
            Set(card, "姓名", "招生甲");
            Set(card, "性别", "男");
            Set(card, "身份证号", "110101201301010011");
            Set(card, "联系电话", "13800000001");
            Assert.Equal(new[] { "添加成功" }, Ui.Answer(() => Ui.Click(card, "toolStripButton6_Click")));
            card.Close();

            Node(main, "未录取学生");
            Assert.True(Row(main, "招生甲") > 0);
            Assert.Contains("请问你是否录取：1位学生？", Ui.Answer(() => Ui.Click(main, "toolStripButton8_Click"), "Yes"));
            Assert.Equal(0, Row(main, "招生甲"));
            Node(main, "已录取学生/未缴费");
            Assert.True(Row(main, "招生甲") > 0);
            Assert.Equal("已录取", Applicant("招生甲")["录取状态"]);
            main.Close();
        }
    }
}
