/*
 * Builds SQL text for the main table tbjs and for other tables whose columns are described by rows
 * of tbjsglzd, then runs it through DbHelperSQL. GetColumn loads the columns named for Lb into ht
 * (名称 to 类型) and htdata (名称 to null). Callers then fill htdata values and set Tbname before
 * calling add, addfjb, update or updatefjb, which walk htdata and quote each value according to
 * its 类型 in ht. The query and count methods build where clauses from optional filter strings: the
 * first condition starts with " where " and each later one with " and ". Photo bytes are read from
 * a file and passed with the @fs parameter.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using Bririnor.DBUtility;
using System.IO;
namespace Bririnor.BLL
{
	/// <summary>
	/// 数据访问类:Tbjsdata
	/// </summary>
	public class Tbjsdata
	{
		
		/// <summary>
		/// Column 名称 to 类型 string, filled by GetColumn. The write methods look up ht[de.Key] for
		/// every non-blank htdata key, so a key missing here gives null and the ToString call
		/// throws.
		/// </summary>
		Hashtable _ht = new Hashtable();
		/// <summary>
		/// Column 名称 to the value to write; GetColumn seeds every key with null. Column order in
		/// the generated SQL follows Hashtable enumeration order. Keys and values stay paired
		/// because both lists are built in the same pass.
		/// </summary>
		Hashtable _htdata = new Hashtable();
		/// <summary>
		/// Table that add, addfjb, update, updatefjb, Deletefjb, Delete(string) and GetList read
		/// from or write to. It is concatenated into the SQL without quoting or brackets.
		/// </summary>
		string _Tbname = "";
		/// <summary>
		/// File path of a photo; when not empty, add also fills the 照片 column with this file's
		/// bytes.
		/// </summary>
		string _Zpfile = "";
		/// <summary>
		/// Value matched against tbjsglzd.表名 when GetColumn loads the column list.
		/// </summary>
		string _Lb = "";
		string _cx = "";
		public Hashtable ht
		{
			get { return _ht; }
			set { _ht = value; }
		}
		public Hashtable htdata
		{
			get { return _htdata; }
			set { _htdata = value; }
		}
		public string Tbname
		{
			get { return _Tbname; }
			set { _Tbname=value; }
		}
		public string Zpfile
		{
			get { return _Zpfile; }
			set { _Zpfile=value; }
		}
		public string Lb
		{
			get { return _Lb; }
			set { _Lb=value; }
		}
		public string cx
		{
			get { return _cx; }
			set { _cx=value; }
		}
		public Tbjsdata()
		{
			
		}

		//字符串值中的单引号转义
		private static string EscapeSql(string value)
		{
			// Doubles every single quote so the value can sit inside a '...' literal, for example
			// O'Neil becomes O''Neil. A null input is returned as null, which string concatenation
			// turns into nothing.
			return value == null ? null : value.Replace("'", "''");
		}

		//检查表名是否存在
		public bool TableExists(string Tbname)
		{
			// The parameter hides the Tbname property; only the argument is checked.
			return DbHelperSQL.TabExists( Tbname);
		}

		/// <summary>
		/// Removes the tbjsfjb row with this id and the tbjsglzd rows whose 表名 equals the argument,
		/// then drops the table itself. The Tbname parameter hides the property, so the property is
		/// not used here.
		/// </summary>
		public void Delete(int id,string Tbname)
		{	
			
			System.Collections.Generic.List<string> strSqlList = new System.Collections.Generic.List<string>();
            strSqlList.Add("delete from tbjsfjb where id=" + id + "");
            strSqlList.Add("delete from tbjsglzd where 表名='" + EscapeSql(Tbname) + "'");
            // The table name is wrapped in brackets here, but in the 表名 comparison above it is a
            // quote-doubled literal.
            strSqlList.Add("drop table [" + Tbname + "]");
            // All three statements are handed together, in this order, to ExecuteSqlTran.
            DbHelperSQL.ExecuteSqlTran(strSqlList);
		}
	
		/// <summary>
		/// Appends one entry per tbjsglzd row whose 表名 equals Lb. Hashtable.Add throws
		/// ArgumentException on a key that is already present. That happens when this runs twice on
		/// the same instance, or when two rows share a 名称.
		/// </summary>
		public void GetColumn()
		{
			DataSet ds = new DataSet();
			ds = DbHelperSQL.Query("select 名称,类型 from tbjsglzd where 表名='" + EscapeSql(Lb) + "'");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Column 0 is 名称 and column 1 is 类型, following the order in the select list above.
                ht.Add(ds.Tables[0].Rows[i][0].ToString(), ds.Tables[0].Rows[i][1].ToString());
                htdata.Add(ds.Tables[0].Rows[i][0].ToString(), null);
            }
			ds.Dispose();
		}
		
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxBh()
		{
			// Reads the largest 编号 across all of tbjs, whatever Tbname holds.
			string strsql = "select max(编号) from tbjs";
			object obj = DbHelperSQL.GetSingle(strsql);
			// A null from GetSingle yields 0. Otherwise int.Parse requires the value's text to be
			// an integer, so a 编号 such as "A01" throws FormatException.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return int.Parse (obj.ToString());
			}
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int add()
		{
			// strSql1 collects column names and strSql2 collects the matching values, each entry
			// followed by a comma. The trailing comma is cut off when the insert is assembled
			// below.
			StringBuilder strSql=new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            foreach (DictionaryEntry de in htdata)
            {
                // Null and whitespace-only values are left out entirely, so those columns get no
                // value from this insert.
                if (de.Value != null && de.Value.ToString().Trim() != "")
                {
                    // For any table other than tbjs, 编号 is always written as a quoted literal
                    // without consulting ht. For example, Tbname "x" with 编号 "A01" contributes
                    // column 编号 and value 'A01'.
                    if (Tbname != "tbjs" && de.Key.ToString() == "编号")
                    {
                        strSql1.Append(de.Key.ToString() + ",");
                        strSql2.Append("'" + EscapeSql(de.Value.ToString()) + "',");
                    }
                    else
                    {
                        // The 类型 string chooses the formatting; every branch ends with continue,
                        // so control always goes on to the next entry.
                        switch (ht[de.Key].ToString())
                        {
                            // Photo columns are skipped here; a photo reaches the insert only
                            // through Zpfile below.
                            case "照片型":
                                continue;
                            case "文本型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append("'" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "选择型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append("'" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "日期型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append("'" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            // Numeric values go in unquoted, so the text must already be a valid
                            // numeric literal; for example, 3.5 is written as 3.5.
                            case "数值型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append(de.Value.ToString() + ",");
                                continue;
                            // A 类型 not listed above contributes nothing.
                            default:
                                continue;
                        }
                    }
                }
            }

            // The photo column takes the @fs parameter instead of a literal; its bytes are
            // supplied further down.
            if (Zpfile!="")
            {
                strSql1.Append("照片,");
                strSql2.Append("@fs,");

            }
            
            strSql.Append("insert into " + Tbname + " (");
            // Remove(Length - 1) drops the trailing comma. If no column was collected and Zpfile
            // is empty, Length is 0 and Remove(-1) throws ArgumentOutOfRangeException.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

            // With a photo, the file is read into bytes and the statement runs through
            // ExecuteSqlInsertImg. The method then returns 1 without reading that call's result.
            if (Zpfile != "")
            {
                byte[] mybyte = null;
                mybyte = ConvertToBinary(Zpfile);
                DbHelperSQL.ExecuteSqlInsertImg(strSql.ToString(), mybyte);
                return 1;
            }
            else
            {
                // Without a photo, the insert runs through GetSingle; its result is converted to
                // int, and a null result gives 0.
                object obj = DbHelperSQL.GetSingle(strSql.ToString());
                if (obj == null)
                {
                    return 0; 
                }
                else
                {
                    return Convert.ToInt32(obj);
                }
            }
		}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int addfjb(string bh)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null && de.Value.ToString().Trim() != "")
                {
                    switch (ht[de.Key].ToString())
                    {
                        case "照片型":
                            continue;
                        case "文本型":
                            strSql1.Append(de.Key.ToString() + ",");
                            strSql2.Append("'" + EscapeSql(de.Value.ToString()) + "',");
                            continue;
                        case "选择型":
                            strSql1.Append(de.Key.ToString() + ",");
                            strSql2.Append("'" + EscapeSql(de.Value.ToString()) + "',");
                            continue;
                        case "日期型":
                            strSql1.Append(de.Key.ToString() + ",");
                            strSql2.Append("'" + EscapeSql(de.Value.ToString()) + "',");
                            continue;
                        case "数值型":
                            strSql1.Append(de.Key.ToString() + ",");
                            strSql2.Append(de.Value.ToString() + ",");
                            continue;
                        default:
                            continue;
                    }

                }
            }

            // Because 编号 is always appended, neither list is empty, so the Remove calls below
            // always have a comma to cut.
            strSql1.Append("编号,");
            strSql2.Append("'" + EscapeSql(bh) + "',");
            

            strSql.Append("insert into " + Tbname + " (");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

            object obj = DbHelperSQL.GetSingle(strSql.ToString());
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
		/// Updates the Tbname row whose 编号 equals bh. A null value leaves its column unchanged.
		/// Blank text clears a 文本型 or 选择型 column to '' and sets a 日期型 or 数值型 column to null. Any
		/// other text is written with the same quoting as add.
		/// </summary>
		public void update(string bh)
		{
			
            
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update " + Tbname + " set ");
            // Records the length right after "set ", so the check below can tell whether any
            // assignment was appended.
            int sl = strSql.Length;
            foreach (DictionaryEntry de in htdata)
            {
                // Null means the column was never filled and is left out; an empty or whitespace
                // string means the column should be cleared.
                if (de.Value != null)
                {
                    if (de.Value.ToString().Trim() != "")
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                continue;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "='" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "='" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "='" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=" + de.Value.ToString() + ",");
                                continue;
                            default:
                                continue;

                        }
                    }
                    else
                    {
                        // Blank text becomes an empty string for 文本型 and 选择型 columns, and SQL null
                        // for 日期型 and 数值型 columns.
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                continue;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "='',");
                                continue;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "='',");
                                continue;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "=null,");
                                continue;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=null,");
                                continue;
                            default:
                                continue;

                        }
                    }
                }
            }
            
            // When nothing was appended, no statement is sent at all.
            if (strSql.Length != sl)
            {
                // The last comma is the one after the final assignment, because every assignment
                // ends with a comma. For example, "update t set a='x,y',b=1," loses only the comma
                // after 1.
                sl = strSql.ToString().LastIndexOf(",");
                strSql.Remove(sl, 1);
                strSql.Append(" where 编号='" + EscapeSql(bh) + "' ");

                DbHelperSQL.ExecuteSql(strSql.ToString());
            }
			
		}


        /// <summary>
        /// Changes the row's 编号 from bh to the value now held in htdata["编号"]. That entry must be
        /// non-null, or ToString throws. When it is an empty string, no statement is sent.
        /// </summary>
        public void updatebh(string bh)
        {
            if (htdata["编号"].ToString() != "")
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update " + Tbname + " set 编号='" + EscapeSql(htdata["编号"].ToString()) + "' where 编号='" + EscapeSql(bh) + "'");
                DbHelperSQL.ExecuteSql(strSql.ToString());
            }
        }
        /// <summary>
        /// Same assignment rules as update, but the row is chosen by id instead of 编号.
        /// </summary>
        public void updatefjb(int id)
        {


            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + Tbname + " set ");
            int sl = strSql.Length;
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null)
                {
                    if (de.Value.ToString().Trim() != "")
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                continue;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "='" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "='" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "='" + EscapeSql(de.Value.ToString()) + "',");
                                continue;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=" + de.Value.ToString() + ",");
                                continue;
                            default:
                                continue;

                        }
                    }
                    else
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                continue;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "='',");
                                continue;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "='',");
                                continue;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "=null,");
                                continue;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=null,");
                                continue;
                            default:
                                continue;

                        }
                    }
                }
            }

            if (strSql.Length != sl)
            {
                sl = strSql.ToString().LastIndexOf(",");
                strSql.Remove(sl, 1);
                // The id is written inside quotes, as in id='5'.
                strSql.Append(" where id='" + id + "' ");

                DbHelperSQL.ExecuteSql(strSql.ToString());
            }

        }
        /// <summary>
        /// Returns true when ExecuteSql reports at least one affected row, and false otherwise.
        /// </summary>
        public Boolean Deletefjb(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from " + Tbname);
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
		/// Deletes from Tbname by 编号 and returns true only when at least one row was affected.
		/// </summary>
		public Boolean Delete(string bh)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from " + Tbname);
			strSql.Append(" where 编号='" + EscapeSql(bh) + "'");
			int rows=DbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// Selects every htdata key as a column, photo columns included, from Tbname, with strWhere
        /// appended verbatim after " where ". An empty htdata makes LastIndexOf return -1, and
        /// Remove(-1, 1) then throws. A null strWhere throws at Trim.
        /// </summary>
        public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            foreach (DictionaryEntry de in htdata)
            {
                    strSql.Append(de.Key.ToString() + ",");
            }
            int sl = strSql.ToString().LastIndexOf(",");
            strSql.Remove(sl, 1);

			strSql.Append(" FROM " + Tbname );
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where " + strWhere);
			}
            return DbHelperSQL.Query(strSql.ToString());
			
		}

        /// <summary>
        /// Returns every tbjsglzd row with 使用='是', sorted by 顺序, for all 表名 values together.
        /// </summary>
        public DataSet GetCol()
        {
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query("select * from tbjsglzd where 使用='是' order by 顺序");
            return ds;
        }
        //外部图片转二进制
        #region
        public static byte[] ConvertToBinary(string Path)
        {
            FileInfo finfo = new FileInfo(Path);
            FileStream fs = finfo.OpenRead();
            byte[] filedata = new byte[fs.Length];
            fs.Read(filedata, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            fs.Dispose();
            return filedata;
        }
        #endregion
        //保存照片
        #region
        public void savephoto(string filename, string tbname, string bh)
        {
            string upsql = "update " + tbname + " set 照片= @fs where 编号='" + EscapeSql(bh) + "'";
            byte[] mybyte = null;
            mybyte = ConvertToBinary(filename);
            DbHelperSQL.ExecuteSqlInsertImg(upsql, mybyte);
        }
        #endregion
        //删除照片
        #region
        public void delphoto(string tbname, string bh)
        {
            string upsql = "update " + tbname + " set 照片= null where 编号='" + EscapeSql(bh) + "'";
            DbHelperSQL.ExecuteSql(upsql);
        }
        #endregion
        /// <summary>
        /// zd is the select list; an empty zd selects every column. The id is compared unquoted.
        /// </summary>
        public DataSet Getlist(string tbname,int id,string zd)
        {
            if (zd=="")
            {
                zd = " * ";
            }
            string strsql="select " + zd + " from " + tbname + " where id=" + id;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        /// <summary>
        /// Returns every column of the tbname rows whose 编号 equals bh.
        /// </summary>
        public DataSet Getlist(string tbname, string bh)
        {

            string strsql = "select * from " + tbname + " where 编号='" + EscapeSql(bh) + "'";
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        //根据自定义条件取列表*************
        public DataSet Getlist(string zd,string px,string tjsql)
        {
            if (zd=="")
            {
                zd = "*";
            }
            string strsql="select " + zd + " from tbjs ";
            if (tjsql != "")
            {
                strsql = strsql + " where " + tjsql;
            }
            if (px != "")
            {
                strsql = strsql + " " + px;
            }
            
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        //根据条件得到列表
        public DataSet Getlist(string zd, string px, string bh,string bm, string xzzd, string xzzdz, string mhcx,string zdlx,string zzlx)
        {
            string strsql = "";
            string tjsql = "";
            string dhh = "";
            // dhh is the quote placed around xzzdz in the comparison branch. It is a quote for
            // 文本型, 日期型, 选择型 or an empty zdlx, and nothing otherwise. For example, xzzd 年龄, mhcx
            // ">" and xzzdz "30" give 年龄>30 under 数值型, but 年龄>'30' under 文本型.
            if (zdlx=="文本型" ||  zdlx == "" || zdlx=="日期型" || zdlx=="选择型")
            {
                dhh = "'";
            }
            else
            {
                dhh = "";
            }
            strsql = "select " + zd + " from tbjs ";
            // "全部" and an empty value both mean no 在职情况 condition.
            if (zzlx != "" && zzlx != "全部")
            {
                // tjsql is still empty at this point, so the first branch is the one taken.
                if (tjsql == "")
                {
                    tjsql = " where 在职情况='" + EscapeSql(zzlx) + "' ";
                }
                else
                {
                    tjsql = tjsql + " and 在职情况='" + EscapeSql(zzlx) + "' ";
                }
            }
            
            if (xzzd != "")
            {
                    // "包含" produces like '%value%', which is always quoted whatever dhh holds.
                    if (mhcx == "包含")
                    {
                        if (tjsql != "")
                        {
                            tjsql = tjsql + " and " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                        }
                        else
                        {
                            tjsql = " where " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                        }

                    }
                    else
                    {
                        if (tjsql != "")
                        {
                            // mhcx is placed verbatim between the column and the value, so it must
                            // be operator text; for example, "=" gives 部门='A'.
                            tjsql = tjsql + " and " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                        }
                        else
                        {
                            tjsql = " where " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                        }
                    }
            }
            
            if (bm != "")
            {
                // A single department gives an equality test. Several comma-separated departments
                // give an in list with each item quoted; for example, "A,B" gives 部门 in('A','B').
                string[] arrbm = bm.Split(',');
                if (arrbm.Length == 1)
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门='" + EscapeSql(bm) + "'";
                    }
                    else
                    {
                        tjsql = " where 部门='" + EscapeSql(bm) + "'";
                    }
                }
                else
                {
                    string tper = "";
                    foreach (string per in arrbm)
                    {
                        if (tper == "")
                        {
                            tper = "'" + EscapeSql(per) + "'";
                        }
                        else
                        {
                            tper = tper + ",'" + EscapeSql(per) + "'";
                        }
                    }
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门 in(" + tper + ")";
                    }
                    else
                    {
                        tjsql = " where 部门 in(" + tper + ")";
                    }
                }
            }
            
            
            if (bh != "")
            {
                if (tjsql != "")
                {
                    tjsql = tjsql + " and 编号='" + EscapeSql(bh) + "'";
                }
                else
                {
                    // tjsql is empty in this branch, so the result is just the where clause.
                    tjsql = tjsql + " where 编号='" + EscapeSql(bh) + "'";
                }
            }
            // px is appended last, after all conditions.
            if (px != "")
            {
                tjsql = tjsql + " " + px;
            }
            strsql = strsql + tjsql;
            
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }

        //根据自定义条件取列表*************
        public DataSet Getfjblist(string tbname,string zd, string px, string bh, string bm, string xzzd, string xzzdz, string mhcx,string zdlx, string zzlx)
        {
            string strsql = "";
            string tjsql = "";
            string dhh = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                dhh = "'";
            }
            else
            {
                dhh = "";
            }
            strsql = "select " + zd + " from " + tbname;
            if (zzlx != "" && zzlx != "全部")
            {
                if (tjsql == "")
                {
                    tjsql = " where 在职情况='" + EscapeSql(zzlx) + "' ";
                }
                else
                {
                    tjsql = tjsql + " and 在职情况='" + EscapeSql(zzlx) + "' ";
                }
            }
            if (bm != "")
            {
                string[] arrbm = bm.Split(',');
                if (arrbm.Length == 1)
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门='" + EscapeSql(bm) + "'";
                    }
                    else
                    {
                        tjsql = " where 部门='" + EscapeSql(bm) + "'";
                    }
                }
                else
                {
                    string tper = "";
                    foreach (string per in arrbm)
                    {
                        if (tper == "")
                        {
                            tper = "'" + EscapeSql(per) + "'";
                        }
                        else
                        {
                            tper = tper + ",'" + EscapeSql(per) + "'";
                        }
                    }
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门 in(" + tper + ")";
                    }
                    else
                    {
                        tjsql = " where 部门 in(" + tper + ")";
                    }
                }
            }
            
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                    }
                    else
                    {
                        tjsql = " where " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                    }
                    else
                    {
                        tjsql = " where " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                    }
                }
            }
            if (bh != "")
            {
                if (tjsql != "")
                {
                    tjsql = tjsql + " and 编号='" + EscapeSql(bh) + "'";
                }
                else
                {
                    tjsql = tjsql + " where 编号='" + EscapeSql(bh) + "'";
                }
            }
            if (px != "")
            {
                tjsql = tjsql + " " + px;
            }
            strsql = strsql + tjsql;
            
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            
            return ds;
        }

        /// <summary>
        /// Builds the same select text against tbjs as the nine-argument Getlist, with conditions
        /// in the same order. The text is returned without being run.
        /// </summary>
        public string GetSql(string zd, string px, string bh, string bm, string xzzd, string xzzdz, string mhcx, string zdlx, string zzlx)
        {
            string strsql = "";
            string tjsql = "";
            string dhh = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                dhh = "'";
            }
            else
            {
                dhh = "";
            }
            strsql = "select " + zd + " from " + "tbjs";
            if (zzlx != "" && zzlx != "全部")
            {
                if (tjsql == "")
                {
                    tjsql = " where 在职情况='" + EscapeSql(zzlx) + "' ";
                }
                else
                {
                    tjsql = tjsql + " and 在职情况='" + EscapeSql(zzlx) + "' ";
                }
            }

            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                    }
                    else
                    {
                        tjsql = " where " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                    }

                }
                else
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                    }
                    else
                    {
                        tjsql = " where " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                    }
                }
            }

            if (bm != "")
            {
                string[] arrbm = bm.Split(',');
                if (arrbm.Length == 1)
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门='" + EscapeSql(bm) + "'";
                    }
                    else
                    {
                        tjsql = " where 部门='" + EscapeSql(bm) + "'";
                    }
                }
                else
                {
                    string tper = "";
                    foreach (string per in arrbm)
                    {
                        if (tper == "")
                        {
                            tper = "'" + EscapeSql(per) + "'";
                        }
                        else
                        {
                            tper = tper + ",'" + EscapeSql(per) + "'";
                        }
                    }
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门 in(" + tper + ")";
                    }
                    else
                    {
                        tjsql = " where 部门 in(" + tper + ")";
                    }
                }
            }
            
            if (bh != "")
            {
                if (tjsql != "")
                {
                    tjsql = tjsql + " and 编号='" + EscapeSql(bh) + "'";
                }
                else
                {
                    tjsql = tjsql + " where 编号='" + EscapeSql(bh) + "'";
                }
            }
            if (px != "")
            {
                tjsql = tjsql + " " + px;
            }
            strsql = strsql + tjsql;
          
            return strsql;
        }

        //根据年龄取总人数
        public int GetLldCount(string bm, string lld1, string lld2, string zzqk)
        {
            string strsql = "";
            string tjsql = "";

            strsql = "select count(*) from tbjs";


            if (zzqk != "")
            {
                string[] arrzzqk = zzqk.Split(',');
                if (arrzzqk.Length == 1)
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 在职情况='" + EscapeSql(zzqk) + "'";
                    }
                    else
                    {
                        tjsql = " where 在职情况='" + EscapeSql(zzqk) + "'";
                    }
                }
                else
                {
                    string tper = "";
                    foreach (string per in arrzzqk)
                    {
                        if (tper == "")
                        {
                            tper = "'" + EscapeSql(per) + "'";
                        }
                        else
                        {
                            tper = tper + ",'" + EscapeSql(per) + "'";
                        }
                    }
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 在职情况 in(" + tper + ")";
                    }
                    else
                    {
                        tjsql = " where 在职情况 in(" + tper + ")";
                    }
                }
            }
            if (bm != "")
            {
                string[] arrbm = bm.Split(',');
                if (arrbm.Length == 1)
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门='" + EscapeSql(bm) + "'";
                    }
                    else
                    {
                        tjsql = " where 部门='" + EscapeSql(bm) + "'";
                    }
                }
                else
                {
                    string tper = "";
                    foreach (string per in arrbm)
                    {
                        if (tper == "")
                        {
                            tper = "'" + EscapeSql(per) + "'";
                        }
                        else
                        {
                            tper = tper + ",'" + EscapeSql(per) + "'";
                        }
                    }
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门 in(" + tper + ")";
                    }
                    else
                    {
                        tjsql = " where 部门 in(" + tper + ")";
                    }
                }
            }
            if (lld1 != "" && lld2 == "")
            {
                if (tjsql != "")
                {
                    // Age bounds are inserted unquoted, so they must be numeric text.
                    tjsql = tjsql + " and 年龄<=" + lld1;
                }
                else
                {
                    tjsql = " where 年龄<=" + lld1;
                }
            }
            if (lld2 != "" && lld1 == "")
            {
                if (tjsql != "")
                {
                    tjsql = tjsql + " and 年龄>=" + lld2;
                }
                else
                {
                    tjsql = " where 年龄>=" + lld2;
                }
            }
            // When both bounds are given, the lower bound is exclusive (>), unlike the
            // single-bound case above (>=).
            if (lld1 != "" && lld2 != "")
            {
                if (tjsql != "")
                {
                    tjsql = tjsql + " and 年龄<=" + lld1 + " and 年龄>" + lld2;
                }
                else
                {
                    tjsql = " where 年龄<=" + lld1 + " and 年龄>" + lld2;
                }
            }
            strsql = strsql + tjsql;

            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            // count(*) always yields one row, and its first cell holds the total.
            DataTable dt = ds.Tables[0];
            return Convert.ToInt32(dt.Rows[0][0]);
        }
        //根据部门条件取总人数
        public int GetCount(string bm,string xzzd, string xzzdz, string mhcx, string zdlx, string zzqk)
        {
            string strsql = "";
            string tjsql = "";
            string dhh = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                dhh = "'";
            }
            else
            {
                dhh = "";
            }
            strsql = "select count(*) from tbjs";

            if (zzqk != "")
            {
                string[] arrzzqk = zzqk.Split(',');
                if (arrzzqk.Length == 1)
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 在职情况='" + EscapeSql(zzqk) + "'";
                    }
                    else
                    {
                        tjsql = " where 在职情况='" + EscapeSql(zzqk) + "'";
                    }
                }
                else
                {
                    string tper = "";
                    foreach (string per in arrzzqk)
                    {
                        if (tper == "")
                        {
                            tper = "'" + EscapeSql(per) + "'";
                        }
                        else
                        {
                            tper = tper + ",'" + EscapeSql(per) + "'";
                        }
                    }
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 在职情况 in(" + tper + ")";
                    }
                    else
                    {
                        tjsql = " where 在职情况 in(" + tper + ")";
                    }
                }
            }
            
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                    }
                    else
                    {
                        tjsql = " where " + xzzd + " like '%" + EscapeSql(xzzdz) + "%'";
                    }

                }
                else
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                    }
                    else
                    {
                        tjsql = " where " + xzzd + mhcx + dhh + EscapeSql(xzzdz) + dhh;
                    }
                }
            }
            if (bm != "")
            {
                string[] arrbm = bm.Split(',');
                if (arrbm.Length == 1)
                {
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门='" + EscapeSql(bm) + "'";
                    }
                    else
                    {
                        tjsql = " where 部门='" + EscapeSql(bm) + "'";
                    }
                }
                else
                {
                    string tper = "";
                    foreach (string per in arrbm)
                    {
                        if (tper == "")
                        {
                            tper = "'" + EscapeSql(per) + "'";
                        }
                        else
                        {
                            tper = tper + ",'" + EscapeSql(per) + "'";
                        }
                    }
                    if (tjsql != "")
                    {
                        tjsql = tjsql + " and 部门 in(" + tper + ")";
                    }
                    else
                    {
                        tjsql = " where 部门 in(" + tper + ")";
                    }
                }
            }
            strsql = strsql + tjsql;

            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            DataTable dt = ds.Tables[0];
            return Convert.ToInt32(dt.Rows[0][0]);
        }
        //根据sql取相应字段栏目字符串
        #region
        public string Getzd(string sql)
        {
            Tbjsglzd bll = new Tbjsglzd();
            string zdlz = "";
            DataSet dtr = bll.GetList("");
            DataView dv = new DataView(dtr.Tables[0]);
            // The argument is a DataView RowFilter expression evaluated on the loaded table, not
            // SQL sent to the server.
            dv.RowFilter = sql;
            dv.Sort = "顺序 ASC";
            System.Data.DataRowView drw;
            foreach (DataRowView drw_loopVariable in dv)
            {
                drw = drw_loopVariable;
                if (zdlz == "")
                {
                    zdlz = drw["名称"].ToString();
                }
                else
                {
                    zdlz = zdlz + "," + drw["名称"].ToString();
                }
            }
            return zdlz;
        }
        #endregion
        /// <summary>
        /// Writes 出生日期 and/or 性别 for the tbjs row whose 编号 equals bh. Both non-empty sets both
        /// columns, and one non-empty sets only that column. When both are empty, bhsql stays ""
        /// and that empty text is passed to ExecuteSql.
        /// </summary>
        public void updatesfz(string bh, string csrq, string xb)
        {
            string bhsql = "";
            if (csrq != "" && xb != "")
            {
                bhsql = "update tbjs set 出生日期='" + EscapeSql(csrq) + "',性别='" + EscapeSql(xb) + "' where 编号='" + EscapeSql(bh) + "'";
            }
            else
            {
                if (csrq != "")
                {
                    bhsql = "update tbjs set 出生日期='" + EscapeSql(csrq) + "' where 编号='" + EscapeSql(bh) + "'";
                }
                if (xb != "")
                {
                    bhsql = "update tbjs set 性别='" + EscapeSql(xb) + "' where 编号='" + EscapeSql(bh) + "'";
                }
            }
            DbHelperSQL.ExecuteSql(bhsql);
        }

        /// <summary>
        /// Sets column zd in every row of tbname, since no where clause is added. gs is inserted
        /// unquoted, so it may be a column expression or a literal that carries its own quotes.
        /// </summary>
        public void updategs(string tbname, string zd, string gs)
        {
            
            StringBuilder strSql = new StringBuilder();
            
            strSql.Append("update [" + tbname + "] set [" + zd + "]=" + gs);
            DbHelperSQL.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// Same assignment as updategs but fixed to tbjs and limited to rows with id=0.
        /// </summary>
        public void gssh(string zd, string gs)
        {
            
            StringBuilder strSql = new StringBuilder();
            string tbname = "tbjs";
            strSql.Append("update [" + tbname + "] set [" + zd + "]=" + gs + " where id=0");
            DbHelperSQL.ExecuteSql(strSql.ToString());
        }


	}
}
