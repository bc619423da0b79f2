/*
 * Refunds enrollment fees that one applicant paid. Load groups the applicant's Tbsfjl rows by 收费名称
 * into paid and refunded totals, and only the last column can be edited. The click handler checks
 * each entered amount against what is still refundable. It writes the non-zero amounts as negative
 * 退费 rows through frmzssf.记录 under one number, and calls updatesfqx when nothing refundable is
 * left.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Bririnor.BLL;
using Bririnor.DBUtility;

namespace calnotra
{
    /// <summary>
    /// 申请退费：列出学生各收费项目的已缴、已退金额，按填写的退费金额记入 Tbsfjl(性质 退费，金额为负)；
    /// 全部退完时学生改回未缴费
    /// </summary>
    public class frmzstf : Form
    {
        public string id = "";
        private Label label1 = new Label();
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private Button simpleButton1 = new Button();
        /// <summary>
        /// Null when Getlist returns no row, and the button then does nothing.
        /// </summary>
        private DataRow xs;

        public frmzstf()
        {
            Text = "申请退费";
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            label1.SetBounds(12, 12, 456, 20);
            grid1.SetBounds(12, 38, 456, 230);
            grid1.RowColChange += new FlexCell.Grid.RowColChangeEventHandler(grid1_RowColChange);
            simpleButton1.Text = "退费";
            simpleButton1.SetBounds(388, 280, 80, 28);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            Controls.AddRange(new Control[] { label1, grid1, simpleButton1 });
            Load += new EventHandler(frmzstf_Load);
        }

        private void frmzstf_Load(object sender, EventArgs e)
        {
            DataTable dt = new Tbzsdata().Getlist(id).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return;
            }
            xs = dt.Rows[0];
            label1.Text = xs["姓名"] + "(" + xs["报名号"] + ")  " + xs["年级"] + "  " + xs["学期"] + "  退费金额填在最后一列";
            // Gets both 收费 and 退费 rows for this applicant. The 学籍号 holds the 报名号, and the rows are
            // also filtered by grade and term.
            string sql = "select 收费名称,性质,收费标准 from Tbsfjl where 类别='新生招生收费' and 学籍号=@学籍号 and 年级=@年级 and 学期=@学期 order by id";
            DataTable jl = DbHelperSQL.Query(sql, new SqlParameter("@学籍号", xs["报名号"].ToString()),
                new SqlParameter("@年级", xs["年级"].ToString()), new SqlParameter("@学期", xs["学期"].ToString())).Tables[0];
            // One row per 收费名称. 退费金额 stays untyped text so that a cell can be left blank.
            DataTable xm = new DataTable();
            xm.Columns.Add("收费名称");
            xm.Columns.Add("已缴金额", typeof(decimal));
            xm.Columns.Add("已退金额", typeof(decimal));
            xm.Columns.Add("退费金额");
            foreach (DataRow r in jl.Rows)
            {
                // Finds the row already made for this name, with quotes doubled to fit the Select
                // filter. If none exists, a new row is added with zero totals.
                DataRow[] y = xm.Select("收费名称='" + r["收费名称"].ToString().Replace("'", "''") + "'");
                DataRow x = y.Length > 0 ? y[0] : xm.Rows.Add(r["收费名称"], 0.00m, 0.00m, "");
                string lie = r["性质"].ToString() == "退费" ? "已退金额" : "已缴金额";
                // Math.Abs is needed because refund rows are stored as negative. For example, a
                // payment of 500 and a refund row of -200 give 已缴 500 and 已退 200.
                x[lie] = (decimal)x[lie] + Math.Abs(Convert.ToDecimal(r["收费标准"]));
            }
            CommonUtil.bindgrid(xm, grid1);
        }

        /// <summary>
        /// 只有退费金额一列可以填写
        /// </summary>
        private void grid1_RowColChange(object Sender, FlexCell.Grid.RowColChangeEventArgs e)
        {
            // The grid is unlocked only while the cursor is in column 4, the refund column.
            grid1.Locked = e.Col != 4;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (xs == null)
            {
                return;
            }
            if (grid1.Rows <= 1)
            {
                CommonUtil.msginfo("该生没有缴费记录，不能退费！");
                return;
            }
            decimal hj = 0, sy = 0;
            for (int i = 1; i < grid1.Rows; i++)
            {
                // kt is the refundable rest, paid minus refunded. With 500 paid and 200 refunded,
                // kt is 300.
                decimal kt = Convert.ToDecimal(grid1.Cell(i, 2).Text) - Convert.ToDecimal(grid1.Cell(i, 3).Text);
                decimal tf = 0;
                // A blank cell counts as 0. Anything else must parse and lie from 0 to kt, so with
                // kt 300 an entry of 350 stops the whole refund.
                if (grid1.Cell(i, 4).Text != "" && (!decimal.TryParse(grid1.Cell(i, 4).Text, out tf) || tf < 0 || tf > kt))
                {
                    CommonUtil.msginfo("【" + grid1.Cell(i, 1).Text + "】的退费金额必须是0到" + kt + "之间的数值！");
                    return;
                }
                hj += tf;
                // sy adds up what stays refundable after this refund, so sy = 0 means every item
                // is fully refunded.
                sy += kt - tf;
            }
            // Every cell blank or zero means there is nothing to refund.
            if (hj == 0)
            {
                CommonUtil.msginfo("请填写退费金额！");
                return;
            }
            if (!CommonUtil.Confirm("请问你是否给该生退费：" + hj + "元？"))
            {
                return;
            }
            Tbsfjl bll = new Tbsfjl();
            string bh = bll.Getsfbh(PublicUser.Username, "退费", xs["年级"].ToString());
            for (int i = 1; i < grid1.Rows; i++)
            {
                // Blank or zero rows write no record.
                if (grid1.Cell(i, 4).Text == "" || Convert.ToDecimal(grid1.Cell(i, 4).Text) == 0)
                {
                    continue;
                }
                // The entered amount is negated, so 记录 stores it as a negative 收费标准 and 单价.
                frmzssf.记录(xs, "退费", xs.Table.Columns.Contains("学生类别") ? xs["学生类别"].ToString() : "", bh,
                    grid1.Cell(i, 1).Text, -Convert.ToDecimal(grid1.Cell(i, 4).Text));
            }
            // 全部退完：不再是已缴费学生
            if (sy == 0)
            {
                new Tbzsdata().updatesfqx(id);
            }
            CommonUtil.addlog("退费", "报名号为：" + xs["报名号"] + " 的学生退费" + hj + "元", "提示");
            CommonUtil.msginfo("退费成功！共退费：" + hj + "元");
            Close();
        }
    }
}
