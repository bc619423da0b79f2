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
            object lj = DbHelperSQL.GetSingle("select 当前年级 from tbjb where 名称=@名称",
                new SqlParameter("@名称", SqlDbType.VarChar, 50) { Value = (object)jb ?? DBNull.Value });
            return lj == null ? "" : lj.ToString();
        }
    }
}
