/*
 * Maps rows of the [Tbksrc] table onto one object. The Model region holds one row's columns as
 * properties. The id constructor and GetModel fill those properties from the row whose id matches,
 * and Add and Update write them back. Reads go through DbHelperSQL.Query into a DataSet and copy
 * the first row's columns one at a time. Writes build parameterized SQL in which each parameter
 * array index must line up with its property assignment. Rows can be grouped under a parent
 * through 父id, which DeleteKsrc uses to remove a whole group; GetList and GetRqList return raw
 * DataSets filtered by a caller-supplied WHERE fragment.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// Tbksrc
	/// </summary>
	[Serializable]
	public class Tbksrc
	{
		/// <summary>
		/// Leaves every field at its default: id is 0, and the nullable ints and the strings are
		/// null.
		/// </summary>
		public Tbksrc()
		{}
        #region Model
        private int _id;
        /// <summary>
        /// Nullable so a row without a parent value can be held; DeleteKsrc deletes by this column.
        /// </summary>
        private int? _父id;
        private string _日期;
        private string _开考时间;
        private string _结束时间;
        /// <summary>
        /// Held as int? while 开考时间 and 结束时间 are strings; the loaders read it back through ToString
        /// and int.Parse.
        /// </summary>
        private int? _考试时间;
        private string _开考科目;
        private string _年级;
        private string _考场编号;
        private string _巡视员一;
        private string _巡视员二;
        private string _巡视员三;
        private string _巡视员四;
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
        public string 日期
        {
            set{ _日期=value;}
            get{return _日期;}
        }
        public string 开考时间
        {
            set{ _开考时间=value;}
            get{return _开考时间;}
        }
        public string 结束时间
        {
            set{ _结束时间=value;}
            get{return _结束时间;}
        }
        public int? 考试时间
        {
            set{ _考试时间=value;}
            get{return _考试时间;}
        }
        public string 开考科目
        {
            set{ _开考科目=value;}
            get{return _开考科目;}
        }
        public string 年级
        {
            set{ _年级=value;}
            get{return _年级;}
        }
        public string 考场编号
        {
            set{ _考场编号=value;}
            get{return _考场编号;}
        }
        public string 巡视员一
        {
            set{ _巡视员一=value;}
            get{return _巡视员一;}
        }
        public string 巡视员二
        {
            set{ _巡视员二=value;}
            get{return _巡视员二;}
        }
        public string 巡视员三
        {
            set{ _巡视员三=value;}
            get{return _巡视员三;}
        }
        public string 巡视员四
        {
            set{ _巡视员四=value;}
            get{return _巡视员四;}
        }
        #endregion Model

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Tbksrc(int id)
		{
			// Runs the same query and copy as GetModel, but on a fresh instance, so when no row
			// has this id every property stays at its default.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,日期,开考时间,结束时间,考试时间,开考科目,年级,考场编号,巡视员一,巡视员二,巡视员三,巡视员四 ");
			strSql.Append(" FROM [Tbksrc] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DataRow indexer returns DBNull.Value for SQL NULL, not null, and DBNull's
				// ToString gives an empty string, so the "" test is what skips NULLs; for example
				// a NULL 父id leaves the property null instead of making int.Parse("") throw.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					this.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					this.父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				// String columns get only the null test, so a NULL 日期 arrives as "" rather than
				// null.
				if(ds.Tables[0].Rows[0]["日期"]!=null)
				{
					this.日期=ds.Tables[0].Rows[0]["日期"].ToString();
				}
				if(ds.Tables[0].Rows[0]["开考时间"]!=null)
				{
					this.开考时间=ds.Tables[0].Rows[0]["开考时间"].ToString();
				}
				if(ds.Tables[0].Rows[0]["结束时间"]!=null)
				{
					this.结束时间=ds.Tables[0].Rows[0]["结束时间"].ToString();
				}
				if(ds.Tables[0].Rows[0]["考试时间"]!=null && ds.Tables[0].Rows[0]["考试时间"].ToString()!="")
				{
					this.考试时间=int.Parse(ds.Tables[0].Rows[0]["考试时间"].ToString());
				}
				if(ds.Tables[0].Rows[0]["开考科目"]!=null)
				{
					this.开考科目=ds.Tables[0].Rows[0]["开考科目"].ToString();
				}
				if(ds.Tables[0].Rows[0]["年级"]!=null)
				{
					this.年级=ds.Tables[0].Rows[0]["年级"].ToString();
				}
				if(ds.Tables[0].Rows[0]["考场编号"]!=null)
				{
					this.考场编号=ds.Tables[0].Rows[0]["考场编号"].ToString();
				}
				if(ds.Tables[0].Rows[0]["巡视员一"]!=null)
				{
					this.巡视员一=ds.Tables[0].Rows[0]["巡视员一"].ToString();
				}
				if(ds.Tables[0].Rows[0]["巡视员二"]!=null)
				{
					this.巡视员二=ds.Tables[0].Rows[0]["巡视员二"].ToString();
				}
				if(ds.Tables[0].Rows[0]["巡视员三"]!=null)
				{
					this.巡视员三=ds.Tables[0].Rows[0]["巡视员三"].ToString();
				}
				if(ds.Tables[0].Rows[0]["巡视员四"]!=null)
				{
					this.巡视员四=ds.Tables[0].Rows[0]["巡视员四"].ToString();
				}
			}
		}

		//   成员方法
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts rows with this id and lets DbHelperSQL.Exists turn the result into the bool;
			// the instance's own properties are not read.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from [Tbksrc]");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add()
		{
			// Inserts every property except id, so the table supplies the key.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into [Tbksrc] (");
			strSql.Append("父id,日期,开考时间,结束时间,考试时间,开考科目,年级,考场编号,巡视员一,巡视员二,巡视员三,巡视员四)");
			strSql.Append(" values (");
			strSql.Append("@父id,@日期,@开考时间,@结束时间,@考试时间,@开考科目,@年级,@考场编号,@巡视员一,@巡视员二,@巡视员三,@巡视员四)");
			// Appending select @@IDENTITY in the same batch makes the insert return the key it
			// just created.
			strSql.Append(";select @@IDENTITY");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@日期", SqlDbType.VarChar,50),
					new SqlParameter("@开考时间", SqlDbType.VarChar,50),
					new SqlParameter("@结束时间", SqlDbType.VarChar,50),
					new SqlParameter("@考试时间", SqlDbType.Int,4),
					new SqlParameter("@开考科目", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,500),
					new SqlParameter("@考场编号", SqlDbType.VarChar,500),
					new SqlParameter("@巡视员一", SqlDbType.VarChar,50),
					new SqlParameter("@巡视员二", SqlDbType.VarChar,50),
					new SqlParameter("@巡视员三", SqlDbType.VarChar,50),
					new SqlParameter("@巡视员四", SqlDbType.VarChar,50)};
			// Each index follows the declaration order above; moving a declaration without its
			// assignment would bind a value to the wrong column.
			parameters[0].Value = 父id;
			parameters[1].Value = 日期;
			parameters[2].Value = 开考时间;
			parameters[3].Value = 结束时间;
			parameters[4].Value = 考试时间;
			parameters[5].Value = 开考科目;
			parameters[6].Value = 年级;
			parameters[7].Value = 考场编号;
			parameters[8].Value = 巡视员一;
			parameters[9].Value = 巡视员二;
			parameters[10].Value = 巡视员三;
			parameters[11].Value = 巡视员四;

			// @@IDENTITY comes back as a numeric value, so Convert.ToInt32 converts it; a null
			// result is reported as 0, and in either case the key is only returned, not stored in
			// id.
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
		public bool Update()
		{
			// Overwrites all twelve non-key columns of the row whose id equals this.id with the
			// current property values, so fields left unset on this instance are written as well.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update [Tbksrc] set ");
			strSql.Append("父id=@父id,");
			strSql.Append("日期=@日期,");
			strSql.Append("开考时间=@开考时间,");
			strSql.Append("结束时间=@结束时间,");
			strSql.Append("考试时间=@考试时间,");
			strSql.Append("开考科目=@开考科目,");
			strSql.Append("年级=@年级,");
			strSql.Append("考场编号=@考场编号,");
			strSql.Append("巡视员一=@巡视员一,");
			strSql.Append("巡视员二=@巡视员二,");
			strSql.Append("巡视员三=@巡视员三,");
			strSql.Append("巡视员四=@巡视员四");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@日期", SqlDbType.VarChar,50),
					new SqlParameter("@开考时间", SqlDbType.VarChar,50),
					new SqlParameter("@结束时间", SqlDbType.VarChar,50),
					new SqlParameter("@考试时间", SqlDbType.Int,4),
					new SqlParameter("@开考科目", SqlDbType.VarChar,50),
					new SqlParameter("@年级", SqlDbType.VarChar,500),
					new SqlParameter("@考场编号", SqlDbType.VarChar,500),
					new SqlParameter("@巡视员一", SqlDbType.VarChar,50),
					new SqlParameter("@巡视员二", SqlDbType.VarChar,50),
					new SqlParameter("@巡视员三", SqlDbType.VarChar,50),
					new SqlParameter("@巡视员四", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
			parameters[0].Value = 父id;
			parameters[1].Value = 日期;
			parameters[2].Value = 开考时间;
			parameters[3].Value = 结束时间;
			parameters[4].Value = 考试时间;
			parameters[5].Value = 开考科目;
			parameters[6].Value = 年级;
			parameters[7].Value = 考场编号;
			parameters[8].Value = 巡视员一;
			parameters[9].Value = 巡视员二;
			parameters[10].Value = 巡视员三;
			parameters[11].Value = 巡视员四;
			// @id sits last, at index 12, after the twelve column values.
			parameters[12].Value = id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// An id with no matching row affects 0 rows and so yields false.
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
			
			// Matches the id argument, not this.id, so the instance's own state plays no part.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbksrc] ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// false when no row had this id.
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
            // Reloads this instance in place; properties whose column is NULL, or all of them when
            // no row matches, keep the values they held before the call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,父id,日期,开考时间,结束时间,考试时间,开考科目,年级,考场编号,巡视员一,巡视员二,巡视员三,巡视员四 ");
            strSql.Append(" FROM [Tbksrc] ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            parameters[0].Value = id;

            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["父id"] != null && ds.Tables[0].Rows[0]["父id"].ToString() != "")
                {
                    this.父id = int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["日期"] != null)
                {
                    this.日期 = ds.Tables[0].Rows[0]["日期"].ToString();
                }
                if (ds.Tables[0].Rows[0]["开考时间"] != null)
                {
                    this.开考时间 = ds.Tables[0].Rows[0]["开考时间"].ToString();
                }
                if (ds.Tables[0].Rows[0]["结束时间"] != null)
                {
                    this.结束时间 = ds.Tables[0].Rows[0]["结束时间"].ToString();
                }
                if (ds.Tables[0].Rows[0]["考试时间"] != null && ds.Tables[0].Rows[0]["考试时间"].ToString() != "")
                {
                    this.考试时间 = int.Parse(ds.Tables[0].Rows[0]["考试时间"].ToString());
                }
                if (ds.Tables[0].Rows[0]["开考科目"] != null)
                {
                    this.开考科目 = ds.Tables[0].Rows[0]["开考科目"].ToString();
                }
                if (ds.Tables[0].Rows[0]["年级"] != null)
                {
                    this.年级 = ds.Tables[0].Rows[0]["年级"].ToString();
                }
                if (ds.Tables[0].Rows[0]["考场编号"] != null)
                {
                    this.考场编号 = ds.Tables[0].Rows[0]["考场编号"].ToString();
                }
                if (ds.Tables[0].Rows[0]["巡视员一"] != null)
                {
                    this.巡视员一 = ds.Tables[0].Rows[0]["巡视员一"].ToString();
                }
                if (ds.Tables[0].Rows[0]["巡视员二"] != null)
                {
                    this.巡视员二 = ds.Tables[0].Rows[0]["巡视员二"].ToString();
                }
                if (ds.Tables[0].Rows[0]["巡视员三"] != null)
                {
                    this.巡视员三 = ds.Tables[0].Rows[0]["巡视员三"].ToString();
                }
                if (ds.Tables[0].Rows[0]["巡视员四"] != null)
                {
                    this.巡视员四 = ds.Tables[0].Rows[0]["巡视员四"].ToString();
                }
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended verbatim after where, so it must be a complete SQL condition
			// such as 父id=3; an empty or whitespace-only string returns every row, and a null one
			// throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbksrc] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Query is called without parameters, so any values must already be written inside
			// strWhere.
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 获得日期汇总表
		/// </summary>
		public DataSet GetRqList(string strWhere)
		{
			// Filters like GetList, then sorts by 日期 ascending and, within one 日期, by 开考时间
			// descending.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM [Tbksrc] ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // Appended after the optional where so the clause order stays valid whether or not
            // strWhere is empty.
            strSql.Append(" order by 日期 asc,开考时间 desc");
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool DeleteKsrc(string ksid)
		{
			
			// Removes every row whose 父id equals ksid, possibly many at once; unlike Delete it
			// matches the parent column, not id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from [Tbksrc] ");
			strSql.Append(" where 父id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
            // ksid is a string bound to an Int parameter, so SqlClient converts it when the
            // command runs; it must hold integer text such as "12" for that conversion to succeed.
            parameters[0].Value = ksid;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			// true if at least one child row was deleted; a parent with no rows gives false.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion  BasicMethod
	}
}
