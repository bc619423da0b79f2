namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// 类别字典(表 Tblb：类别，名称)，如 考试级别、班级类别
    /// </summary>
    public class CategoryBll
    {
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM Tblb ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by id asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
    }
}
