/*
 * Maps rows of the tbxz table (id, 顺序, 代码, 名称) onto an object and reads and writes them through
 * DbHelperSQL. id and 顺序 are written into the SQL text as numbers, while 代码 and 名称 go through
 * parameters with null strings sent as "". An instance is filled by the id constructor or by
 * GetModel, and Add and Update send its current property values. Exists and ExistsXz answer
 * lookups by id or by 名称, and GetList returns filtered rows ordered by 顺序.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
    /// <summary>
    /// 数据访问类:Tbxz
    /// </summary>
    public class Tbxz
    {
        /// <summary>
        /// Leaves id 0, 顺序 null and the strings null until they are set or loaded.
        /// </summary>
        public Tbxz()
        { }
        #region Model
        /// <summary>
        /// Add never sends _id; Update takes it as the where key.
        /// </summary>
        private int _id;
        /// <summary>
        /// When _顺序 has no value, Add and Update write the SQL keyword null in its place.
        /// </summary>
        private int? _顺序;
        private string _代码;
        private string _名称;

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }
        public string 代码
        {
            set { _代码 = value; }
            get { return _代码; }
        }
        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }
        #endregion Model

        #region BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Tbxz(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  ");
            strSql.Append("id,顺序,代码,名称 ");
            strSql.Append(" from tbxz ");
            // An int renders as plain digits, so for example id 15 gives "where id=15".
            strSql.Append(" where id=" + id + "");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                // id and 顺序 are parsed only when non-empty, so a NULL 顺序 leaves it null. 代码 and 名称
                // are always assigned, and a DBNull there becomes "" rather than null, unlike
                // Tbxx, which skips empty columns.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
                this.代码 = ds.Tables[0].Rows[0]["代码"].ToString();
                this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows with the id written into the text and returns DbHelperSQL.Exists's
            // answer.
            strSql.Append("select count(1) from tbxz where id=" + id + "");
            return DbHelperSQL.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [tbxz](");
            strSql.Append("顺序,代码,名称");
            strSql.Append(")");
            strSql.Append(" values (");
            // 顺序 is written as its number or as the keyword null: a value of 3 gives "3," and no
            // value gives "null,".
            strSql.Append("" + (this.顺序.HasValue ? this.顺序.ToString() : "null") + ",");
            strSql.Append("@代码,");
            strSql.Append("@名称");
            strSql.Append(")");
            // select @@IDENTITY in the same batch returns the id that the insert created.
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@代码", SqlDbType.VarChar),
					new SqlParameter("@名称", SqlDbType.VarChar)	};
            // Null strings become "", so a fresh instance inserts empty 代码 and 名称 rather than
            // passing null parameter values.
            parameters[0].Value = this.代码 ?? "";
            parameters[1].Value = this.名称 ?? "";
            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update()
        {
            // Writes all three columns of the row whose id equals this.id. Unlike Delete, it
            // returns nothing, so the number of changed rows is not passed back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update tbxz set ");
            strSql.Append("顺序=" + (this.顺序.HasValue ? this.顺序.ToString() : "null") + ",");
            strSql.Append("代码=@代码,");
            strSql.Append("名称=@名称");
            strSql.Append(" where id=" + this.id + "");
            SqlParameter[] parameters = {
					new SqlParameter("@代码", SqlDbType.VarChar),
					new SqlParameter("@名称", SqlDbType.VarChar)	};
            parameters[0].Value = this.代码 ?? "";
            parameters[1].Value = this.名称 ?? "";
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
            // Deletes by the id argument; true when at least one row went, false otherwise.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from tbxz ");
            strSql.Append(" where id=" + id + "");
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// 得到一个对象实体
        /// </summary>
        public void GetModel(int id)
        {
            // top 1 limits the result to one row. Otherwise this works like the id constructor: it
            // always overwrites 代码 and 名称, but keeps the earlier id and 顺序 when those columns are
            // empty.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1  ");
            strSql.Append(" id,顺序,代码,名称 ");
            strSql.Append(" from tbxz ");
            strSql.Append(" where id=" + id + "");
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
                }
                this.代码 = ds.Tables[0].Rows[0]["代码"].ToString();
                this.名称 = ds.Tables[0].Rows[0]["名称"].ToString();
            }
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool ExistsXz(string xzname)
        {
            // Counts rows whose 名称 equals xzname exactly and passes the count to
            // DbHelperSQL.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbxz");
            strSql.Append(" where 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,200)	};
            parameters[0].Value = xzname;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // As in Tbxx, strWhere is appended verbatim and must not be null, and an empty one
            // returns all rows, here ordered by 顺序.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM tbxz ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
