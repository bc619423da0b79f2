using System;
using System.Data;
using System.Data.SqlClient;
using Bririnor.BLL;
using Bririnor.DBUtility;

namespace calnotra
{
    /// <summary>
    /// 届别、班级信息
    /// </summary>
    public static class ClassInfoService
    {
        /// <summary>
        /// 届别的 id，没有时为 "0"
        /// </summary>
        public static string getjbid(string jb)
        {
            return new Tbjb().Getjbid(jb);
        }

        /// <summary>
        /// 届别的当前年级
        /// </summary>
        public static string getjblj(string jb)
        {
            // The query is parameterised, and a null jb is sent as DBNull.
            object lj = DbHelperSQL.GetSingle("select 当前年级 from tbjb where 名称=@名称",
                new SqlParameter("@名称", SqlDbType.VarChar, 50) { Value = (object)jb ?? DBNull.Value });
            // When no row matches, an empty string is returned.
            return lj == null ? "" : lj.ToString();
        }

        /// <summary>
        /// 打开的成绩表(userqx.opencjb)的届别在其学期的班级；xszhbj 为 true 时含组合班级
        /// </summary>
        public static DataTable getcjbbj(bool xszhbj)
        {
            return ClassTreeBuilder.GetClassTable(userqx.opencjb.届别, userqx.opencjb.学期, xszhbj);
        }

        /// <summary>
        /// 指定成绩表(id 为 ksid)的届别在其学期的班级，不含组合班级
        /// </summary>
        public static DataTable getzdcjbbj(string ksid)
        {
            Tbcjb bll = new Tbcjb();
            // A ksid that is not numeric throws here. GetModel fills bll, whose 届别 and 学期 are read
            // next.
            bll.GetModel(Convert.ToInt32(ksid));
            return ClassTreeBuilder.GetClassTable(bll.届别, bll.学期, false);
        }

        /// <summary>
        /// 把打开的成绩表的班级加入 bj，其班级类别按同样顺序加入 bjlb
        /// </summary>
        public static void addcjbbj(System.Windows.Forms.CheckedListBox bj, System.Windows.Forms.ListBox bjlb)
        {
            // Rows are added to both boxes in the same order, so index i in bj matches index i in
            // bjlb.
            DataTable dt = getcjbbj(false);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                bj.Items.Add(dt.Rows[i]["班级名称"].ToString());
                bjlb.Items.Add(dt.Rows[i]["班级类别"].ToString());
            }
        }
    }
}
