/*
 * Builds SQL text for table tbzs and its field-definition table tbzsglzd and runs it through
 * DbHelperSQL, reached here both by name and by the alias pb. GetColumn or GetColumnNobmh loads
 * the field list into two parallel Hashtables: ht maps each field name to its type label, and
 * htdata maps the same name to a value that starts as null. Callers then fill htdata and call add,
 * update or GetList, which walk htdata and read the label from ht to decide how each value is
 * written. Because of this, one of the two loaders must run first on the same instance. Every
 * other method stands alone and builds its statement from its own arguments: filtered selects and
 * counts, payment and status updates, photo storage and generating the next 报名号.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using pb = Bririnor.DBUtility.DbHelperSQL;
using Bririnor.DBUtility;
using System.Collections.Generic;
using System.Collections;//包括Hashtable
namespace Bririnor.BLL
{
    /// <summary>
    /// Tbzsdata
    /// </summary>
    public class Tbzsdata
    {
        /// <summary>
        /// Holds the type label read from column 类型 for each field. add and both update overloads
        /// call ht[de.Key].ToString() for every htdata entry whose value is not null, so every such
        /// key must also exist in ht; a missing key gives null and ToString then throws
        /// NullReferenceException.
        /// </summary>
        public Hashtable ht//键值对，存放字段及字段的数据类型
        {
            set { _ht = value; }
            get { return _ht; }
        }
        /// <summary>
        /// A null value means add and update leave that field out. An empty or whitespace-only
        /// string is also left out by add, but update clears it. GetList(string) reads only the
        /// keys, using them as the column list.
        /// </summary>
        public Hashtable htdata//键值对，存放字段及字段的数据
        {
            set { _htdata = value; }
            get { return _htdata; }
        }
        
        public string Zpfile//要新增的照片文件名，一般都是，，，，，变量是空值。如果是报名系统就有值了。
        {
            set { _Zpfile = value; }
            get { return _Zpfile; }
        }
        public string cx//查询条件
        {
            set { _cx = value; }
            get { return _cx; }
        }
        /// <summary>
        /// Both tables exist as soon as the object is built, so GetColumn can call Add on them
        /// without any setup.
        /// </summary>
        private Hashtable _ht = new Hashtable();
        private Hashtable _htdata = new Hashtable();
        private string _Zpfile = "";
        private string _cx = "";

        public Tbzsdata()//构造函数
        { }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal: for example
        /// O'Neil becomes O''Neil, giving 'O''Neil'. A null value is returned unchanged.
        /// </summary>
        private static string Sqlzy(string s)//单引号转为两个单引号
        {
            return s == null ? s : s.Replace("'", "''");
        }
        
        /// <summary>
        /// 检测数据表是否存在
        /// </summary>
        public bool TableExists(string Tbname)
        {
            return DbHelperSQL.TabExists(Tbname);
        }
        /// <summary>
        /// This overload deletes from tbzsglzd, the field-definition table, not from tbzs. It runs
        /// the single statement through ExecuteSqlTran.
        /// </summary>
        public void Delete(int id)
        {
            List<string> Lst = new List<string>();
            Lst.Add("delete from tbzsglzd where id=" + id);
            pb.ExecuteSqlTran(Lst);
        }
        /// <summary>
        /// Each row of tbzsglzd adds one key to ht, with column 0 as the name and column 1 as the
        /// type, and the same key to htdata with value null. Hashtable.Add throws ArgumentException
        /// on a duplicate key, so a repeated 名称 in the table, or a second call on the same
        /// instance, fails part way through.
        /// </summary>
        public void GetColumn()
        {
            DataSet ds = new DataSet();
            ds = pb.Query("select 名称,类型 from tbzsglzd");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                ht.Add(ds.Tables[0].Rows[i][0].ToString(), ds.Tables[0].Rows[i][1].ToString());//把字段及其字段类型存入hasable
                htdata.Add(ds.Tables[0].Rows[i][0].ToString(), null);//把字段及其字段的数据存入hasable
            }
            ds.Dispose();
        }

        /// <summary>
        /// Same as GetColumn but leaves out 报名号, so add and update built afterwards never write
        /// that column. updatebh reads htdata["报名号"] and needs GetColumn instead; with this loader
        /// the lookup returns null and ToString throws.
        /// </summary>
        public void GetColumnNobmh()
        {
            DataSet ds = new DataSet();
            ds = pb.Query("select 名称,类型 from tbzsglzd where 名称<>'报名号'");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                ht.Add(ds.Tables[0].Rows[i][0].ToString(), ds.Tables[0].Rows[i][1].ToString());//把字段及其字段类型存入hasable
                htdata.Add(ds.Tables[0].Rows[i][0].ToString(), null);//把字段及其字段的数据存入hasable
            }
            ds.Dispose();
        }
        /// <summary>
        /// Returns 0 when GetSingle gives null. Otherwise it parses the text form of the maximum,
        /// so a value that is not integer text throws FormatException.
        /// </summary>
        public int GetMaxBh()
        {
            string sql = "select max(报名号) from tbzs";
            object obj = pb.GetSingle(sql);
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
        /// 返回新增数据的id
        /// </summary>
        public int add()//新增一条记录
        {
            
            string tbname = "tbzs";//这里是读取哪个数据表
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Fills two builders in the same pass: strSql1 gets the column names and strSql2 the
            // values, each followed by a comma, so the two lists stay aligned whatever order the
            // Hashtable yields. 照片型 fields, and labels that match no case, are skipped. 文本型, 选择型
            // and 日期型 values are quoted and escaped with Sqlzy, while 数值型 values go in as written.
            // Example: 姓名="O'Neil" (文本型) and 年龄="15" (数值型) give "姓名,年龄," and "'O''Neil',15,".
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null)//数据不为空
                {
                    if (de.Value.ToString().Trim() != "")//数据不为空字符串
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append("'" + Sqlzy(de.Value.ToString()) + "',");
                                break;
                            case "选择型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append("'" + Sqlzy(de.Value.ToString()) + "',");
                                break;
                            case "日期型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append("'" + Sqlzy(de.Value.ToString()) + "',");
                                break;
                            case "数值型":
                                strSql1.Append(de.Key.ToString() + ",");
                                strSql2.Append(de.Value.ToString() + ",");
                                break;
                        }
                    }
                }
            }
            // The photo column and its @fs placeholder are appended last, so they line up with
            // each other in both lists.
            if (Zpfile != "")
            {
                strSql1.Append("照片,");//照片名称
                strSql2.Append("@fs,");//照片数据
            }
            strSql.Append("insert into " + tbname + " (");
            // Remove(Length - 1) drops the trailing comma. If no field had a value and there is no
            // photo, Length is 0, Remove(-1) throws ArgumentOutOfRangeException, and no statement
            // is sent.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // Appending a select of @@IDENTITY to the same batch makes the insert return the
            // identity value it created. In the example above the full text is "insert into tbzs
            // (姓名,年龄) values ('O''Neil',15);select @@IDENTITY".
            strSql.Append(";select @@IDENTITY");
            // The photo path sends the batch through ExecuteSqlInsertImg and returns 1 rather than
            // the new id; only the path without a photo reads the identity back.
            if (Zpfile != "")
            {
                Byte[] data = null;
                data = ConvertToBinary(Zpfile);//Zpfile变量是具体的图片的地址图片的保存的路径
                pb.ExecuteSqlInsertImg(strSql.ToString(), data);//data、自己写这个必需要转换为图片流，pe.Zpfile一定是图片的保存路径
                return 1;
            }
            else
            {
                // GetSingle yields the identity value and Convert.ToInt32 turns it into the
                // returned id. A null result returns 0.
                object obj = pb.GetSingle(strSql.ToString());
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
        /// 更新一条数据
        /// </summary>
        /// <param name="id"></param>
        public void update(string id)
        {
            string tbname = "tbzs";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + tbname + " set ");
            // si is the length of the "update tbzs set " prefix. It is compared after the loop to
            // tell whether any assignment was appended.
            int si = strSql.Length;
            // A non-empty value is written the same way add writes it, with 数值型 unquoted and the
            // other three labels quoted and escaped. A blank value clears the field: 文本型 and 选择型
            // become '' while 日期型 and 数值型 become null. Null values and 照片型 fields are left
            // untouched.
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null)
                {
                    if (de.Value.ToString().Trim() != "")
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "='" + Sqlzy(de.Value.ToString()) + "',");
                                break;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "='" + Sqlzy(de.Value.ToString()) + "',");
                                break;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "='" + Sqlzy(de.Value.ToString()) + "',");
                                break;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=" + de.Value.ToString() + ",");
                                break;
                        }
                    }
                    else
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "=''" + ",");
                                break;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "=''" + ",");
                                break;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "=null" + ",");
                                break;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=null" + ",");
                                break;
                        }
                    }
                }
            }
            // When nothing was appended, no statement is sent at all.
            if (strSql.Length != si)
            {
                //要保存的数据都为空，strsql没有添加数据就需要去掉此功能
                int n = strSql.ToString().LastIndexOf(",");//找到最后一个逗号
                // Every assignment ends with a comma, so the last comma is the trailing one.
                // Example: "update tbzs set 姓名='A',年龄=null," becomes "...年龄=null where id=5 ".
                strSql.Remove(n, 1);//strSql的实际内容也修改，strSql.length少一位，去掉逗号
                strSql.Append(" where id=" + id + " ");//加上选择条件
                pb.ExecuteSql(strSql.ToString());
            }
        }
        /// <summary>
        /// Builds the same set list as update(string id) but selects rows by field gxzd instead of
        /// id, so every row that matches is updated. gxzdlx decides whether gxz is quoted.
        /// </summary>
        public void update(string gxzd,string gxzdlx,string gxz)//多个数据同时更新一条记录
        {
            string tbname = "tbzs";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update " + tbname + " set ");
            int si = strSql.Length;
            foreach (DictionaryEntry de in htdata)
            {
                if (de.Value != null)
                {
                    if (de.Value.ToString().Trim() != "")
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "='" + de.Value.ToString() + "',");
                                break;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "='" + de.Value.ToString() + "',");
                                break;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "='" + de.Value.ToString() + "',");
                                break;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=" + de.Value.ToString() + ",");
                                break;
                        }
                    }
                    else
                    {
                        switch (ht[de.Key].ToString())
                        {
                            case "照片型":
                                break;
                            case "文本型":
                                strSql.Append(de.Key.ToString() + "=''" + ",");
                                break;
                            case "选择型":
                                strSql.Append(de.Key.ToString() + "=''" + ",");
                                break;
                            case "日期型":
                                strSql.Append(de.Key.ToString() + "=null" + ",");
                                break;
                            case "数值型":
                                strSql.Append(de.Key.ToString() + "=null" + ",");
                                break;
                        }
                    }
                }
            }
            if (strSql.Length != si)
            {
                //要保存的数据都为空，strsql没有添加数据就需要去掉此功能
                int n = strSql.ToString().LastIndexOf(",");//找到最后一个逗号
                strSql.Remove(n, 1);//strSql的实际内容也修改，strSql.length少一位，去掉逗号
                // Only 数值型 leaves gxz unquoted. Example: gxzd=报名号, gxzdlx=数值型, gxz=10001 gives "
                // where 报名号=10001 ". Any other label gives " where 报名号='10001' " with gxz passed
                // through Sqlzy.
                if (gxzdlx == "数值型")
                {
                    strSql.Append(" where " + gxzd + "=" + gxz + " ");//加上选择条件
                }
                else
                {

                    strSql.Append(" where " + gxzd + "='" + Sqlzy(gxz) + "' ");//加上选择条件
                }
                pb.ExecuteSql(strSql.ToString());
            }
        }
        /// <summary>
        /// 替换批量修改报名号的一条记录
        /// </summary>
        public void updatebh(String bmh)
        {
            
            string tbname = "tbzs";//这里是读取哪个数据表
            // Needs htdata loaded by GetColumn with 报名号 set to a non-null value; an empty string
            // skips the update. Both numbers are written unquoted. Example: htdata["报名号"]="20010"
            // with bmh="10001" gives "update tbzs set 报名号=20010 where 报名号=10001", which changes
            // every row that carries 10001.
            if (htdata["报名号"].ToString() != "")
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update " + tbname + " set 报名号=" + htdata["报名号"].ToString() + " where 报名号=" + bmh);
                pb.ExecuteSql(strSql.ToString());
            }
        }
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            
            string tbname = "tbzs";//这里是读取哪个数据表
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from " + tbname);
            strSql.Append(" where id=" + id + "");
            // ExecuteSql returns the affected row count, so the method returns true only when at
            // least one row was removed.
            int rowsAffected = pb.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool dellj(string lj)
        {

            string tbname = "tbzs";//这里是读取哪个数据表
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from " + tbname);
            // Removes every tbzs row whose 年级 equals lj. It returns true when any row was deleted.
            strSql.Append(" where 年级='" + Sqlzy(lj) + "'");
            int rowsAffected = pb.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 取得比较列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            string tbname = "tbzs";//这里是读取哪个数据表
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // The column list comes from the htdata keys, so a loader must run first. With htdata
            // empty, LastIndexOf returns -1 and Remove(-1, 1) throws. strWhere must not be null
            // because Trim is called on it; it is appended exactly as given.
            foreach (DictionaryEntry de in htdata)
            {
                strSql.Append(de.Key.ToString() + ",");
            }
            int si = strSql.ToString().LastIndexOf(",");
            strSql.Remove(si, 1);
            strSql.Append(" FROM " + tbname);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return pb.Query(strSql.ToString());
        }

        public DataSet GetCol()
        {
            
            DataSet ds = new DataSet();
            // Returns every column of the field definitions, but only the rows marked 使用='是',
            // ordered by 顺序.
            string sql = "select * from tbzsglzd where 使用='是' order by 顺序";
            ds = DbHelperSQL.Query(sql);
            return ds;
        }

        public static Byte[] ConvertToBinary(string Path)
        {
            // OpenRead throws FileNotFoundException for a missing path. The buffer is sized to the
            // file length and filled with one Read call, and the stream is closed before the array
            // is returned.
            FileInfo fi = new FileInfo(Path);
            FileStream fs = fi.OpenRead();
            Byte[] buffer = new Byte[fs.Length];
            fs.Read(buffer, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            fs.Dispose();
            return buffer;
        }
        /// <summary>
        /// 导入报名号转照片，保存照片
        /// </summary>
        public void savephoto(string filename,string id)
        {
            // Uses the same ExecuteSqlInsertImg helper and @fs parameter as add, but writes the
            // file bytes into 照片 of an existing row chosen by id.
            string sql = "update tbzs set 照片= @fs where id=" + id;
            byte[] data = null;
            data = ConvertToBinary(filename);
            pb.ExecuteSqlInsertImg(sql, data);
        }
        public void delphoto(string id)
        {
            string tbname="tbzs";//这里是读取哪个数据表
            // Only 照片 is set to null; the row itself stays.
            string sql="update " +tbname+ " set 照片= null where id="+id;
            pb.ExecuteSql(sql);
        }
        public DataSet Getlist(int id,string zd)
        {
            string tbname = "tbzs";//这里是读取哪个数据表
            // An empty zd selects all columns. Otherwise zd is a comma-separated column list, such
            // as the one Getzd returns.
            if (zd == "")
            {
                zd = " * ";
            }
            string sql = "select " + zd + " from " + tbname + " where id=" + id;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(sql);
            return ds;
        }
        public DataSet Getlist(string id)//这个一般用来检测是否删除了
        {
            string tbname = "tbzs";//这里是读取哪个数据表
            string sql = "select * from " + tbname + " where id=" + id;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(sql);
            return ds;
        }
        public DataSet Getlist(string zd, string px, string tjsql)
        {
            if (zd == "")
            {
                zd = "*";
            }
            string tbname = "tbzs";//这里是读取哪个数据表
            // px is appended after the where clause exactly as given, so it must be a whole
            // clause. Example: zd="", tjsql="年级='x'", px="order by id" gives "select * from tbzs
            // where 年级='x' order by id".
            string sql = "select " + zd + " from " + tbname + " ";
            if (tjsql != "")
            {
                sql = sql + " where " + tjsql;//加上选择条件
            }
            if (px != "")
            {
                sql = sql + " " + px;
            }
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(sql);
            return ds;
        }
       
        public DataSet Getlist(string zd, string px,string id,string xzzd1,string xzzdz1,
           string xzzd2,string xzzdz2,string xzzd3,string xzzdz3,
            string xzzd,string xzzdz,string mhcx,string zdlx,string xq,string lj)
        {
            string sql = "";
            string where = "";
            string dh = "";
            // dh is the quote placed around xzzdz. Labels 文本型, 日期型 and 选择型, or an empty zdlx, get
            // ', and any other label (for example 数值型) gets none. This overload has no * default,
            // so zd must name columns.
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                dh = "'";
            }
            sql = "select " + zd + " from " + "tbzs" + " ";
            // Each filter checks whether where is still empty to choose " where " or " and ", so
            // whichever non-empty filter comes first opens the clause. The xzzd1 to xzzd3 pairs
            // are equality tests with quoted values, followed by tests on 年级 and 学期.
            if (xzzd1 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd1 + "='" + xzzdz1 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd1 + "='" + xzzdz1 + "' ";
                }
            }
            if (xzzd2 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd2 + "='" + xzzdz2 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd2 + "='" + xzzdz2 + "' ";
                }
            }
            if (xzzd3 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd3 + "='" + xzzdz3 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd3 + "='" + xzzdz3 + "' ";
                }
            }
            if (lj != "")
            {
                if (where == "")
                {
                    where = " where 年级='" + lj + "' ";
                }
                else
                {
                    where = where + " and 年级='" + lj + "' ";
                }
            }
            if (xq != "")
            {
                if (where == "")
                {
                    where = " where 学期='" + xq + "' ";
                }
                else
                {
                    where = where + " and 学期='" + xq + "' ";
                }
            }
            // mhcx="包含" makes a like '%value%' test. Any other mhcx is placed between field and
            // value as the operator itself. Example: xzzd=分数, mhcx=">=", zdlx=数值型, xzzdz="60"
            // gives " and 分数>=60".
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (where != "")
                    {
                        where = where + " and " + xzzd + " like '%" + Sqlzy(xzzdz) + "%'";
                    }
                    else
                    {
                        where = " where " + xzzd + " like '%" + Sqlzy(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (where != "")
                    {
                        where = where + " and " + xzzd + mhcx + dh + Sqlzy(xzzdz) + dh;
                    }
                    else
                    {
                        where = " where " + xzzd  + mhcx + dh + Sqlzy(xzzdz) + dh;
                    }
                }
            }
            if (id != "")
            {
                if (where != "")
                {
                    where = where + " and id=" + id;
                }
                else
                {
                    where = " where id=" + id;
                }
            }
            // px is appended after all filters, so an order by clause ends up last. Example trace:
            // xzzd1=性别, xzzdz1=男, xq="1", xzzd=姓名, xzzdz=王, mhcx=包含 gives " where 性别='男'  and
            // 学期='1'  and 姓名 like '%王%'".
            if (px != "")
            {
                where = where + " " + px;
            }
            sql = sql + where;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(sql);
            return ds;
        }

        /// <summary>
        /// Builds exactly the same filter chain as the 15-argument Getlist but returns the text
        /// without running it. The select has no trailing space after tbzs, and every where
        /// fragment starts with a space, so the two still join correctly.
        /// </summary>
        public string GetSql(string zd, string px, string id, string xzzd1, string xzzdz1,
           string xzzd2, string xzzdz2, string xzzd3, string xzzdz3,
            string xzzd, string xzzdz, string mhcx, string zdlx, string xq, string lj)
        {
            string sql = "";
            string where = "";
            string dh = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                dh = "'";
            }
            sql = "select " + zd + " from " + "tbzs";
            if (xzzd1 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd1 + "='" + xzzdz1 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd1 + "='" + xzzdz1 + "' ";
                }
            }
            if (xzzd2 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd2 + "='" + xzzdz2 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd2 + "='" + xzzdz2 + "' ";
                }
            }
            if (xzzd3 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd3 + "='" + xzzdz3 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd3 + "='" + xzzdz3 + "' ";
                }
            }
            if (lj != "")
            {
                if (where == "")
                {
                    where = " where 年级='" + lj + "' ";
                }
                else
                {
                    where = where + " and 年级='" + lj + "' ";
                }
            }
            if (xq != "")
            {
                if (where == "")
                {
                    where = " where 学期='" + xq + "' ";
                }
                else
                {
                    where = where + " and 学期='" + xq + "' ";
                }
            }
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (where != "")
                    {
                        where = where + " and " + xzzd + " like '%" + Sqlzy(xzzdz) + "%'";
                    }
                    else
                    {
                        where = " where " + xzzd + " like '%" + Sqlzy(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (where != "")
                    {
                        where = where + " and " + xzzd + mhcx + dh + Sqlzy(xzzdz) + dh;
                    }
                    else
                    {
                        where = " where " + xzzd + mhcx + dh + Sqlzy(xzzdz) + dh;
                    }
                }
            }
            if (id != "")
            {
                if (where != "")
                {
                    where = where + " and id=" + id;
                }
                else
                {
                    where = " where id=" + id;
                }
            }
            if (px != "")
            {
                where = where + " " + px;
            }
            sql = sql + where;
            return sql;
        }

        /// <summary>
        /// Uses the same filters as Getlist except id and px, wrapped in count(*). It returns the
        /// single cell of the first row as an int.
        /// </summary>
        public int GetCount( string xzzd1, string xzzdz1,string xzzd2, string xzzdz2, string xzzd3, string xzzdz3,
            string xzzd, string xzzdz, string mhcx, string zdlx, string xq, string lj)
        {
            string sql = "";
            string where = "";
            string dh = "";
            if (zdlx == "文本型" || zdlx == "" || zdlx == "日期型" || zdlx == "选择型")
            {
                dh = "'";
            }
            sql = "select count(*) from " + "tbzs";
            if (xzzd1 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd1 + "='" + xzzdz1 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd1 + "='" + xzzdz1 + "' ";
                }
            }
            if (xzzd2 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd2 + "='" + xzzdz2 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd2 + "='" + xzzdz2 + "' ";
                }
            }
            if (xzzd3 != "")
            {
                if (where == "")
                {
                    where = " where " + xzzd3 + "='" + xzzdz3 + "' ";
                }
                else
                {
                    where = where + " and  " + xzzd3 + "='" + xzzdz3 + "' ";
                }
            }
            if (lj != "")
            {
                if (where == "")
                {
                    where = " where 年级='" + lj + "' ";
                }
                else
                {
                    where = where + " and 年级='" + lj + "' ";
                }
            }
            if (xq != "")
            {
                if (where == "")
                {
                    where = " where 学期='" + xq + "' ";
                }
                else
                {
                    where = where + " and 学期='" + xq + "' ";
                }
            }
            if (xzzd != "")
            {
                if (mhcx == "包含")
                {
                    if (where != "")
                    {
                        where = where + " and " + xzzd + " like '%" + Sqlzy(xzzdz) + "%'";
                    }
                    else
                    {
                        where = " where " + xzzd + " like '%" + Sqlzy(xzzdz) + "%'";
                    }
                }
                else
                {
                    if (where != "")
                    {
                        where = where + " and " + xzzd + mhcx + dh + Sqlzy(xzzdz) + dh;
                    }
                    else
                    {
                        where = " where " + xzzd + mhcx + dh + Sqlzy(xzzdz) + dh;
                    }
                }
            }
            sql = sql + where;
            DataSet ds = new DataSet();
            ds = DbHelperSQL.Query(sql);
            DataTable dt = ds.Tables[0];
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        public string Getzd(string sql)
        {
            // The DataView filter runs in memory on the rows returned by szd.GetList(""), so sql
            // is a DataView RowFilter expression, not SQL sent to the server.
            Tbzszd szd = new Tbzszd();
            string zd = "";
            DataSet ds = szd.GetList("");
            DataView dataview = new DataView(ds.Tables[0]);
            dataview.RowFilter = sql;
            dataview.Sort = "顺序 ASC";
            // The 名称 values of the matching rows are joined with commas in ascending 顺序 order, for
            // example rows B (顺序 1) and A (顺序 2) give "B,A". With no match the result is "", which
            // Getlist(int, string) then treats as all columns.
            foreach (DataRowView rowView in dataview)//先取得dataview的每一行，然后为这一行制定一个views保存（），每取得一个数据就赋值给这些views引用
            {
                if (zd == "")
                {
                    zd = rowView["名称"].ToString();
                }
                else
                {
                    zd = zd + "," + rowView["名称"].ToString();
                }
            }
            return zd;
        }
        public void updatesf(string id,string sfjs)
        {
            // getdate() stamps 收费日期 with the database server's clock, not the caller's. 收款人 is
            // escaped with Sqlzy.
            string sql="update tbzs set 收费日期=getdate(),缴费='是',收款人='"+Sqlzy(sfjs)+"' where id="+id;
            DbHelperSQL.ExecuteSql(sql);
        }
        public void updatesfqx(string id)
        {
            // Only 缴费 is reset to '否'; 收费日期 and 收款人 keep the values updatesf wrote.
            string sql="update tbzs set 缴费='否' where id="+id;
            DbHelperSQL.ExecuteSql(sql);
        }
        public void updatesfz(string bh,string csrq,string xb)
        {
            string sql = "";
            // With both values present, one statement sets both. Otherwise, when both are present
            // the check that comes later wins, so xb's statement replaces csrq's. If both are
            // empty, sql stays "" and that empty text is still passed to ExecuteSql. Rows are
            // matched by 报名号 as quoted text.
            if (csrq != "" && xb != "")
            {
                sql = "update tbzs set 出生日期='" + Sqlzy(csrq) + "',性别='" + Sqlzy(xb) + "' where 报名号='" + Sqlzy(bh) + "'";
            }
            else
            {
                if (csrq != "")
                {
                    sql = "update tbzs set 出生日期='" + Sqlzy(csrq) + "' where 报名号='" + Sqlzy(bh) + "'";
                }
                if (xb != "")
                {
                    sql = "update tbzs set 性别='" + Sqlzy(xb) + "' where 报名号='" + Sqlzy(bh) + "'";
                }
            }
            DbHelperSQL.ExecuteSql(sql);
        }


        public void updategs(string tbname, string zd, string gs)
        {
            // Table and column names are wrapped in brackets, while gs is appended unquoted as a
            // SQL expression and applied to every row. Example: zd=c, gs="[a]+[b]" gives "update
            // [tbs] set [c]=[a]+[b]" with tbname=tbs.
            string sql = "update [" + tbname + "] set [" + zd + "]=" + gs ;
            DbHelperSQL.ExecuteSql(sql.ToString());
        }
        public void gssh(string zd, string gs)
        {
            string tbname = "tbzs";
            // Builds the same statement as updategs on tbzs but limited to id=0. The database
            // still parses and checks gs, while the only row it can change is one whose id is 0.
            string sql = "update [" + tbname + "] set [" + zd + "]=" + gs + " where id=0";
            DbHelperSQL.ExecuteSql(sql.ToString());
        }
        public string GetBmh(string lj)
        {
            string str="1";
            // The prefix defaults to "1" and is replaced by 代码 from tblj when the 名称 row exists
            // and its 代码 is not empty.
            DataSet ds = DbHelperSQL.Query("select 代码 from tblj where 名称='" + Sqlzy(lj) + "'");
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() != "")
                {
                    str = dt.Rows[0][0].ToString();
                }
            }
            string sql = "";
            // With no rows for the grade, max gives NULL and DBNull.ToString() is "", so the
            // prefix path is taken. Example: 代码 "26" with no rows gives "260001"; an existing
            // maximum of 260015 gives "260016".
            sql = "select max(报名号)+1 from tbzs where 年级='" + Sqlzy(lj) + "'";
            ds = DbHelperSQL.Query(sql);
            dt = ds.Tables[0];
            if (dt.Rows[0][0].ToString() != "") 
            {
                return dt.Rows[0][0].ToString();
            }
            else
            {
                return str + "0001";
            }
        }
        public void updatelq(List<String> lst)//批量修改状态，必须先把要修改的每条的id做成sql语言，然后批量执行
        {
            // Overwrites each element of the caller's list in place, turning an id into its update
            // statement. After the call the list holds SQL, not ids. Example: ["3","7"] becomes
            // two updates, and ExecuteSqlTran runs them together.
            for (int i = 0; i < lst.Count; i++)
            {
                lst[i] = "update tbzs set 录取状态='已录取' where id=" + lst[i];
            }

            DbHelperSQL.ExecuteSqlTran(lst);
        }
        public void updateblq(List<String> lst)//批量修改状态，必须先把要修改的每条的id做成sql语言，然后批量执行
        {
            // Same in-place rewrite as updatelq, but sets 录取状态 to '拒绝录取'.
            for (int i = 0; i < lst.Count; i++)
            {
                lst[i] = "update tbzs set 录取状态='拒绝录取' where id=" + lst[i];
            }

            DbHelperSQL.ExecuteSqlTran(lst);
        }

    }
}
