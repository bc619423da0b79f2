/*
 * Keeps report templates in Tbbbmb as binary files identified by 类别 and 名称. Save looks up that
 * pair and either overwrites the 文件 of the existing row or inserts a new one, returning the id
 * either way. GetList and Delete read and remove rows by filter or id.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// 成绩册、成绩条、成绩统计的表格模板(表 Tbbbmb：类别，名称，文件 = FlexCell 表格文件)
    /// </summary>
    public class ReportTemplateTable
    {
        public DataSet GetList(string strWhere)
        {
            string sql = "select * FROM Tbbbmb";
            if (strWhere.Trim() != "")
            {
                sql += " where " + strWhere;
            }
            return DbHelperSQL.Query(sql + " order by id");
        }

        /// <summary>
        /// 保存模板：类别下已有同名模板时替换它的文件，否则新建；返回模板 id
        /// </summary>
        public int Save(string lb, string mc, byte[] wj)
        {
            // ExecuteScalar yields the first column of the first row, so if several rows match,
            // only the first returned id is overwritten.
            object id = DbHelperSQL.GetSingle("select id from Tbbbmb where 类别=@类别 and 名称=@名称", Par("@类别", lb), Par("@名称", mc));
            SqlParameter fs = new SqlParameter("@文件", SqlDbType.Image) { Value = wj };
            if (id != null)
            {
                DbHelperSQL.ExecuteSql("update Tbbbmb set 文件=@文件 where id=" + Convert.ToInt32(id), fs);
                return Convert.ToInt32(id);
            }
            // The insert and select @@IDENTITY run in one batch, so the scalar is the new id.
            return Convert.ToInt32(DbHelperSQL.GetSingle("insert into Tbbbmb(类别,名称,文件) values(@类别,@名称,@文件);select @@IDENTITY", Par("@类别", lb), Par("@名称", mc), fs));
        }

        static SqlParameter Par(string name, string value)
        {
            return new SqlParameter(name, SqlDbType.VarChar, 100) { Value = value };
        }

        public bool Delete(int id)
        {
            return DbHelperSQL.ExecuteSql("delete from Tbbbmb where id=" + id) > 0;
        }
    }
}
