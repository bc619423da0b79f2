/*
 * Reads and writes rows of the Tbljkm table, which holds a parent-child tree keyed by 父id: rows
 * with 父id=0 form the top level, rows under a top-level row are split by whether 别名 is null or
 * non-empty, and Getkm lists the children of one chosen row. Each method builds its SQL in a
 * StringBuilder, binds SqlParameters by name, and hands execution to DbHelperSQL, turning the
 * result into an int, bool, string, DataSet or model. Nothing is kept on the instance between
 * calls, so methods can be called in any order. GetList takes its filter and sort text as raw SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Bririnor.DBUtility;//Please add references
namespace Bririnor.DAL
{
	/// <summary>
	/// 数据访问类:Tbljkm
	/// </summary>
	public class Tbljkm
	{
		public Tbljkm()
		{}
		#region  BasicMethod
        
		public int GetMaxId()
		{
			// The value comes straight from DbHelperSQL.GetMaxID over column id of table Tbljkm.
			// Nothing here adjusts it.
			return DbHelperSQL.GetMaxID("id", "Tbljkm"); 
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Tbljkm");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)			};
			parameters[0].Value = id;

			// Returns whatever DbHelperSQL.Exists reports for the count of rows whose id matches.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}

		//获取班别记录
		#region 获取班别
        public DataSet Getbb()
        {
           
            StringBuilder strSql = new StringBuilder();
           
            // Top-level rows only (父id=0), sorted ascending by 顺序 so callers get them in display
            // order.
            strSql.Append("select id,代码,名称,顺序");
            strSql.Append(" FROM Tbljkm where 父id=0 order by 顺序 asc");

            return DbHelperSQL.Query(strSql.ToString());   
        }
        #endregion

        //获取量级数据
        #region 获取量级数据

        public DataSet Getlj(string bb,bool jb)
        {

            StringBuilder strSql = new StringBuilder();
            // jb picks both the column list and the 别名 filter below. When false, rows with a NULL
            // 别名 are returned. When true, rows with a non-empty 别名 are returned, and 别名 appears as
            // the column 所属年级.
            if(!jb)
            {
               strSql.Append("select id,代码,名称,顺序"); 
            }
            else
            {
                strSql.Append("select id,代码,名称,别名 as 所属年级,顺序"); 
            }
            // An empty bb searches under every top-level row instead of one parent. For example,
            // bb="" and jb=true yields "... where 父id in (select id from tbljkm where 父id=0) and
            // len(别名)>0 order by 顺序 asc".
            if (bb == "")
            {
                if(!jb)
                {
                    strSql.Append(" FROM Tbljkm where 父id in (select id from tbljkm where 父id=0) and 别名 is null order by 顺序 asc"); 
                }
                else
                {
                    // len(NULL) is NULL, so the comparison fails and NULL 别名 rows drop out. len
                    // ignores trailing spaces, so a blank or space-only 别名 gives 0 and also drops
                    // out. Rows whose 别名 is '' therefore show up under neither value of jb.
                    strSql.Append(" FROM Tbljkm where 父id in (select id from tbljkm where 父id=0) and len(别名)>0 order by 顺序 asc"); 
                }
            }
            else
            {
                if (!jb)
                {
                    strSql.Append(" FROM Tbljkm where 父id=@父id and  别名 is null order by 顺序 asc");
                }
                else
                {
                    strSql.Append(" FROM Tbljkm where 父id=@父id and len(别名)>0 order by 顺序 asc");
                }
               
            }
            // The parameter is bound in every branch, but only the bb-filtered SQL refers to @父id.
            // It is sent as VarChar(50), so the server converts it when comparing it with 父id.
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.VarChar,50)};
            parameters[0].Value = bb;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion

        //根据名称获取量级或科目别名。
        #region 根据名称获取量级或科目别名。

        public string Getlj(string jbname)
        {

            StringBuilder strSql=new StringBuilder();
            // The query has no order by. If several rows share 名称, the query does not decide which
            // row's 别名 comes back.
            strSql.Append("select 别名 from tbljkm where 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            // A null name is sent as an empty string, so the lookup runs as an ordinary string
            // comparison.
            parameters[0].Value = jbname ?? "";
            object obj=DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            // No matching row gives "". If a DBNull.Value came back instead, its ToString is also
            // empty, so a NULL 别名 likewise reads as "".
            if(obj==null)
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }

        }


        #endregion

        //根据量级获取科目信息
        #region 根据量级获取科目信息
        public DataSet Getkm(string ljid)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,名称,顺序,满分,分段 from tbljkm");
            // An empty ljid still adds a filter, 父id=-1, rather than dropping the where clause.
            // This keeps empty input from listing the whole table; only rows whose 父id is -1 are
            // returned.
            if(ljid=="")
            {
                strSql.Append(" where 父id=-1");
            }
            else
            {
                strSql.Append(" where 父id=@父id");
            }
            // As in Getlj, @父id is bound as VarChar(50) in both branches, though only the second
            // branch uses it.
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.VarChar,50)};
            parameters[0].Value = ljid;
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
        #endregion

        //通过别名获取科目
        #region 通过别名获取科目
        public DataSet Getljkm(string jbname)
        {
            StringBuilder strSql = new StringBuilder();
            // Resolves three steps inside SQL: the 别名 of the row named @名称, then the row whose 名称
            // equals that 别名, then the 名称 of that row's children. For example, a name A whose 别名
            // is B returns the children of the row named B. Each "=" subquery must yield at most
            // one row, or SQL Server raises an error. If any of them yields none, nothing is
            // returned.
            strSql.Append("select 名称 from tbljkm where 父id=(select id from tbljkm where 名称= (select 别名 from tbljkm where 名称=@名称))");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            parameters[0].Value = jbname ?? "";
            return DbHelperSQL.Query(strSql.ToString(), parameters);
           
        }
        #endregion

        //是否存在名称
        #region 是否存在指定级别记录
        public bool ExistsBb(string bbname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbljkm");
            // Checks only top-level rows (父id=0) for the name, so the same name under another
            // parent does not count.
            strSql.Append(" where 父id=0 and 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50)};
            parameters[0].Value = bbname;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }
        #endregion

        //科目是否存在
        #region 科目是否存在
        public bool Existskm(string kmname,string ljid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbljkm");
            // Checks for a name under one given parent. Parameters are matched by name, not by
            // their order in the array.
            strSql.Append(" where 父id=@父id and 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@父id", SqlDbType.VarChar,50)};
            parameters[0].Value = kmname;
            parameters[1].Value = ljid;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }
        #endregion


        #region 是否存在量级
        /// <summary>
        /// Runs the same SQL as Existskm with the arguments in the same order. It differs only by
        /// overload and parameter names.
        /// </summary>
        public bool ExistsBb(string ljname,string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Tbljkm");
            strSql.Append(" where 父id=@父id and 名称=@名称");
            SqlParameter[] parameters = {
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@父id", SqlDbType.VarChar,50)};
            parameters[0].Value = ljname;
            parameters[1].Value = id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        #endregion


        #region 增加班别记录

        public int AddBb(Bririnor.Model.Tbljkm model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Tbljkm(");
            strSql.Append("父id,代码,名称,顺序)");
            strSql.Append(" values (");
            strSql.Append("@父id,@代码,@名称,@顺序)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.Int,4),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4)};
            parameters[0].Value = model.父id;
            parameters[1].Value = model.代码;
            parameters[2].Value = model.名称;
            parameters[3].Value = model.顺序;


            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }






        #endregion



        #region 增加一条数据
        /// <summary>
        /// Inserts all nineteen data columns and returns the new id the same way AddBb does. 满分 and
        /// cs1 to cs13 are bound as VarChar(50).
        /// </summary>
        public int Add(Bririnor.Model.Tbljkm model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Tbljkm(");
            strSql.Append("父id,代码,名称,别名,顺序,满分,cs1,cs2,cs3,cs4,cs5,cs6,cs7,cs8,cs9,cs10,cs11,cs12,cs13)");
            strSql.Append(" values (");
            strSql.Append("@父id,@代码,@名称,@别名,@顺序,@满分,@cs1,@cs2,@cs3,@cs4,@cs5,@cs6,@cs7,@cs8,@cs9,@cs10,@cs11,@cs12,@cs13)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.Int,4),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@别名", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@满分", SqlDbType.VarChar,50),
					new SqlParameter("@cs1", SqlDbType.VarChar,50),
					new SqlParameter("@cs2", SqlDbType.VarChar,50),
					new SqlParameter("@cs3", SqlDbType.VarChar,50),
					new SqlParameter("@cs4", SqlDbType.VarChar,50),
					new SqlParameter("@cs5", SqlDbType.VarChar,50),
					new SqlParameter("@cs6", SqlDbType.VarChar,50),
					new SqlParameter("@cs7", SqlDbType.VarChar,50),
					new SqlParameter("@cs8", SqlDbType.VarChar,50),
					new SqlParameter("@cs9", SqlDbType.VarChar,50),
					new SqlParameter("@cs10", SqlDbType.VarChar,50),
					new SqlParameter("@cs11", SqlDbType.VarChar,50),
					new SqlParameter("@cs12", SqlDbType.VarChar,50),
					new SqlParameter("@cs13", SqlDbType.VarChar,50)};
            // Each index must line up with the array above and with the column list in the SQL.
            // Adding or removing a column means changing all three together.
            parameters[0].Value = model.父id;
            parameters[1].Value = model.代码;
            parameters[2].Value = model.名称;
            parameters[3].Value = model.别名;
            parameters[4].Value = model.顺序;
            parameters[5].Value = model.满分;
            parameters[6].Value = model.cs1;
            parameters[7].Value = model.cs2;
            parameters[8].Value = model.cs3;
            parameters[9].Value = model.cs4;
            parameters[10].Value = model.cs5;
            parameters[11].Value = model.cs6;
            parameters[12].Value = model.cs7;
            parameters[13].Value = model.cs8;
            parameters[14].Value = model.cs9;
            parameters[15].Value = model.cs10;
            parameters[16].Value = model.cs11;
            parameters[17].Value = model.cs12;
            parameters[18].Value = model.cs13;

            object obj = DbHelperSQL.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        #endregion


        #region 更新量级及科目信息呢
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Bririnor.Model.Tbljkm model)
        {
            // Every column, including 父id, is overwritten with whatever the model holds. Callers
            // normally start from a model filled by GetModel so that fields they do not touch keep
            // their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Tbljkm set ");
            strSql.Append("父id=@父id,");
            strSql.Append("代码=@代码,");
            strSql.Append("名称=@名称,");
            strSql.Append("别名=@别名,");
            strSql.Append("顺序=@顺序,");
            strSql.Append("满分=@满分,");
            strSql.Append("cs1=@cs1,");
            strSql.Append("cs2=@cs2,");
            strSql.Append("cs3=@cs3,");
            strSql.Append("cs4=@cs4,");
            strSql.Append("cs5=@cs5,");
            strSql.Append("cs6=@cs6,");
            strSql.Append("cs7=@cs7,");
            strSql.Append("cs8=@cs8,");
            strSql.Append("cs9=@cs9,");
            strSql.Append("cs10=@cs10,");
            strSql.Append("cs11=@cs11,");
            strSql.Append("cs12=@cs12,");
            strSql.Append("cs13=@cs13");
            strSql.Append(" where id=@id");
            SqlParameter[] parameters = {
					new SqlParameter("@父id", SqlDbType.Int,4),
					new SqlParameter("@代码", SqlDbType.Int,4),
					new SqlParameter("@名称", SqlDbType.VarChar,50),
					new SqlParameter("@别名", SqlDbType.VarChar,50),
					new SqlParameter("@顺序", SqlDbType.Int,4),
					new SqlParameter("@满分", SqlDbType.VarChar,50),
					new SqlParameter("@cs1", SqlDbType.VarChar,50),
					new SqlParameter("@cs2", SqlDbType.VarChar,50),
					new SqlParameter("@cs3", SqlDbType.VarChar,50),
					new SqlParameter("@cs4", SqlDbType.VarChar,50),
					new SqlParameter("@cs5", SqlDbType.VarChar,50),
					new SqlParameter("@cs6", SqlDbType.VarChar,50),
					new SqlParameter("@cs7", SqlDbType.VarChar,50),
					new SqlParameter("@cs8", SqlDbType.VarChar,50),
					new SqlParameter("@cs9", SqlDbType.VarChar,50),
					new SqlParameter("@cs10", SqlDbType.VarChar,50),
					new SqlParameter("@cs11", SqlDbType.VarChar,50),
					new SqlParameter("@cs12", SqlDbType.VarChar,50),
					new SqlParameter("@cs13", SqlDbType.VarChar,50),
					new SqlParameter("@id", SqlDbType.Int,4)};
            parameters[0].Value = model.父id;
            parameters[1].Value = model.代码;
            parameters[2].Value = model.名称;
            parameters[3].Value = model.别名;
            parameters[4].Value = model.顺序;
            parameters[5].Value = model.满分;
            parameters[6].Value = model.cs1;
            parameters[7].Value = model.cs2;
            parameters[8].Value = model.cs3;
            parameters[9].Value = model.cs4;
            parameters[10].Value = model.cs5;
            parameters[11].Value = model.cs6;
            parameters[12].Value = model.cs7;
            parameters[13].Value = model.cs8;
            parameters[14].Value = model.cs9;
            parameters[15].Value = model.cs10;
            parameters[16].Value = model.cs11;
            parameters[17].Value = model.cs12;
            parameters[18].Value = model.cs13;
            parameters[19].Value = model.id;

            // True only when the where id=@id clause matched at least one row.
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

        #endregion






		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Tbljkm ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
			parameters[0].Value = id;

			// True when at least one row with this id was deleted. False when no such row existed.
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
			// Splits on commas and drops empty pieces. Each piece gets its own Int parameter: "3,
			// 7,,9" becomes ids ["3"," 7","9"] and the clause "where id in (@id0,@id1,@id2)". A
			// non-numeric piece makes int.Parse throw before any SQL runs. An idlist with no
			// pieces builds "in ()", which SQL Server rejects.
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
			strSql.Append("delete from Tbljkm ");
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
		public Bririnor.Model.Tbljkm GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// id is filtered exactly, and top 1 caps the result at one row.
			strSql.Append("select  top 1 id,父id,代码,名称,别名,顺序,满分,cs1,cs2,cs3,cs4,cs5,cs6,cs7,cs8,cs9,cs10,cs11,cs12,cs13 from Tbljkm ");
			strSql.Append(" where id=@id");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4)
			};
			parameters[0].Value = id;

			Bririnor.Model.Tbljkm model=new Bririnor.Model.Tbljkm();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Returns null when no row matches. Otherwise it returns a model in which each field
			// is set only when its column text is non-empty.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column arrives as DBNull.Value, whose ToString is "". Such fields are
				// skipped and keep the model's defaults.
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=int.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["父id"]!=null && ds.Tables[0].Rows[0]["父id"].ToString()!="")
				{
					model.父id=int.Parse(ds.Tables[0].Rows[0]["父id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["代码"]!=null && ds.Tables[0].Rows[0]["代码"].ToString()!="")
				{
					model.代码=int.Parse(ds.Tables[0].Rows[0]["代码"].ToString());
				}
				if(ds.Tables[0].Rows[0]["名称"]!=null && ds.Tables[0].Rows[0]["名称"].ToString()!="")
				{
					model.名称=ds.Tables[0].Rows[0]["名称"].ToString();
				}
				if(ds.Tables[0].Rows[0]["别名"]!=null && ds.Tables[0].Rows[0]["别名"].ToString()!="")
				{
					model.别名=ds.Tables[0].Rows[0]["别名"].ToString();
				}
				if(ds.Tables[0].Rows[0]["顺序"]!=null && ds.Tables[0].Rows[0]["顺序"].ToString()!="")
				{
					model.顺序=int.Parse(ds.Tables[0].Rows[0]["顺序"].ToString());
				}
				if(ds.Tables[0].Rows[0]["满分"]!=null && ds.Tables[0].Rows[0]["满分"].ToString()!="")
				{
					model.满分=ds.Tables[0].Rows[0]["满分"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs1"]!=null && ds.Tables[0].Rows[0]["cs1"].ToString()!="")
				{
					model.cs1=ds.Tables[0].Rows[0]["cs1"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs2"]!=null && ds.Tables[0].Rows[0]["cs2"].ToString()!="")
				{
					model.cs2=ds.Tables[0].Rows[0]["cs2"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs3"]!=null && ds.Tables[0].Rows[0]["cs3"].ToString()!="")
				{
					model.cs3=ds.Tables[0].Rows[0]["cs3"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs4"]!=null && ds.Tables[0].Rows[0]["cs4"].ToString()!="")
				{
					model.cs4=ds.Tables[0].Rows[0]["cs4"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs5"]!=null && ds.Tables[0].Rows[0]["cs5"].ToString()!="")
				{
					model.cs5=ds.Tables[0].Rows[0]["cs5"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs6"]!=null && ds.Tables[0].Rows[0]["cs6"].ToString()!="")
				{
					model.cs6=ds.Tables[0].Rows[0]["cs6"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs7"]!=null && ds.Tables[0].Rows[0]["cs7"].ToString()!="")
				{
					model.cs7=ds.Tables[0].Rows[0]["cs7"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs8"]!=null && ds.Tables[0].Rows[0]["cs8"].ToString()!="")
				{
					model.cs8=ds.Tables[0].Rows[0]["cs8"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs9"]!=null && ds.Tables[0].Rows[0]["cs9"].ToString()!="")
				{
					model.cs9=ds.Tables[0].Rows[0]["cs9"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs10"]!=null && ds.Tables[0].Rows[0]["cs10"].ToString()!="")
				{
					model.cs10=ds.Tables[0].Rows[0]["cs10"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs11"]!=null && ds.Tables[0].Rows[0]["cs11"].ToString()!="")
				{
					model.cs11=ds.Tables[0].Rows[0]["cs11"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs12"]!=null && ds.Tables[0].Rows[0]["cs12"].ToString()!="")
				{
					model.cs12=ds.Tables[0].Rows[0]["cs12"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cs13"]!=null && ds.Tables[0].Rows[0]["cs13"].ToString()!="")
				{
					model.cs13=ds.Tables[0].Rows[0]["cs13"].ToString();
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
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,父id,代码,名称,别名,顺序,满分,cs1,cs2,cs3,cs4,cs5,cs6,cs7,cs8,cs9,cs10,cs11,cs12,cs13 ");
			strSql.Append(" FROM Tbljkm ");
			// strWhere is appended as raw SQL, so the caller writes the whole condition text. A
			// whitespace-only value adds no where clause, and a null value throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}


		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less leaves out the top clause. For example, Top=5 yields "select
			// top 5 id,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,父id,代码,名称,别名,顺序,满分,cs1,cs2,cs3,cs4,cs5,cs6,cs7,cs8,cs9,cs10,cs11,cs12,cs13 ");
			strSql.Append(" FROM Tbljkm ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The order by is always appended. An empty filedOrder leaves "order by" with nothing
			// after it, which SQL Server rejects, so callers must pass a column list.
			strSql.Append(" order by " + filedOrder);
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
