/*
 * Reads and writes rows of the Tbxq table, whose rows carry 学期, 顺序, 当前学期 and 建立时间. Add and Update
 * first clear 当前学期 on every row before saving a row whose 当前学期 is 是, and Updatedqxq clears it
 * before setting one row. The clear and the later write run as separate DbHelperSQL calls in that
 * order. No state is kept between calls. The list methods return the first DataTable and take raw
 * SQL filter and sort text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.DAL
{
	/// <summary>
	/// 数据访问类:Tbxq
	/// </summary>
	public class Tbxq
	{
		public Tbxq()
		{}
		#region  BasicMethod
        
		public int GetMaxId()
		{
			return DbHelperSQL.GetMaxID("id", "Tbxq"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string xqname,string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Tbxq");
			strSql.Append(" where 学期=@学期");
            // When id is non-empty, the row with that id is excluded. This lets an edit check for
            // a clashing 学期 without matching itself. For example, xqname "X" with id "5" counts
            // rows where 学期=X and id<>5. An empty id checks all rows.
            if (id != "")
            {
                strSql.Append(" and id<>@id");
            }
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.VarChar,50)};
			parameters[0].Value = xqname ?? "";
			parameters[1].Value = id;
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Bririnor.Model.Tbxq model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Tbxq(");
			strSql.Append("学期,顺序,当前学期,建立时间)");
			strSql.Append(" values (");
			strSql.Append("@学期,@顺序,@当前学期,@建立时间)");
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@当前学期", SqlDbType.VarChar,50),
					new SqlParameter("@建立时间", SqlDbType.DateTime)};
			parameters[0].Value = model.学期;
			parameters[1].Value = model.顺序;
			parameters[2].Value = model.当前学期;
			parameters[3].Value = model.建立时间;

            // The clear must come before the insert. Running it afterwards would also wipe the new
            // row's flag.
            if (model.当前学期 == "是")
            {
                string tsql = "update tbxq set 当前学期=null";

                DbHelperSQL.ExecuteSql(tsql);
            }
			// Returns the @@IDENTITY value as the new id, or 0 when nothing comes back.
			object obj = DbHelperSQL.GetSingle(strSql.ToString(),parameters);
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Bririnor.Model.Tbxq model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbxq] set ");
			strSql.Append("学期=@学期,");
			strSql.Append("顺序=@顺序,");
			strSql.Append("当前学期=@当前学期,");
			strSql.Append("建立时间=@建立时间");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@学期", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@当前学期", SqlDbType.VarChar,50),
					new SqlParameter("@建立时间", SqlDbType.DateTime),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = model.学期;
			parameters[1].Value = model.顺序;
			parameters[2].Value = model.当前学期;
			parameters[3].Value = model.建立时间;
			parameters[4].Value = model.id;

            // The clear runs before the update and does not depend on whether model.id matches a
            // row. With no match, the table ends with no row flagged.
            if (model.当前学期 == "是")
            {
                string tsql = "update tbxq set 当前学期=null";

                DbHelperSQL.ExecuteSql(tsql);
            }

			// True when a row with model.id was updated.
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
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
        /// 更新默认学期为当前学期
        /// </summary>
        public bool Updatedqxq(Bririnor.Model.Tbxq model)
        {
            ///先全表清除默认学期，再更新与id相符的记录。

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbxq set ");
            strSql.Append("当前学期=@当前学期");
            strSql.Append(" where id=@id");
            SqlParameter[] parameters = {
					new SqlParameter("@当前学期", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = model.当前学期;
            parameters[1].Value = model.id;

            // Every row is cleared first, then one row gets model.当前学期. If model.id matches
            // nothing, every row stays cleared and the method returns false.
            string tsql = "update tbxq set 当前学期=null";

            DbHelperSQL.ExecuteSql(tsql);
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Tbxq ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
			parameters[0].Value = id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
			StringBuilder strSql=new StringBuilder();
			// Works like Tbljkm.DeleteList: "1,,4" binds @id0=1 and @id1=4. A non-numeric piece
			// throws, and an empty list builds "in ()".
			string[] ids = idlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			SqlParameter[] parameters = new SqlParameter[ids.Length];
			StringBuilder names = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				parameters[i] = new SqlParameter("@id" + i, SqlDbType.Int, 4);
				parameters[i].Value = int.Parse(ids[i].Trim());
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append("@id" + i);
			}
			strSql.Append("delete from Tbxq ");
			strSql.Append(" where id in (" + names.ToString() + ")  ");
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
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
		public Bririnor.Model.Tbxq GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 id,学期,顺序,当前学期,建立时间 from Tbxq ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
			parameters[0].Value = id;

			Bririnor.Model.Tbxq model=new Bririnor.Model.Tbxq();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Returns null when no row matches. 建立时间 is rebuilt with DateTime.Parse from the
			// column's ToString text, so both use the current culture's format.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["学期"]!=null && ds.Tables[0].Rows[0]["学期"].ToString()!="")
				{
					model.学期=ds.Tables[0].Rows[0]["学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					model.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
				if(ds.Tables[0].Rows[0]["当前学期"]!=null && ds.Tables[0].Rows[0]["当前学期"].ToString()!="")
				{
					model.当前学期=ds.Tables[0].Rows[0]["当前学期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["建立时间"]!=null && ds.Tables[0].Rows[0]["建立时间"].ToString()!="")
				{
					model.建立时间=DateTime.Parse(ds.Tables[0].Rows[0]["建立时间"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,学期,顺序,当前学期,建立时间 ");
            strSql.Append(" FROM Tbxq ");
            // strWhere is raw SQL. If it is empty or whitespace, every row is returned.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DataSet ds = DbHelperSQL.Query(strSql.ToString());
            return ds.Tables[0];
        }




		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataTable GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,学期,顺序,当前学期,建立时间 ");
			strSql.Append(" FROM Tbxq ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // An empty filedOrder leaves out the order by, so rows come back in no set order.
            if (filedOrder.Trim() != "")
            {
			        strSql.Append(" order by " + filedOrder);
            }
      DataSet ds = DbHelperSQL.Query(strSql.ToString());
      return ds.Tables[0];
		}

		#endregion  BasicMethod
	}
}
