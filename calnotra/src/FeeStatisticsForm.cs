using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Bririnor.DBUtility;

namespace calnotra
{
    /// <summary>
    /// 统计收费：按收费项目合计一个招生年级、学期的新生招生收费(Tbsfjl)，收费减退费为实收
    /// </summary>
    public class FeeStatisticsForm : ReportForm
    {
        public string Grade = "";
        public string Semester = "";

        public FeeStatisticsForm()
        {
            Load += new EventHandler(FeeStatisticsForm_Load);
        }

        private void FeeStatisticsForm_Load(object sender, EventArgs e)
        {
            Text = Semester + Grade + "收费统计";
            string sql = "select 收费名称,性质,学籍号,收费标准 from Tbsfjl where 类别='新生招生收费' and 年级=@年级 and 学期=@学期 order by id";
            DataTable jl = DbHelperSQL.Query(sql, new SqlParameter("@年级", Grade), new SqlParameter("@学期", Semester)).Tables[0];
            DataTable tj = new DataTable();
            tj.Columns.Add("收费名称");
            tj.Columns.Add("缴费人数", typeof(int));
            tj.Columns.Add("收费金额", typeof(decimal));
            tj.Columns.Add("退费金额", typeof(decimal));
            tj.Columns.Add("实收金额", typeof(decimal));
            DataRow hj = tj.NewRow();
            hj.ItemArray = new object[] { "合计", 0, 0.00m, 0.00m, 0.00m };
            List<string> rs = new List<string>();
            foreach (DataRow r in jl.Rows)
            {
                DataRow x = null;
                foreach (DataRow y in tj.Rows)
                {
                    if (y["收费名称"].ToString() == r["收费名称"].ToString())
                    {
                        x = y;
                    }
                }
                if (x == null)
                {
                    x = tj.Rows.Add(r["收费名称"], 0, 0.00m, 0.00m, 0.00m);
                }
                decimal je = Convert.ToDecimal(r["收费标准"]);
                foreach (DataRow z in new DataRow[] { x, hj })
                {
                    if (r["性质"].ToString() == "退费")
                    {
                        z["退费金额"] = (decimal)z["退费金额"] - je;
                    }
                    else
                    {
                        z["收费金额"] = (decimal)z["收费金额"] + je;
                        if (!rs.Contains(z["收费名称"] + "|" + r["学籍号"]))
                        {
                            rs.Add(z["收费名称"] + "|" + r["学籍号"]);
                            z["缴费人数"] = (int)z["缴费人数"] + 1;
                        }
                    }
                    z["实收金额"] = (decimal)z["实收金额"] + je;
                }
            }
            tj.Rows.Add(hj);
            CommonUtil.bindgrid(tj, grid1);
        }
    }
}
