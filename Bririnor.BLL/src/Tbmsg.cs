/*
 * Reads and writes rows of [tbmsg], whose columns are 用户, 密码, 企业代码, 签名 and three 电话字段 columns.
 * Update inserts or updates depending on the id it gets, Exists checks for a key, and GetList
 * returns rows filtered by a raw WHERE fragment.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
    /// <summary>
    /// Tbmsg
    /// </summary>
    [Serializable]
    public class Tbmsg
    {
        public Tbmsg()
        {
        }

        public Tbmsg(int id)
        {
        }

        //   成员方法
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from [tbmsg]");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string yh, string mm, string qyid, string qm, string jsdh, string jzdh, string zsdh, string id)
        {
            // Only the empty string selects the insert; any other id, null included, takes the
            // update branch and targets the row with that id.
            string strSql;
            if (id == "")
            {
                strSql = "insert into tbmsg (用户,密码,企业代码,签名,教师电话字段,家长电话字段,招生电话字段) values (@yh,@mm,@qyid,@qm,@jsdh,@jzdh,@zsdh)";
            }
            else
            {
                strSql = "update tbmsg set 用户=@yh,密码=@mm,企业代码=@qyid,签名=@qm,教师电话字段=@jsdh,家长电话字段=@jzdh,招生电话字段=@zsdh where id=@id";
            }
            // Null text arguments are sent as "" through (object)x ?? "", so those columns get
            // empty strings instead of NULL; @id is declared on both branches, but the insert text
            // never refers to it.
            SqlParameter[] parameters = {
					new SqlParameter("@yh", (object)yh ?? ""),
					new SqlParameter("@mm", (object)mm ?? ""),
					new SqlParameter("@qyid", (object)qyid ?? ""),
					new SqlParameter("@qm", (object)qm ?? ""),
					new SqlParameter("@jsdh", (object)jsdh ?? ""),
					new SqlParameter("@jzdh", (object)jzdh ?? ""),
					new SqlParameter("@zsdh", (object)zsdh ?? ""),
					new SqlParameter("@id", id)};
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            // An insert affects one row, so true reports success for both branches.
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended verbatim, so it must be a full SQL condition; a blank one
            // returns all rows and a null one throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [tbmsg] ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
