/*
 * Maps one row of table Tbksjkbpjg onto a mutable object whose private fields hold the columns.
 * The id constructor and GetModel fill the fields from the row with that id, and Add and Update
 * write them back through DbHelperSQL. Add leaves id out and lets the database assign it, while
 * Update selects its row by the id property, so an instance should be loaded or have id set before
 * Update is called. Rows that share a 父id form a group, and DeleteBpjg removes the whole group in
 * one statement. GetList bypasses the fields and returns raw rows.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbksjkbpjg
	/// </summary>
	public class Tbksjkbpjg
	{
		public Tbksjkbpjg()
		{
		}

		#region Model
        /// <summary>
        /// Mirrors the key column: Add never sends it, while Update and both loaders use it to pick
        /// the row.
        /// </summary>
        private int _id;
		/// <summary>
		/// Nullable, so a NULL 父id column stays null after a load and is written back as DBNull.
		/// </summary>
		private int? _父id;
		private string _考场编号;
		private string _日程代码;
		private string _监考一;
		private string _监考二;

        public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
        public int? 父id
		{
			set{ _父id=value;}
			get{return _父id;}
		}
        public string 考场编号
		{
			set{ _考场编号=value;}
			get{return _考场编号;}
		}
        public string 日程代码
		{
			set{ _日程代码=value;}
			get{return _日程代码;}
		}
        public string 监考一
		{
			set{ _监考一=value;}
			get{return _监考一;}
		}
        public string 监考二
		{
			set{ _监考二=value;}
			get{return _监考二;}
		}
		#endregion Model

		#region  BasicMethod

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Tbksjkbpjg(int id)
		{

            // Loads the row with this id. When no row matches, the fields keep their defaults: id
            // stays 0 and every other field stays null.
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select  ");
			strSql.Append("id,父id,考场编号,日程代码,监考一,监考二 ");
			strSql.Append(" from Tbksjkbpjg ");
			strSql.Append(" where id="+id+"" );
			DataSet ds=DbHelperSQL.Query(strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
                // A NULL column comes back as DBNull, whose ToString is empty, so these tests
                // leave id and 父id unset instead of letting int.Parse throw. The string columns
                // below become "" in that case.
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				考场编号=ds.Tables[0].Rows[0]["考场编号"].ToString();
				日程代码=ds.Tables[0].Rows[0]["日程代码"].ToString();
				监考一=ds.Tables[0].Rows[0]["监考一"].ToString();
				监考二=ds.Tables[0].Rows[0]["监考二"].ToString();
			}
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
            // The id is concatenated into the count query, and DbHelperSQL.Exists turns the count
            // into the result.
            strSql.Append("select count(1) from Tbksjkbpjg where id=" + id + "");
			return DbHelperSQL.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbksjkbpjg](");
            strSql.Append("父id,考场编号,日程代码,监考一,监考二");
			strSql.Append(")");
			strSql.Append(" values (");
			strSql.Append("@父id,");
			strSql.Append("@考场编号,");
			strSql.Append("@日程代码,");
			strSql.Append("@监考一,");
            strSql.Append("@监考二");
			strSql.Append(")");
			// Ending the batch with select @@IDENTITY makes the same round trip return the id the
			// insert generated. GetSingle reads that value and Convert.ToInt32 turns it into the
			// return value.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@考场编号", SqlDbType.VarChar),
					new SqlParameter("@日程代码", SqlDbType.VarChar),
					new SqlParameter("@监考一", SqlDbType.VarChar),
					new SqlParameter("@监考二", SqlDbType.VarChar)};
			// Boxing a null int? yields null, so ?? substitutes DBNull.Value. Null strings are
			// stored as empty strings; for example, 监考二 = null is inserted as ''.
			parameters[0].Value = (object)父id ?? DBNull.Value;
			parameters[1].Value = 考场编号 ?? "";
			parameters[2].Value = 日程代码 ?? "";
			parameters[3].Value = 监考一 ?? "";
			parameters[4].Value = 监考二 ?? "";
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Tbksjkbpjg set ");
			strSql.Append("父id=@父id,");
			strSql.Append("考场编号=@考场编号,");
			strSql.Append("日程代码=@日程代码,");
			strSql.Append("监考一=@监考一,");
			strSql.Append("监考二=@监考二");
            // The row is chosen by the id property, so id must hold an existing key. The other
            // five columns are overwritten with the current field values, with nulls converted as
            // in Add.
            strSql.Append(" where id=" + id + " ");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@考场编号", SqlDbType.VarChar),
					new SqlParameter("@日程代码", SqlDbType.VarChar),
					new SqlParameter("@监考一", SqlDbType.VarChar),
					new SqlParameter("@监考二", SqlDbType.VarChar)};
			parameters[0].Value = (object)父id ?? DBNull.Value;
			parameters[1].Value = 考场编号 ?? "";
			parameters[2].Value = 日程代码 ?? "";
			parameters[3].Value = 监考一 ?? "";
			parameters[4].Value = 监考二 ?? "";
			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from Tbksjkbpjg ");
            strSql.Append(" where id=" + id + "");
			DbHelperSQL.ExecuteSql(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public void GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Uses the same column mapping as the id constructor but runs on an existing instance.
			// If no row matches, the previous field values are left in place.
			strSql.Append("select  top 1  ");
			strSql.Append(" id,父id,考场编号,日程代码,监考一,监考二 ");
			strSql.Append(" from Tbksjkbpjg ");
            strSql.Append(" where id=" + id + " ");
			DataSet ds=DbHelperSQL.Query(strSql.ToString());
			if(ds.Tables[0].Rows.Count>0)
			{
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
				{
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				考场编号=ds.Tables[0].Rows[0]["考场编号"].ToString();
				日程代码=ds.Tables[0].Rows[0]["日程代码"].ToString();
				监考一=ds.Tables[0].Rows[0]["监考一"].ToString();
				监考二=ds.Tables[0].Rows[0]["监考二"].ToString();
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM Tbksjkbpjg ");
			// strWhere is appended verbatim after where; for example, "父id=5" gives select * FROM
			// Tbksjkbpjg where 父id=5. An empty or blank string returns every row, and a null
			// argument throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}


        /// <summary>
        /// 根据考试id删除监考教师的记录
        /// </summary>
        public void DeleteBpjg(int ksid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Tbksjkbpjg ");
            // Removes every row whose 父id equals ksid, not just one row. If nothing matches,
            // nothing is deleted.
            strSql.Append(" where 父id=" + ksid );
            DbHelperSQL.ExecuteSql(strSql.ToString());
        }
		#endregion  BasicMethod
    }
}
