/*
 * Collects enrollment fees from one applicant, the Tbzsdata row whose id is in `id`. Load reads
 * the applicant and fills the locked grid with the Tbsfbz items for that grade, term and student
 * type. Charging rereads the applicant and refuses unless the status is 已录取 and the applicant has
 * not yet paid. It then writes one Tbsfjl row per grid row under a single number from Getsfbh,
 * marks the applicant paid and reports the total. The static 记录 is shared with the refund form,
 * which passes negative amounts.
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
    /// 招生收费：按收费标准(Tbsfbz：类别 新生招生收费，学生的年级、学期、学生类别)向已录取学生收费，
    /// 每个收费项目记入 Tbsfjl(性质 收费，学籍号为报名号)，再把学生标为已缴费
    /// </summary>
    public class frmzssf : Form
    {
        public string id = "";
        private Label label1 = new Label();
        private FlexCell.Grid grid1 = new FlexCell.Grid();
        private Button simpleButton1 = new Button();
        /// <summary>
        /// Stays null when Getlist returns no row, and the 收费 button then does nothing.
        /// </summary>
        private DataRow xs;
        /// <summary>
        /// Empty when the applicant data has no 学生类别 column.
        /// </summary>
        private string xslx = "";

        public frmzssf()
        {
            Text = "收费操作";
            ClientSize = new Size(420, 320);
            StartPosition = FormStartPosition.CenterParent;
            label1.SetBounds(12, 12, 396, 20);
            grid1.SetBounds(12, 38, 396, 230);
            // Locked, so the charged amounts come only from the fee standard and cannot be typed
            // over.
            grid1.Locked = true;
            simpleButton1.Text = "收费";
            simpleButton1.SetBounds(328, 280, 80, 28);
            simpleButton1.Click += new EventHandler(simpleButton1_Click);
            Controls.AddRange(new Control[] { label1, grid1, simpleButton1 });
            Load += new EventHandler(frmzssf_Load);
        }

        /// <summary>
        /// 学生记录，以及该生的收费项目和金额
        /// </summary>
        private void frmzssf_Load(object sender, EventArgs e)
        {
            DataTable dt = new Tbzsdata().Getlist(id).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return;
            }
            xs = dt.Rows[0];
            xslx = dt.Columns.Contains("学生类别") ? xs["学生类别"].ToString() : "";
            label1.Text = xs["姓名"] + "(" + xs["报名号"] + ")  " + xs["年级"] + "  " + xs["学期"] + "  " + xslx;
            // coalesce turns a NULL 学生类型 into '', so an applicant with no type matches standards
            // that have no type. Only amounts above 0 are listed, in id order.
            string sql = "select 收费名称,收费标准 from Tbsfbz where 类别='新生招生收费' and 年级=@年级 and 学期=@学期 and coalesce(学生类型,'')=@学生类型 and 收费标准>0 order by id";
            CommonUtil.bindgrid(DbHelperSQL.Query(sql, new SqlParameter("@年级", xs["年级"].ToString()),
                new SqlParameter("@学期", xs["学期"].ToString()), new SqlParameter("@学生类型", xslx)).Tables[0], grid1);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (xs == null)
            {
                return;
            }
            // Read again so that status changes made after Load are seen before charging.
            DataRow dq = new Tbzsdata().Getlist(id).Tables[0].Rows[0];
            if (dq["录取状态"].ToString() != "已录取")
            {
                CommonUtil.msgerr("该生：" + dq["录取状态"].ToString() + " 不能缴费！");
                return;
            }
            if (dq["缴费"].ToString() == "是")
            {
                CommonUtil.msgerr("该生：已缴费, 不能重复缴费！");
                return;
            }
            // Rows up to 1 means only the header, which happens when no standard matched.
            if (grid1.Rows <= 1)
            {
                CommonUtil.msginfo("该生的年级、学期、学生类别没有设置收费标准！请先设置收费标准。");
                return;
            }
            Tbsfjl bll = new Tbsfjl();
            // One number is shared by every item of this payment.
            string bh = bll.Getsfbh(PublicUser.Username, "收费", xs["年级"].ToString());
            decimal hj = 0;
            for (int i = 1; i < grid1.Rows; i++)
            {
                // The grid's column 2 holds the amount and column 1 the name. For example, rows of
                // 500 and 300 write two records and give hj = 800.
                decimal je = Convert.ToDecimal(grid1.Cell(i, 2).Text);
                记录(xs, "收费", xslx, bh, grid1.Cell(i, 1).Text, je);
                hj += je;
            }
            // The applicant is marked paid only after all item records are written.
            new Tbzsdata().updatesf(id, PublicUser.Username);
            CommonUtil.addlog("收费", "收取报名号为：" + xs["报名号"] + " 的费用" + hj + "元", "提示");
            CommonUtil.msginfo("收费成功！共收取：" + hj + "元");
            Close();
        }

        /// <summary>
        /// 为招生学生 xs 记一条收费记录(Tbsfjl 类别 新生招生收费，学籍号为报名号)；退费的金额为负
        /// </summary>
        internal static void 记录(DataRow xs, string xz, string xslx, string bh, string sfmc, decimal je)
        {
            Tbsfjl bll = new Tbsfjl();
            bll.学期 = xs["学期"].ToString();
            bll.类别 = "新生招生收费";
            bll.性质 = xz;
            bll.单位 = "";
            bll.收款人 = PublicUser.Username;
            bll.收费日期 = DateTime.Now;
            bll.年级 = xs["年级"].ToString();
            bll.班级 = "";
            bll.姓名 = xs["姓名"].ToString();
            bll.学籍号 = xs["报名号"].ToString();
            bll.学生类型 = xslx;
            bll.收费名称 = sfmc;
            // 数量 is 1 and both 单价 and 收费标准 are je, so a refund row carries the negative amount in
            // both.
            bll.数量 = 1;
            bll.单价 = je;
            bll.收费标准 = je;
            // An empty number becomes 1. Any other value must be integer text.
            bll.编号 = bh == "" ? 1 : Convert.ToInt32(bh);
            bll.收费教师编号 = PublicUser.Username;
            bll.Add();
        }
    }
}
