/*
 * Keeps per-table column widths in the Tbcs table through DbHelperOleDb. Rows are keyed by table
 * name (表名), with one row per column name (名称) holding its width (宽度). Text values are spliced
 * into the SQL through Quote rather than passed as parameters.
 */
using System;
using System.Data;
using System.Text;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// 列宽设置
	/// </summary>
	public class Tbbdkd
    {
        public Tbbdkd()
		{}

        public Tbbdkd(int id)
        {
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(string bm, string zd, int zdwidth)
        {
            // Inserts one width row; zdwidth is written as its decimal text, e.g. 120, and the
            // GetSingle result is discarded.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Tbcs](");
            strSql.Append("表名,名称,宽度");
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append("'" + Quote(bm) + "',");
            strSql.Append("'" + Quote(zd) + "',");
            strSql.Append(zdwidth.ToString());
            strSql.Append(")");

            DbHelperOleDb.GetSingle(strSql.ToString());
        }

        public void Update()
        {
        }
        #region 
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string bm)
        {

            StringBuilder strSql = new StringBuilder();
            // Removes every width row for table bm.
            strSql.Append("delete from Tbcs ");
            strSql.Append(" where 表名='" + Quote(bm) + "'");

            DbHelperOleDb.ExecuteSql(strSql.ToString());
        }
        #endregion

        #region 
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string bm)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            // Returns every width row for table bm.
            strSql.Append(" FROM Tbcs where 表名='" + Quote(bm) + "'");
            return DbHelperOleDb.Query(strSql.ToString());
        }
        #endregion

        /// <summary>
        /// Doubles each apostrophe so the value stays one string literal, e.g. a'b becomes a''b;
        /// null becomes an empty string.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
