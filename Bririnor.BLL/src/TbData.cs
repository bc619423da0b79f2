/*
 * Builds SQL text for user-defined tables and runs it through DbHelperSQL. GetColumn loads each
 * field's name and type string from tbxjglzd for the table named in Lb. It seeds ht with
 * name-to-type pairs and htdata with name-to-null pairs, and callers then fill htdata before
 * calling add, addfjb, update, updatefjb or updatebh against the table in Tbname. Those methods
 * walk htdata, look up each key's type in ht, and turn values into quoted or numeric SQL
 * fragments. The list and count methods assemble WHERE clauses from filter arguments, adding "
 * where " for the first condition and " and " for each later one.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Linq;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;  
using Bririnor.DBUtility;
namespace Bririnor.BLL
{
	/// <summary>
	/// tbdata
	/// </summary>
	public class tbdata
    {
        /// <summary>
        /// Field name to type string, filled by GetColumn. The write methods read a type with
        /// ht[key.Key].ToString() for every non-empty htdata entry. A key in htdata with no entry
        /// here therefore gives a null lookup and a NullReferenceException.
        /// </summary>
        private Hashtable _ht = new Hashtable();//数据类型
        /// <summary>
        /// Field name to value. A null value means the field is left out of inserts and updates. A
        /// blank or whitespace value is left out of inserts but clears the column in update and
        /// updatefjb. Enumeration order of a Hashtable is not defined, so generated column order
        /// can vary between runs. Each method appends names and values in the same loop, so they
        /// stay paired.
        /// </summary>
        private Hashtable _htdata = new Hashtable();//数据
        /// <summary>
        /// Target table for add, addfjb, update, updatebh, updatefjb, Deletefjb and Delete(string).
        /// It is concatenated into the SQL without brackets or escaping.
        /// </summary>
        public string Tbname { get => _Tbname; set => _Tbname = value; }
        private string _Tbname = "";
        public string Zpfile { get => _Zpfile; set => _Zpfile = value; }
        public Hashtable ht { get => _ht; set => _ht = value; }
        public Hashtable htdata { get => _htdata; set => _htdata = value; }
        /// <summary>
        /// Table name that GetColumn matches against 表名 in tbxjglzd. It is separate from Tbname, so
        /// the field definitions and the write target can be set independently.
        /// </summary>
        public string Lb { get => _Lb; set => _Lb = value; }
        public string cx { get => _cx; set => _cx = value; }

        private string _Zpfile = "";
        private string _Lb = "";
        private string _cx = "";//查询字符
        public tbdata()
		{}
        //转义单引号
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }
        //数值转为SQL文本
        private static string SqlNumber(string value)
        {
            // Parses with NumberStyles.Float under the invariant culture and prints the decimal
            // back, so only numeric text reaches the SQL. For example, " 1.5e2 " becomes 150 and
            // "-0.50" stays -0.50. Thousands separators are not allowed by Float, so "1,000"
            // throws FormatException, and values outside the decimal range throw
            // OverflowException.
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// 检查指定名称的表是否在数据中。
        /// </summary>
        /// <param name="Tbname"></param>
        /// <returns></returns>
        public bool TableExists(string Tbname)
        {
            // The parameter shadows the Tbname property, so the name passed in is checked, not the
            // instance's table.
            return DbHelperSQL.TabExists(Tbname);
        }


        //删除
        public void Delete(int id, string Tbname)
        {
            // Three statements are collected in execution order and handed together to
            // ExecuteSqlTran. First the tbfjb row with this id is removed, then the field
            // definitions whose 表名 is the table, and then the table itself is dropped. The drop
            // uses square brackets so names with spaces or non-ASCII characters still parse.
            List<string> list = new List<string>();
            list.Add("delete from tbfjb where id=" + id + "");
            list.Add("delete from tbxjglzd where 表名='" + SqlText(Tbname) + "'");
            list.Add("drop table [" + Tbname + "]");
            DbHelperSQL.ExecuteSqlTran(list);
        }
        #region  BasicMethod
        //获取数据类型
        public void GetColumn()
        {
            // Column 0 is 名称 and column 1 is 类型, following the select list order. Hashtable.Add
            // throws ArgumentException on a repeated key. Calling GetColumn twice on the same
            // instance, or having two tbxjglzd rows with the same 名称 for one table, therefore
            // fails at the first repeat.
            System.Data.DataSet ds = new System.Data.DataSet();
            ds = DbHelperSQL.Query("select 名称,类型 from tbxjglzd where 表名='" + SqlText(this.Lb) + "'");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {//类型
                // Each field name enters both tables at once. This keeps every htdata key backed
                // by a type in ht, which the write methods rely on.
                this.ht.Add(ds.Tables[0].Rows[i][0].ToString(), ds.Tables[0].Rows[i][1].ToString());
                this.htdata.Add(ds.Tables[0].Rows[i][0].ToString(), null);
            }
            ds.Dispose();
        }
        //获取学籍号
        public int GetMaxBh()
        {
            string strsql = "select max(学籍号) from Tbxj";
            object obj = DbHelperSQL.GetSingle(strsql);
            // A null result from GetSingle gives 0. Otherwise the text of the value goes through
            // int.Parse, so a value that is not a whole number in Int32 range throws
            // FormatException or OverflowException.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }
        /// <summary>
        /// Builds one INSERT by growing the column list in strSql1 and the value list in strSql2
        /// side by side, each item followed by a comma. The final comma is cut with Remove(Length -
        /// 1). If nothing is appended, Length - 1 is -1 and Remove throws
        /// ArgumentOutOfRangeException. That happens when all values are empty, Tbname is not tbxj
        /// and Zpfile is empty.
        /// </summary>
        public int add()
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();

            foreach (DictionaryEntry key in htdata)
            {
                // Null and whitespace-only values are skipped entirely, so the database default or
                // NULL applies to those columns.
                if (key.Value != null)
                {
                    if (key.Value.ToString().Trim() != "")
                    {

                        // For any table except exactly "tbxj", 学籍号 is written as a quoted, escaped
                        // string without consulting ht. This comparison is case-sensitive while
                        // the one below uses ToLower. A Tbname of "Tbxj" therefore sends 学籍号
                        // through the type switch yet still gets the 毕业 and 在籍 columns.
                        if (this.Tbname != "tbxj" && key.Key.ToString() == "学籍号")
                        {
                            strSql1.Append(key.Key.ToString() + ",");
                            strSql2.Append("'" + SqlText(key.Value.ToString()) + "',");
                        }
                        else
                        {
                            // 照片型 and any unrecognised type add nothing, since photos travel only
                            // through Zpfile. 文本型, 选择型 and 日期型 become escaped quoted literals. 数值型
                            // goes through SqlNumber, so text such as "abc" throws FormatException
                            // before any SQL is sent.
                            switch (ht[key.Key].ToString())
                            {
                                case "照片型":
                                    break;
                                case "文本型":
                                    strSql1.Append(key.Key.ToString() + ",");
                                    strSql2.Append("'" + SqlText(key.Value.ToString()) + "',");
                                    break;
                                case "选择型":
                                    strSql1.Append(key.Key.ToString() + ",");
                                    strSql2.Append("'" + SqlText(key.Value.ToString()) + "',");
                                    break;
                                case "日期型":
                                    strSql1.Append(key.Key.ToString() + ",");
                                    strSql2.Append("'" + SqlText(key.Value.ToString()) + "',");
                                    break;
                                case "数值型":
                                    strSql1.Append(key.Key.ToString() + ",");
                                    strSql2.Append(SqlNumber(key.Value.ToString()) + ",");
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            // Rows inserted into tbxj get 毕业 and 在籍 set to 0 after the htdata fields.
            if (this.Tbname.ToLower() == "tbxj")
            {
                strSql1.Append("毕业,"); strSql2.Append("0,");
                strSql1.Append("在籍,"); strSql2.Append("0,");
            }
            if (this.Zpfile != "")
            {
                // @fs is a parameter placeholder, not a literal. The file bytes are passed
                // alongside the SQL to ExecuteSqlInsertImg.
                strSql1.Append("照片,"); strSql2.Append("@fs,");
            }
            // Trace: htdata {姓名: "it's", 年龄: "12"} with types 文本型 and 数值型, Tbname "tbxj" and no
            // photo gives insert into tbxj (姓名,年龄,毕业,在籍) values ('it''s',12,0,0). The order of the
            // first two depends on the Hashtable.
            strSql.Append("insert into " + Tbname + " (");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // With a photo the method returns 1 after ExecuteSqlInsertImg. Without one it returns
            // whatever first value GetSingle yields, converted with Convert.ToInt32, or 0 when
            // that is null.
            if (this.Zpfile != "")//是文件
            {
                byte[] imgBuffer = null;
                // The whole file is read before the insert runs, so a missing path throws from
                // ConvertToBinary and nothing is written.
                imgBuffer = ConvertToBinary(this.Zpfile);
                DbHelperSQL.ExecuteSqlInsertImg(strSql.ToString(), imgBuffer);
                return 1; ;
            }
            else
            {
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
        //非基本表增加记录
        public int addfjb(string xjh)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();


            foreach (DictionaryEntry key in htdata)
            {
                if (key.Value != null)
                {
                    if (key.Value.ToString().Trim() != "")
                    {
                        // The same type rules as in add decide which fields appear: 照片型 and
                        // unknown types are dropped and the three text-like types are quoted and
                        // escaped.
                        switch (ht[key.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql1.Append(key.Key.ToString() + ",");
                                strSql2.Append("'" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "选择型":
                                strSql1.Append(key.Key.ToString() + ",");
                                strSql2.Append("'" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "日期型":
                                strSql1.Append(key.Key.ToString() + ",");
                                strSql2.Append("'" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "数值型":
                                strSql1.Append(key.Key.ToString() + ",");
                                strSql2.Append(key.Value.ToString() + ",");
                                break;
                            default:
                                break;
                        }

                    }
                }
            }
            // Because this pair is always appended, both lists hold at least one item. The Remove
            // calls below therefore always have a trailing comma to cut.
            strSql1.Append("学籍号,");
            strSql2.Append("'" + SqlText(xjh) + "',");
            strSql.Append("insert into " + Tbname + " (");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");

            // Returns GetSingle's first value as an int, or 0 when it yields null.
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
        /// Writes one UPDATE to Tbname for the rows whose 学籍号 equals bh. Null values leave a column
        /// unchanged, while blank values clear it. Trace: {电话: " ", 出生日期: ""} typed 文本型 and 日期型
        /// gives update T set 电话='',出生日期=null where 学籍号='…'.
        /// </summary>
        public void update(string bh)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + Tbname + " set ");
            // Remembers the length of "update T set " so the method can tell afterwards whether
            // any assignment was appended.
            int a = strSql.Length;
            foreach (DictionaryEntry key in htdata)
            {
                if (key.Value != null)
                {
                    // Non-blank values are written as typed. Text-like types are quoted and
                    // escaped, and 数值型 is placed bare.
                    if (key.Value.ToString().Trim() != "")
                    {
                        switch (ht[key.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(key.Key.ToString() + "='" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "选择型":
                                strSql.Append(key.Key.ToString() + "='" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "日期型":
                                strSql.Append(key.Key.ToString() + "='" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "数值型":
                                strSql.Append(key.Key.ToString() + "=" + key.Value.ToString() + ",");
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Blank values clear the column. 文本型 and 选择型 become an empty string, while
                        // 日期型 and 数值型 become NULL. Photo columns are untouched either way.
                        switch (ht[key.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(key.Key.ToString() + "='',");
                                break;
                            case "选择型":
                                strSql.Append(key.Key.ToString() + "='',");
                                break;
                            case "日期型":
                                strSql.Append(key.Key.ToString() + "=null,");
                                break;
                            case "数值型":
                                strSql.Append(key.Key.ToString() + "=null,");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // With no assignments the statement would be "update T set" with nothing after it, so
            // nothing is executed.
            if (strSql.Length != a)
            {
                // The last comma is the one appended after the final assignment. Commas inside
                // earlier quoted values come before it and are not touched.
                int b = strSql.ToString().LastIndexOf(",");
                strSql.Remove(b, 1);
                strSql.Append(" where 学籍号='" + SqlText(bh) + "' ");
                DbHelperSQL.ExecuteSql(strSql.ToString());
            }
        }
        //更新学籍号
        public void updatebh(string bh)
        {
            // Changes the rows whose 学籍号 equals bh to the value held in htdata["学籍号"]. The key
            // must exist with a non-null value, since ToString is called on it directly. After
            // this runs, those rows are found by the new value, so later calls to update or Delete
            // must pass the new key rather than bh.
            if (htdata["学籍号"].ToString() != "")
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update " + Tbname + " set 学籍号='" + SqlText(htdata["学籍号"].ToString()) + "' where 学籍号='" + SqlText(bh) + "'");
                DbHelperSQL.ExecuteSql(strSql.ToString());
            }
        }
        //非基本表修改
        public void updatefjb(int id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + Tbname + " set ");
            int a = strSql.Length;
            foreach (DictionaryEntry key in htdata)
            {
                if (key.Value != null)
                {
                    if (key.Value.ToString().Trim() != "")
                    {
                        switch (ht[key.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(key.Key.ToString() + "='" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "选择型":
                                strSql.Append(key.Key.ToString() + "='" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "日期型":
                                strSql.Append(key.Key.ToString() + "='" + SqlText(key.Value.ToString()) + "',");
                                break;
                            case "数值型":
                                strSql.Append(key.Key.ToString() + "=" + key.Value.ToString() + ",");
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (ht[key.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(key.Key.ToString() + "='',");
                                break;
                            case "选择型":
                                strSql.Append(key.Key.ToString() + "='',");
                                break;
                            case "日期型":
                                strSql.Append(key.Key.ToString() + "=null,");
                                break;
                            case "数值型":
                                strSql.Append(key.Key.ToString() + "=null,");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // As in update, the statement is only sent when at least one assignment was appended.
            // The trailing comma is dropped first.
            if (strSql.Length != a)
            {
                int b = strSql.ToString().LastIndexOf(",");
                strSql.Remove(b, 1);
                strSql.Append(" where id='" + id + "' ");
                DbHelperSQL.ExecuteSql(strSql.ToString());
            }
        }
        //非基本表删除字表数据
        public bool Deletefjb(int id)
        {
            // Deletes the rows of Tbname with this id. Returns true when ExecuteSql reports at
            // least one affected row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from " + Tbname);
            strSql.Append(" where id=" + id);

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
        public bool Delete(string bh)
        {
            // Deletes every row of Tbname whose 学籍号 equals bh. Returns true when any row was
            // affected.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from " + Tbname);
            strSql.Append(" where 学籍号='" + SqlText(bh) + "'");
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The select list is every key of htdata, so GetColumn or equivalent filling must come
            // first. With an empty htdata, LastIndexOf returns -1 and Remove(-1, 1) throws
            // ArgumentOutOfRangeException. strWhere is appended as raw SQL after " where ", and a
            // null strWhere throws on Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            foreach (DictionaryEntry key in htdata)
            {
                strSql.Append(key.Key.ToString() + ",");
            }
            int a = strSql.ToString().LastIndexOf(",");
            strSql.Remove(a, 1);
            strSql.Append(" FROM " + Tbname);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 查询休学学生数据
        /// </summary>
        /// <param name="zd"></param>
        /// <returns></returns>
        public DataSet GetfxxsList(string zd)
        {
            if (zd == "")
            {
                zd = " * ";
            }
            // Fixed query returning every column of the tbxj rows with 在籍 = 3 and 变动 = '休学'.
            string strsql = " select * from tbxj where 在籍=3 and 变动='休学'";
            return DbHelperSQL.Query(strsql.ToString());
        }
        //获取列
        public DataSet GetCol()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // All columns of the tbxjglzd rows with 使用 = '是', in 顺序 order.
            ds = DbHelperSQL.Query("select * from tbxjglzd where 使用='是' order by 顺序");
            return ds;
        }
        //转换照片为二进制流
        //转换成二进制流
        public static byte[] ConvertToBinary(string Path)
        {
            // Opens the file for reading and sizes the buffer to the file length. It reads into
            // the buffer and closes the stream before returning the bytes. A missing file throws
            // FileNotFoundException from OpenRead.
            FileStream fs = new FileInfo(Path).OpenRead();
            byte[] imgBytesIn = new byte[fs.Length];
            fs.Read(imgBytesIn, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            fs.Dispose();
            return imgBytesIn;
        }
        //存照片
        public void savephoto(string filename, string tbname, string bh)
        {
            // Uses the tbname argument, not the Tbname property. The @fs placeholder receives the
            // file bytes through ExecuteSqlInsertImg for every row whose 学籍号 matches bh.
            string strsql = "update " + tbname + " set 照片= @fs where 学籍号='" + SqlText(bh) + "'";
            byte[] imgBuffer = null;
            imgBuffer = ConvertToBinary(filename);
            DbHelperSQL.ExecuteSqlInsertImg(strsql, imgBuffer);
        }
        //删除照片
        public void delphoto(string tbname, string bh)
        {
            // Sets 照片 to NULL for the matching rows of the given table.
            string strsql = "update " + tbname + " set 照片= null where 学籍号='" + SqlText(bh) + "'";
            DbHelperSQL.ExecuteSql(strsql);
        }
        public DataSet Getlist(string tbname, int id, string zd)
        {
            // An empty column list falls back to all columns. zd, like tbname, is inserted as raw
            // SQL, so it must already be a valid list such as "姓名,性别".
            if (zd == "")
            {
                zd = " * ";
            }
            string strsql = "select " + zd + " from " + tbname + " where id=" + id + "";
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        public DataSet Getlist(string tbname, string xjh, string zd)
        {
            if (zd == "")
            {
                zd = " * ";
            }
            // Same as the id overload, but rows are matched on the escaped 学籍号 value instead.
            string strsql = "select " + zd + " from " + tbname + " where 学籍号='" + SqlText(xjh) + "'";
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        public DataSet Getlist(string tbname, string xjh)
        {
            // Always selects every column.
            string strsql = "select * from " + tbname + " where 学籍号='" + SqlText(xjh) + "'";
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        //获取记录
        public DataSet Getlist(string by, string zd, string px, string xjh, string jb, string bj, string xzzd, string xzzdz, string mhcx, string zdlx, string sh, string zjlx)
        {
            // Builds "select zd from tbxj" followed by a WHERE clause whose conditions are
            // appended in a fixed order. That order is enrolment status, field filter, 届别, 毕业, 班级
            // list, 学籍号, then the raw px text. Each step adds " where " when nothing precedes it
            // and " and " otherwise.
            string strsql = "";
            string wheresql = "";
            string ysql = "";
            // ysql is the quote wrapped around the field-filter value. Text-like types and an
            // empty type get quotes, and anything else, such as 数值型, is compared bare. Trace: xzzd
            // 年龄, mhcx ">", xzzdz "12", zdlx 数值型 gives 年龄>12. With zdlx 文本型 it gives 年龄>'12'.
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                ysql = "'";
            }

            strsql = "select " + zd + " from tbxj ";
            // Each recognised zjlx label adds one condition on 在籍. A label that matches none of
            // them adds nothing, and the query then runs without a status condition.
            if (zjlx != "")
            {
                if (zjlx == "在校学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍<=2";
                    }
                    else
                    {
                        wheresql += " and 在籍<=2";
                    }
                }
                if (zjlx == "在籍学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍<=3";
                    }
                    else
                    {
                        wheresql += " and 在籍<=3)";
                    }
                }
                if (zjlx == "其他学校转入")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=1 ";
                    }
                    else
                    {
                        wheresql += " and 在籍=1";
                    }
                }
                if (zjlx == "变动出学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=3";
                    }
                    else
                    {
                        wheresql += " and 在籍=3";
                    }
                }
                if (zjlx == "变动入学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where (在籍=1 or 在籍=2)";
                    }
                    else
                    {
                        wheresql += " and (在籍=1 or 在籍=2)";
                    }
                }
                if (zjlx == "复学学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=2";
                    }
                    else
                    {
                        wheresql += " and 在籍=2";
                    }
                }
            }
            if (xzzd != "")
            {
                // With mhcx "包含", the value is searched with LIKE '%value%'. Otherwise mhcx itself
                // is the operator written between column and value, e.g. "=" or ">=".
                if (mhcx == "包含")
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                    else
                    {
                        wheresql = " where " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                    else
                    {
                        wheresql = " where " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                }
            }
            if (jb != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 届别='" + SqlText(jb) + "'";
                }
                else
                {
                    wheresql = " where 届别='" + SqlText(jb) + "'";
                }
            }
            // The 毕业 condition is always added, so after this point wheresql is never empty. by
            // goes in unquoted and must be literal SQL such as 0 or 1.
            if (wheresql != "")
            {
                wheresql = wheresql + " and 毕业=" + by + "";
            }
            else
            {
                wheresql = " where 毕业=" + by + "";
            }
            if (bj != "")
            {
                // bj is a comma-separated list that becomes an IN list of escaped, quoted items.
                // For example, "A,B" gives 班级 in('A','B'), and "A,,B" gives in('A','','B').
                List<string> list = bj.Split(',').ToList();
                string sql = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (sql == "")
                    {
                        sql = "'" + SqlText(list[i]) + "'";
                    }
                    else
                    {
                        sql = sql + ",'" + SqlText(list[i]) + "'";
                    }
                }
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 班级 in(" + sql + ") ";
                }
                else
                {
                    wheresql = " where 班级 in(" + sql + ") ";
                }
            }
            if (xjh != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 学籍号='" + SqlText(xjh) + "'";
                }
                else
                {
                    wheresql = " where 学籍号='" + SqlText(xjh) + "'";
                }
            }
            // px is appended after a single space as the last piece, so it is where an ORDER BY
            // clause fits.
            if (px != "")//是否增加排序
            {
                wheresql = wheresql + " " + px;
            }
            strsql = strsql + wheresql;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        /// <summary>
        /// 获取非基本信息表数据
        /// </summary>
        /// <param name="by"></param>
        /// <param name="tbname"></param>
        /// <param name="zd"></param>
        /// <param name="px"></param>
        /// <param name="xjh"></param>
        /// <param name="jb"></param>
        /// <param name="bj"></param>
        /// <param name="xzzd"></param>
        /// <param name="xzzdz"></param>
        /// <param name="mhcx"></param>
        /// <param name="zdlx"></param>
        /// <param name="zjlx"></param>
        /// <returns></returns>
        public DataSet Getfjblist(string by, string tbname, string zd, string px, string xjh, string jb, string bj, string xzzd, string xzzdz, string mhcx, string zdlx, string zjlx)
        {
            // Collects enrolment status, 毕业, 届别 and 班级 conditions into fjbwsql and applies them to
            // Tbxj through a subquery. The field filter and 学籍号 conditions apply to the target
            // table itself. Trace: by "0" with no other filters gives select zd from T where 学籍号
            // in(select 学籍号 from Tbxj  where 毕业=0).
            string strsql = "";
            string wheresql = "";
            string fjbwsql = "";
            string ysql = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                ysql = "'";
            }

            strsql = "select " + zd + " from " + tbname;
            // The labels differ from Getlist. Here 在籍学生 means 在籍 is 0, 2 or 3, and there is no
            // 其他学校转入 label.
            if (zjlx != "")
            {
                if (zjlx == "在校学生")
                {
                    if (fjbwsql == "")
                    {
                        fjbwsql += " where 在籍<=2";
                    }
                    else
                    {
                        fjbwsql += " and 在籍<=2";
                    }
                }
                if (zjlx == "在籍学生")
                {
                    if (fjbwsql == "")
                    {
                        fjbwsql += " where (在籍=0 or 在籍=2 or 在籍=3)";
                    }
                    else
                    {
                        fjbwsql += " and (在籍=0 or 在籍=2 or 在籍=3)";
                    }
                }
                if (zjlx == "变动出学生")
                {
                    if (fjbwsql == "")
                    {
                        fjbwsql += " where 在籍=3";
                    }
                    else
                    {
                        fjbwsql += " and 在籍=3";
                    }
                }
                if (zjlx == "变动入学生")
                {
                    if (fjbwsql == "")
                    {
                        fjbwsql += " where (在籍=1 or 在籍=2)";
                    }
                    else
                    {
                        fjbwsql += " and (在籍=1 or 在籍=2)";
                    }
                }
                if (zjlx == "复学学生")
                {
                    if (fjbwsql == "")
                    {
                        fjbwsql += " where 在籍=2";
                    }
                    else
                    {
                        fjbwsql = wheresql + " and 在籍=2";
                    }
                }
            }

            // Since 毕业 is always added, fjbwsql is never empty. The 学籍号 subquery is therefore
            // always present, and later conditions join with " and ".
            if (fjbwsql != "")
            {
                fjbwsql = fjbwsql + " and 毕业=" + by + "";
            }
            else
            {
                fjbwsql = " where 毕业=" + by + "";
            }
            if (jb != "")
            {
                if (fjbwsql != "")
                {
                    fjbwsql = fjbwsql + " and 届别='" + SqlText(jb) + "'";
                }
                else
                {
                    fjbwsql = " where 届别='" + SqlText(jb) + "'";
                }
            }
            if (bj != "")
            {
                List<string> list = bj.Split(',').ToList();
                string sql = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (sql == "")
                    {
                        sql = "'" + SqlText(list[i]) + "'";
                    }
                    else
                    {
                        sql = sql + ",'" + SqlText(list[i]) + "'";
                    }
                }
                if (fjbwsql != "")
                {
                    fjbwsql = fjbwsql + "  and 班级 in(" + sql + ") ";
                }
                else
                {
                    fjbwsql = " where 班级 in(" + sql + ") ";
                }
            }
            if (fjbwsql != "")
            {
                wheresql = " where 学籍号 in(select 学籍号 from Tbxj " + fjbwsql + ") ";
            }
            // The field filter and its operator rules match Getlist, but the column named by xzzd
            // is read from the target table, not from Tbxj.
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                    else
                    {
                        wheresql = " where " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                    else
                    {
                        wheresql = " where " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                }
            }
            if (xjh != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 学籍号='" + SqlText(xjh) + "'";
                }
                else
                {
                    wheresql = " where 学籍号='" + SqlText(xjh) + "'";
                }
            }
            if (px != "")//是否增加排序
            {
                wheresql = wheresql + " " + px;
            }
            strsql = strsql + wheresql;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        //获取SQL
        public string GetSql(string by, string zd, string px, string xjh, string jb, string bj, string xzzd, string xzzdz, string mhcx, string zdlx, string sh, string zjlx)
        {
            // Builds the same kind of tbxj query as Getlist but returns the SQL text instead of
            // running it. Here 在籍学生 maps to 在籍 being 0, 2 or 3, and the 其他学校转入 label is not
            // recognised.
            string strsql = "";
            string wheresql = "";
            string ysql = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                ysql = "'";
            }

            strsql = "select " + zd + " from tbxj";
            if (zjlx != "")
            {
                if (zjlx == "在校学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍<=2";
                    }
                    else
                    {
                        wheresql += " and 在籍<=2";
                    }
                }
                if (zjlx == "在籍学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where (在籍=0 or 在籍=2 or 在籍=3)";
                    }
                    else
                    {
                        wheresql += " and (在籍=0 or 在籍=2 or 在籍=3)";
                    }
                }
                if (zjlx == "变动出学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=3";
                    }
                    else
                    {
                        wheresql += " and 在籍=3";
                    }
                }
                if (zjlx == "变动入学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where (在籍=1 or 在籍=2)";
                    }
                    else
                    {
                        wheresql += " and (在籍=1 or 在籍=2)";
                    }
                }
                if (zjlx == "复学学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=2";
                    }
                    else
                    {
                        wheresql += " and 在籍=2";
                    }
                }
            }
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                    else
                    {
                        wheresql = " where " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                    else
                    {
                        wheresql = " where " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                }
            }
            if (jb != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 届别='" + SqlText(jb) + "'";
                }
                else
                {
                    wheresql = " where 届别='" + SqlText(jb) + "'";
                }
            }
            // As in Getlist, 毕业 is always added. Every condition after this one joins with " and
            // ", and px is still appended last.
            if (wheresql != "")
            {
                wheresql = wheresql + " and 毕业=" + by + "";
            }
            else
            {
                wheresql = " where 毕业=" + by + "";
            }
            if (bj != "")
            {
                List<string> list = bj.Split(',').ToList();
                string sql = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (sql == "")
                    {
                        sql = "'" + SqlText(list[i]) + "'";
                    }
                    else
                    {
                        sql = sql + ",'" + SqlText(list[i]) + "'";
                    }
                }
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 班级 in(" + sql + ") ";
                }
                else
                {
                    wheresql = " where 班级 in(" + sql + ") ";
                }
            }
            if (xjh != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 学籍号='" + SqlText(xjh) + "'";
                }
                else
                {
                    wheresql = " where 学籍号='" + SqlText(xjh) + "'";
                }
            }
            if (px != "")//是否增加排序
            {
                wheresql = wheresql + " " + px;
            }
            strsql = strsql + wheresql;
            return strsql;
        }
        //获取历年度记录数
        public int GetLldCount(string by, string jb, string bj, string lld1, string tjfs, string sh, string zjlx)
        {
            // Counts tbxj rows. Unlike Getlist, 届别 and 毕业 are alternatives: a non-empty jb adds
            // the 届别 condition and by is ignored, and only when jb is empty is 毕业 = by added.
            string strsql = "";
            string wheresql = "";
            strsql = "select count(*) from tbxj";
            if (zjlx != "")
            {
                if (zjlx == "在校学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍<=2";
                    }
                    else
                    {
                        wheresql += " and 在籍<=2";
                    }
                }
                if (zjlx == "在籍学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where (在籍=0 or 在籍=2 or 在籍=3)";
                    }
                    else
                    {
                        wheresql += " and (在籍=0 or 在籍=2 or 在籍=3)";
                    }
                }
                if (zjlx == "变动出学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=3";
                    }
                    else
                    {
                        wheresql += " and 在籍=3";
                    }
                }
                if (zjlx == "变动入学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where (在籍=1 or 在籍=2)";
                    }
                    else
                    {
                        wheresql += " and (在籍=1 or 在籍=2)";
                    }
                }
                if (zjlx == "复学学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=2";
                    }
                    else
                    {
                        wheresql += " and 在籍=2";
                    }
                }
            }


            if (jb != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 届别='" + SqlText(jb) + "'";
                }
                else
                {
                    wheresql = " where 届别='" + SqlText(jb) + "'";
                }
            }
            else
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 毕业=" + by + "";
                }
                else
                {
                    wheresql = " where 毕业=" + by + "";
                }
            }
            // Same comma-list to IN conversion as Getlist, applied to 班级.
            if (bj != "")
            {
                List<string> list = bj.Split(',').ToList();
                string sql = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (sql == "")
                    {
                        sql = "'" + SqlText(list[i]) + "'";
                    }
                    else
                    {
                        sql = sql + ",'" + SqlText(list[i]) + "'";
                    }
                }
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 班级 in(" + sql + ") ";
                }
                else
                {
                    wheresql = " where 班级 in(" + sql + ") ";
                }
            }
            // tjfs is the comparison operator and lld1 the value, both inserted raw. For example,
            // tjfs ">=" with lld1 "15" adds 年龄 >=15.
            if (lld1 != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 年龄 " + tjfs + lld1;
                }
                else
                {
                    wheresql = " where 年龄" + tjfs + lld1;
                }
            }
            strsql = strsql + wheresql;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            DataTable dt = ds.Tables[0];  //外层这个Table[0]表示DataSet中第一个DataTable
            // count(*) returns one row with one cell, which is converted to int.
            return Convert.ToInt32(dt.Rows[0][0]);
        }
        //获取记录数量
        public int GetCount(string by, string jb, string bj, string xzzd, string xzzdz, string mhcx, string zdlx, string sh, string zjlx)
        {
            // Counts tbxj rows using the same status labels and field filter as Getlist. Like
            // GetLldCount, it takes 届别 when jb is given and 毕业 only when jb is empty.
            string strsql = "";
            string wheresql = "";
            string ysql = "";
            // Same quoting rule as Getlist: text-like and empty types wrap the filter value in
            // quotes, other types leave it bare.
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                ysql = "'";
            }
            strsql = "select count(*) from tbxj";
            if (zjlx != "")
            {
                if (zjlx == "在校学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍<=2";
                    }
                    else
                    {
                        wheresql += " and 在籍<=2";
                    }
                }
                if (zjlx == "在籍学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍<=3";
                    }
                    else
                    {
                        wheresql += " and 在籍<=3)";
                    }
                }
                if (zjlx == "其他学校转入")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=1 ";
                    }
                    else
                    {
                        wheresql += " and 在籍=1";
                    }
                }
                if (zjlx == "变动出学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=3";
                    }
                    else
                    {
                        wheresql += " and 在籍=3";
                    }
                }
                if (zjlx == "变动入学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where (在籍=1 or 在籍=2)";
                    }
                    else
                    {
                        wheresql += " and (在籍=1 or 在籍=2)";
                    }
                }
                if (zjlx == "复学学生")
                {
                    if (wheresql == "")
                    {
                        wheresql += " where 在籍=2";
                    }
                    else
                    {
                        wheresql += " and 在籍=2";
                    }
                }
            }
            // Field filter as in Getlist: 包含 becomes LIKE '%value%', and any other mhcx is used as
            // the operator.
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                    else
                    {
                        wheresql = " where " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                    else
                    {
                        wheresql = " where " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                }
            }
            if (jb != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 届别='" + SqlText(jb) + "' ";
                }
                else
                {
                    wheresql = " where 届别='" + SqlText(jb) + " '";
                }
            }
            else
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 毕业=" + by + "";
                }
                else
                {
                    wheresql = " where 毕业=" + by + "";
                }
            }
            // The 班级 list is built as in Getlist, e.g. "A,B" gives in('A','B').
            if (bj != "")
            {
                List<string> list = bj.Split(',').ToList();
                string sql = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (sql == "")
                    {
                        sql = "'" + SqlText(list[i]) + "'";
                    }
                    else
                    {
                        sql = sql + ",'" + SqlText(list[i]) + "'";
                    }
                }
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 班级 in(" + sql + ") ";
                }
                else
                {
                    wheresql = " where 班级 in(" + sql + ") ";
                }
            }
            strsql = strsql + wheresql;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            DataTable dt = ds.Tables[0];  //外层这个Table[0]表示DataSet中第一个DataTable
            return Convert.ToInt32(dt.Rows[0][0]);
        }
        #endregion  BasicMethod
        //获取异动列表
        public DataSet GetbdList(string jb, string bj, string bdlx, string xq, string xzzd, string xzzdz, string mhcx, string zdlx)
        {
            // Lists rows of 异动表, newest first by 异动时间. The clause starts with 审核='是', so every
            // later condition joins with " and ".
            string strsql = "";
            string wheresql = "";
            string ysql = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                ysql = "'";
            }
            strsql = "select * from 异动表";
            wheresql = " where 审核='是'";
            if (bdlx != "")
            {
                // A bdlx with no comma becomes an equality test. A comma-separated bdlx becomes an
                // IN list, e.g. "A,B" gives 异动类型 in('A','B').
                if (bdlx.Split(',').Length == 1)
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and 异动类型='" + SqlText(bdlx) + "'";
                    }
                    else
                    {
                        wheresql = " where 异动类型='" + SqlText(bdlx) + "'";
                    }
                }
                else
                {
                    string bdlxsql = "";
                    foreach (string i in bdlx.Split(','))
                    {
                        if (bdlxsql == "")
                        {
                            bdlxsql = "'" + SqlText(i) + "'";
                        }
                        else
                        {
                            bdlxsql = bdlxsql + ",'" + SqlText(i) + "'";
                        }
                    }
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and 异动类型 in(" + bdlxsql + ")";
                    }
                    else
                    {
                        wheresql = " where 异动类型 in(" + bdlxsql + ")";
                    }
                }

            }
            if (jb != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 届别='" + SqlText(jb) + "' ";
                }
                else
                {
                    wheresql = " where 届别='" + SqlText(jb) + " '";
                }
            }

            if (bj != "")
            {
                List<string> list = bj.Split(',').ToList();
                string sql = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (sql == "")
                    {
                        sql = "'" + SqlText(list[i]) + "'";
                    }
                    else
                    {
                        sql = sql + ",'" + SqlText(list[i]) + "'";
                    }
                }
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 班级 in(" + sql + ") ";
                }
                else
                {
                    wheresql = " where 班级 in(" + sql + ") ";
                }
            }
            // xq narrows the rows to one 学期 value, quoted and escaped.
            if (xq != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 学期='" + SqlText(xq) + "' ";
                }
                else
                {
                    wheresql = " where 学期='" + SqlText(xq) + "' ";
                }
            }
            // Field filter as in Getlist, applied to columns of 异动表. The quoting is decided by
            // zdlx.
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                    else
                    {
                        wheresql = " where " + xzzd + " like '%" + SqlText(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (wheresql != "")
                    {
                        wheresql = wheresql + " and " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                    else
                    {
                        wheresql = " where " + xzzd + mhcx + ysql + SqlText(xzzdz) + ysql;
                    }
                }
            }

            strsql = strsql + wheresql;
            strsql = strsql + " order by 异动时间 desc";
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            return ds;
        }
        public int GetbdCount(string by, string jb, string bj, string bdlx, string sh, string xq)
        {
            // Counts tbxj rows starting from 审核=0, optionally narrowed by 变动 = bdlx. Like the
            // other counts, it uses 届别 when jb is given and otherwise 毕业 = by, then adds the 班级
            // list and 学期.
            string strsql = "";
            string wheresql = "";
            strsql = "select count(*) from tbxj";
            wheresql = " where 审核=0";
            if (bdlx != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 变动='" + SqlText(bdlx) + "'";
                }
                else
                {
                    wheresql = " where 变动='" + SqlText(bdlx) + "'";
                }
            }
            if (jb != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 届别='" + SqlText(jb) + "' ";
                }
                else
                {
                    wheresql = " where 届别='" + SqlText(jb) + " '";
                }
            }
            else
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + " and 毕业=" + by + "";
                }
                else
                {
                    wheresql = " where 毕业=" + by + "";
                }
            }
            if (bj != "")
            {
                List<string> list = bj.Split(',').ToList();
                string sql = "";
                for (int i = 0; i < list.Count; i++)
                {
                    if (sql == "")
                    {
                        sql = "'" + SqlText(list[i]) + "'";
                    }
                    else
                    {
                        sql = sql + ",'" + SqlText(list[i]) + "'";
                    }
                }
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 班级 in(" + sql + ") ";
                }
                else
                {
                    wheresql = " where 班级 in(" + sql + ") ";
                }
            }
            if (xq != "")
            {
                if (wheresql != "")
                {
                    wheresql = wheresql + "  and 学期='" + SqlText(xq) + "' ";
                }
                else
                {
                    wheresql = " where 学期='" + SqlText(xq) + "' ";
                }
            }
            strsql = strsql + wheresql;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(strsql);
            DataTable dt = ds.Tables[0];  //外层这个Table[0]表示DataSet中第一个DataTable
            return Convert.ToInt32(dt.Rows[0][0]);
        }
        //获取字段
        public string Getzd(string sql)
        {
            // Loads every field definition through Tbxjglzd.GetList(""), then filters in memory.
            // sql is a DataView RowFilter expression in DataColumn expression syntax, not SQL, and
            // a malformed one throws when assigned.
            Tbxjglzd tbxjglzd = new Tbxjglzd();
            string wherezd = "";
            System.Data.DataSet dszd = tbxjglzd.GetList("");
            System.Data.DataView dvzd = new System.Data.DataView(dszd.Tables[0]);
            dvzd.RowFilter = sql;
            // Sorts by 顺序 ascending and joins the 名称 values with commas. For example, matching
            // rows 姓名 (顺序 1) and 性别 (顺序 2) give "姓名,性别". No match gives "".
            dvzd.Sort = "顺序 ASC";
            foreach (System.Data.DataRowView drv in dvzd)
            {
                if (wherezd == "")
                {
                    wherezd = drv["名称"].ToString();
                }
                else
                {
                    wherezd = wherezd + "," + drv["名称"].ToString();
                }
            }
            return wherezd;
        }
        //从身份证导入出生日期和性别
        public void updatesfz(string bh, string csrq, string xb)
        {
            string updatesql = "";
            // When both values are given, one statement sets both columns. Otherwise at most one
            // of them is non-empty, and only that column is set. The row is chosen by 学籍号 = bh in
            // Tbxj.
            if (csrq != "" && xb != "")
            {
                updatesql = "update Tbxj set 出生日期='" + SqlText(csrq) + "',性别='" + SqlText(xb) + "' where 学籍号='" + SqlText(bh) + "'";
            }
            else
            {
                if (csrq != "")
                {
                    updatesql = "update Tbxj set 出生日期='" + SqlText(csrq) + "' where 学籍号='" + SqlText(bh) + "'";
                }
                if (xb != "")
                {
                    updatesql = "update Tbxj set 性别='" + SqlText(xb) + "' where 学籍号='" + SqlText(bh) + "'";
                }
            }
            DbHelperSQL.ExecuteSql(updatesql);
        }
        //更新公式
        public void updategs(string tbname, string zd, string gs)
        {
            string sql;
            // Sets column zd to the expression gs on every row of the table, since there is no
            // WHERE clause. Table and column names are bracketed, while gs is raw SQL such as
            // [A]+[B].
            sql = "update [" + tbname + "] set [" + zd + "]=" + gs + "";
            DbHelperSQL.ExecuteSql(sql.ToString());


        }
        //批量审核
        public void gssh(string tbname, string zd, string gs)
        {
            // The label "学籍" is mapped to the tbxj table before the statement is built.
            if (tbname == "学籍")
            {
                tbname = "tbxj";
            }
            string sql;
            // Same bracketed assignment as updategs, but limited to rows whose id is 0.
            sql = "update [" + tbname + "] set [" + zd + "]=" + gs + " where id=0";
            DbHelperSQL.ExecuteSql(sql.ToString());


        }
        //获取自动考号列表
        public DataSet GetZhlist(string zd, string px, string tjsql)
        {
            // An empty column list falls back to *. tjsql is a raw condition placed after " where
            // " when non-empty, and px is appended last after a space.
            if (zd == "")
            {
                zd = "*";
            }
            string strsql;
            strsql = "select " + zd + " from tbxj ";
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
    }
}
