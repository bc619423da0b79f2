/*
 * Maps a row of the [Tbkskm] table (名称 and 顺序) and keeps the [tbcj] table's columns in step with
 * it: each 名称 owns up to four tbcj columns, the bare name plus copies ending in 班名, 校名 and 等级.
 * Add, Update and Delete build a list of statements, with the row change first and then ALTER
 * TABLE or sp_rename steps for the columns that ColumnExists reports, and run the whole list
 * through DbHelperSQL.ExecuteSqlTran. Update and Delete read 名称 and 顺序 from the instance, so
 * callers load or set these properties before calling them.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections.Generic;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// 考试科目
	/// </summary>
	[Serializable]
	public class Tbkskm
	{
		#region Model
		private int _id;
		private string _名称;
		/// <summary>
		/// Starts at 0 rather than null, so Add writes 0 for 顺序 unless the caller changes it.
		/// </summary>
		private int? _顺序=0;
		public Tbkskm()
		{}
        #region Model
        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }
        public int? 顺序
        {
            set { _顺序 = value; }
            get { return _顺序; }
        }
        #endregion Model

        #endregion Model

		/// <summary>
		/// 构造函数
		/// </summary>
		public Tbkskm(int id)
		{
			// Loads the row by a parameterized select; with no match, id stays 0, 名称 null and 顺序
			// 0.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,名称,顺序 ");
			strSql.Append(" FROM [Tbkskm] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;
			DataSet ds=DbHelperSQL.Query(strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null)
				{
					名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
			}
		}

		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbkskm]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add()
		{
             // Holds the ALTER TABLE text for each missing tbcj column before it is queued in
             // strSqlList.
             string onestr = "";
             List<String> strSqlList = new List<String>();

             StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbkskm] (");
			strSql.Append("名称,顺序)");
			strSql.Append(" values (");
            // The values are spliced into the SQL text: SqlText doubles any single quote in 名称 so
            // the name stays inside its literal, and 顺序 is written as a bare number.
            strSql.Append("'" + SqlText(名称) + "'," +顺序 + ")");
            strSqlList.Add(strSql.ToString());

             //成绩表加入该科目
                if (!ColumnExists(名称))
                {
                    // The score column takes the subject's name, is decimal(18,1) and nullable;
                    // SqlName doubles any ] so the bracketed identifier stays whole.
                    onestr = "alter table [tbcj] add [" + SqlName(名称) + "]  decimal(18,1) null";
                    strSqlList.Add(onestr);
                }
                if (!ColumnExists(名称 + "班名"))
                {
                    // The 班名 and 校名 columns are int; 等级 below is varchar(50).
                    onestr = "alter table [tbcj] add [" + SqlName(名称) + "班名] int null";
                    strSqlList.Add(onestr);
                }
                if (!ColumnExists(名称 + "校名"))
                {
                    onestr = "alter table [tbcj] add [" + SqlName(名称) + "校名] int null";
                    strSqlList.Add(onestr);
                }
            if (!ColumnExists(名称 + "等级"))
            {
                onestr = "alter table [tbcj] add [" + SqlName(名称) + "等级]  varchar(50) null";
                strSqlList.Add(onestr);
            }
            // The insert and every ALTER statement go to ExecuteSqlTran as one list, and a
            // positive count it returns is reported as true.
            int rows = DbHelperSQL.ExecuteSqlTran(strSqlList);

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
		/// 更新一条数据
		/// </summary>
		public bool Update(string km)
		{
            List<String> strSqlList = new List<String>();

			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbkskm] set ");
			// 名称 and 顺序 come from the instance; km is the subject's previous name, used for the
			// renames below.
			strSql.Append("名称='" + SqlText(名称) + "', 顺序=" + 顺序 );
			// id is the instance's own id, written as a number straight into the text.
			strSql.Append(" where id=" + id + " ");
                strSqlList.Add(strSql.ToString());

          // Renames run only when the name changed; the bare km column is renamed without first
          // checking that it exists, while each suffixed column is renamed only if present.
          if(km!=名称)
          {
              // sp_rename takes 'table.column', the new name and the 'COLUMN' type; for example,
              // an old name X and a new name Y turn tbcj.X班名 into Y班名.
              strSqlList.Add("sp_rename 'tbcj." + SqlText(km) + "', '" + SqlText(名称) + "', 'COLUMN'");
              if (ColumnExists(km + "班名")) strSqlList.Add("sp_rename 'tbcj." + SqlText(km) + "班名', '" + SqlText(名称) + "班名', 'COLUMN'");
              if (ColumnExists(km + "校名")) strSqlList.Add("sp_rename 'tbcj." + SqlText(km) + "校名', '" + SqlText(名称) + "校名', 'COLUMN'");
              if (ColumnExists(km + "等级")) strSqlList.Add("sp_rename 'tbcj." + SqlText(km) + "等级', '" + SqlText(名称) + "等级', 'COLUMN'");
          }
			
			int rows=DbHelperSQL.ExecuteSqlTran(strSqlList);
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{

            string onestr = "";
            List<String> strSqlList = new List<String>();

			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbkskm] ");
			// The row is deleted by the id argument, but the columns dropped are those of the
			// instance's 名称, so callers load the instance first, for example with GetModel(id), so
			// that both refer to the same subject.
			strSql.Append(" where id=" + id );
            strSqlList.Add(strSql.ToString());

            //成绩表删除该科目
                if (ColumnExists(名称))
                {
                    onestr = "alter table [tbcj] drop column [" + SqlName(名称) + "]";
                    strSqlList.Add(onestr);
                }
                if (ColumnExists(名称 + "班名"))
                {
                    onestr = "alter table [tbcj] drop column [" + SqlName(名称) + "班名]";
                    strSqlList.Add(onestr);
                }
                if (ColumnExists(名称 + "校名"))
                {
                    onestr = "alter table [tbcj] drop column [" + SqlName(名称) + "校名]";
                    strSqlList.Add(onestr);
                }
                if (ColumnExists(名称 + "等级"))
                {
                    onestr = "alter table [tbcj] drop column [" + SqlName(名称) + "等级]";
                    strSqlList.Add(onestr);
                }
                // The delete and the drops run as one list through ExecuteSqlTran, in the same
                // order they were queued.
                int rows = DbHelperSQL.ExecuteSqlTran(strSqlList);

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
			
			// Reloads an existing instance; with no matching row, the properties keep their
			// previous values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,名称,顺序 ");
			strSql.Append(" FROM [Tbkskm] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null)
				{
					名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM [Tbkskm] ");
            // strWhere is appended as raw SQL, and the rows are always sorted by 顺序 ascending.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by 顺序 asc");
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 得到最大顺序
        /// </summary>
        /// <returns></returns>
        public string Getmaxsx()
        {
            // The next 顺序 is computed in SQL as the maximum plus 1; for example, values 1, 2 and 5
            // give "6". An empty table makes max NULL, so the cell is DBNull and the method
            // returns "" rather than "1".
            string strWhere = "select max(顺序)+1 from tbkskm";
            DataSet ds = DbHelperSQL.Query(strWhere);
            DataTable dt = ds.Tables[0];
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// 科目是否已存在
        /// </summary>
        public bool Existskm(string km,string id)
        {
            // Counts the subjects named km; a null km is sent as DBNull.Value.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbkskm");
            strSql.Append(" where 名称=@km");
            List<SqlParameter> parameters = new List<SqlParameter>();
            SqlParameter kmParameter = new SqlParameter("@km", SqlDbType.VarChar, 50);
            kmParameter.Value = (object)km ?? DBNull.Value;
            parameters.Add(kmParameter);
            // A non-empty id adds id<>@id so that a renamed subject is not counted as clashing
            // with its own row; an empty id checks every row.
            if (id != "")
            {
                strSql.Append(" and id<>@id");
                SqlParameter idParameter = new SqlParameter("@id", SqlDbType.Int, 4);
                idParameter.Value = id;
                parameters.Add(idParameter);
            }
            return DbHelperSQL.Exists(strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Looks only at the tbcj table and receives the raw name, because escaping is needed only
        /// where a name is written into SQL text.
        /// </summary>
        private bool ColumnExists(string zdname)
        {
            return DbHelperSQL.ColumnExists("tbcj", zdname);
        }

        /// <summary>
        /// Doubles single quotes for use inside a '...' literal; for example, a'b becomes a''b. A
        /// null input is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles ] for use inside a [...] identifier, so a]b is written as [a]]b]; a null input
        /// is returned as null.
        /// </summary>
        private static string SqlName(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }
		#endregion  BasicMethod
	}
}
