/*
 * Maps subject rows of Tbkm to and from this object. SQL text is built from literals escaped by
 * SqlText, SqlValue and SqlName instead of parameters. Add and Update(string) also keep the score
 * table [tbcj] in step by adding or renaming four columns per subject: the score, 班名, 校名 and 等级.
 * Each of those calls sends the Tbkm statement and the column statements to
 * DbHelperSQL.ExecuteSqlTran together as one list. Delete(string) filters on the instance's 年级, so
 * that property must be set before the call.
 */
namespace Bririnor.BLL
{
    using Bririnor.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public class Tbkm
    {
        private string _科目;
        private int? _满分;
        private double? _计入系数;
        private string _类别;
        private string _公式;
        private int? _顺序;
        private int _id;
        private string _年级;

        public Tbkm()
        {
        }

        /// <summary>
        /// Loads the row whose id matches. 科目, 类别, 公式 and 年级 are assigned even when the column is
        /// NULL, in which case they become "". The numeric fields stay null when their column is
        /// NULL.
        /// </summary>
        public Tbkm(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  ");
            builder.Append("id,年级,科目,满分,类别,计入系数,公式,顺序 ");
            builder.Append(" from Tbkm ");
            // id is an int, so concatenating its ToString can only add digits and a sign to the
            // query.
            builder.Append(" where id=" + id.ToString());
            DataSet set = DbHelperSQL.Query(builder.ToString());
            if (set.Tables[0].Rows.Count > 0)
            {
                if (set.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(set.Tables[0].Rows[0]["id"].ToString());
                }
                this.科目 = set.Tables[0].Rows[0]["科目"].ToString();
                if (set.Tables[0].Rows[0]["满分"].ToString() != "")
                {
                    this.满分 = new int?(int.Parse(set.Tables[0].Rows[0]["满分"].ToString()));
                }
                this.类别 = set.Tables[0].Rows[0]["类别"].ToString();
                this.公式 = set.Tables[0].Rows[0]["公式"].ToString();
                this.年级 = set.Tables[0].Rows[0]["年级"].ToString();
                if (set.Tables[0].Rows[0]["计入系数"].ToString() != "")
                {
                    this.计入系数 = new double?(Convert.ToDouble(set.Tables[0].Rows[0]["计入系数"].ToString()));
                }
                if (set.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = new int?(int.Parse(set.Tables[0].Rows[0]["顺序"].ToString()));
                }
            }
        }

        /// <summary>
        /// Inserts the subject and makes sure [tbcj] has its four related columns. It returns the
        /// int given by ExecuteSqlTran for the whole list.
        /// </summary>
        public int Add()
        {
            List<string> list = new List<string>();
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into [Tbkm](");
            builder.Append("年级,科目,类别,满分,顺序,计入系数");
            builder.Append(")");
            builder.Append(" values (");
            // SqlText doubles single quotes, so O'Neil becomes 'O''Neil'. A null value becomes '',
            // because concatenating null adds nothing.
            builder.Append("'" + SqlText(this.年级) + "',");
            builder.Append("'" + SqlText(this.科目) + "',");
            builder.Append("'" + SqlText(this.类别) + "',");
            // SqlValue writes null unquoted as SQL NULL, and 100 as 100.
            builder.Append(SqlValue(this.满分) + ",");
            builder.Append(SqlValue(this.顺序) + ",");
            // 公式 is not part of this insert, so a new row starts with the column's default and the
            // formula is written later by Update or updatezfgs.
            builder.Append(SqlValue(this.计入系数));
            builder.Append(")");
            builder.Append(";select @@IDENTITY");
            list.Add(builder.ToString());
            string strSql = "";
            // ColumnExists is checked before the transaction runs, so each column is added at most
            // once per call. The check uses the raw 科目, while the DDL uses the SqlName-escaped
            // name.
            Tbcjglzd zd = new Tbcjglzd();
            if (!zd.ColumnExists(this.科目))
            {
                // The subject name becomes a bracketed identifier. SqlName doubles ], so a]b
                // becomes [a]]b].
                strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "] decimal(18,1) null";
                list.Add(strSql);
            }
            if (!zd.ColumnExists(this.科目 + "班名"))
            {
                strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "班名] int null";
                list.Add(strSql);
            }
            if (!zd.ColumnExists(this.科目 + "校名"))
            {
                strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "校名] int null";
                list.Add(strSql);
            }
            if (!zd.ColumnExists(this.科目 + "等级"))
            {
                strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "等级] varchar(50) null";
                list.Add(strSql);
            }
            // The insert and any ALTER TABLE statements go to ExecuteSqlTran together as one list.
            return DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// Inserts only 年级, 科目 and 满分, and does not add any [tbcj] columns. The identity from
        /// GetSingle is discarded.
        /// </summary>
        public void addljkm()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into [Tbkm](");
            builder.Append("年级,科目,满分");
            builder.Append(")");
            builder.Append(" values (");
            builder.Append("'" + SqlText(this.年级) + "',");
            builder.Append("'" + SqlText(this.科目) + "',");
            builder.Append(SqlValue(this.满分));
            builder.Append(")");
            builder.Append(";select @@IDENTITY");
            DbHelperSQL.GetSingle(builder.ToString());
        }

        /// <summary>
        /// Removes one Tbkm row by id; the subject's [tbcj] columns are left in place.
        /// </summary>
        public void Delete(int id)
        {
            string strSql = "";
            strSql = "delete from tbkm where id=" + id.ToString();
            DbHelperSQL.ExecuteSql(strSql);
        }

        /// <summary>
        /// Deletes the subject only within this.年级. If 年级 is null, the filter becomes 年级='' and
        /// matches only rows with an empty 年级.
        /// </summary>
        public void Delete(string km)
        {
            string strSql = "";
            strSql = "delete from tbkm where 科目='" + SqlText(km) + "' and 年级='" + SqlText(this.年级) + "'";
            DbHelperSQL.ExecuteSql(strSql);
        }

        /// <summary>
        /// Removes every subject row whose 年级 equals lj; [tbcj] is not changed.
        /// </summary>
        public void deleteljkm(string lj)
        {
            string strSql = "delete from tbkm where 年级='" + SqlText(lj) + "'";
            DbHelperSQL.ExecuteSql(strSql);
        }

        public bool Exists(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) from Tbkm where id=" + id.ToString());
            return DbHelperSQL.Exists(builder.ToString());
        }

        /// <summary>
        /// Returns only the 科目 column of the matching rows, sorted by 顺序. The same rules for
        /// strWhere apply as in GetList.
        /// </summary>
        public DataSet GetAllkm(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  科目 ");
            builder.Append(" FROM Tbkm ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// Lists each distinct subject name once, because the rows are grouped on 科目.
        /// </summary>
        public DataSet Getkm()
        {
            string strSql = "select 科目 from tbkm group by 科目";
            return DbHelperSQL.Query(strSql);
        }

        /// <summary>
        /// Suggests the next 顺序: when the largest is 7 the result is "8". An empty table gives "",
        /// because max returns NULL and DBNull becomes "".
        /// </summary>
        public string Getmaxsx()
        {
            string strSql = "select max(顺序)+1 from tbkm";
            return DbHelperSQL.Query(strSql).Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Does the same work as the id constructor on an existing instance, but parses 计入系数 with
        /// double.Parse. When no row matches, the old values stay.
        /// </summary>
        public void GetModel(int id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select  top 1  ");
            builder.Append(" id,科目,满分,类别,公式,顺序,年级,计入系数 ");
            builder.Append(" from Tbkm ");
            builder.Append(" where id=" + id.ToString() + " ");
            DataSet set = DbHelperSQL.Query(builder.ToString());
            if (set.Tables[0].Rows.Count > 0)
            {
                if (set.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    this.id = int.Parse(set.Tables[0].Rows[0]["id"].ToString());
                }
                this.科目 = set.Tables[0].Rows[0]["科目"].ToString();
                if (set.Tables[0].Rows[0]["满分"].ToString() != "")
                {
                    this.满分 = new int?(int.Parse(set.Tables[0].Rows[0]["满分"].ToString()));
                }
                if (set.Tables[0].Rows[0]["计入系数"].ToString() != "")
                {
                    this.计入系数 = new double?(double.Parse(set.Tables[0].Rows[0]["计入系数"].ToString()));
                }
                this.类别 = set.Tables[0].Rows[0]["类别"].ToString();
                this.公式 = set.Tables[0].Rows[0]["公式"].ToString();
                this.年级 = set.Tables[0].Rows[0]["年级"].ToString();
                if (set.Tables[0].Rows[0]["顺序"].ToString() != "")
                {
                    this.顺序 = new int?(int.Parse(set.Tables[0].Rows[0]["顺序"].ToString()));
                }
            }
        }

        /// <summary>
        /// strWhere is appended as raw SQL after "where"; it must not be null, and an all-blank
        /// string means no filter.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select id,年级,科目,计入系数,满分,公式,顺序 ");
            builder.Append(" FROM Tbkm ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(builder.ToString());
        }

        /// <summary>
        /// zd is inserted as the column list; "" selects every column with *. zd must not be null,
        /// because comparing null to "" is false and the query would then have no column list.
        /// </summary>
        public DataSet GetList(string strWhere, string zd)
        {
            StringBuilder builder = new StringBuilder();
            if (zd == "")
            {
                zd = "*";
            }
            builder.Append("select  " + zd);
            builder.Append(" FROM Tbkm ");
            if (strWhere.Trim() != "")
            {
                builder.Append(" where " + strWhere);
            }
            builder.Append(" order by 顺序 asc");
            return DbHelperSQL.Query(builder.ToString());
        }

        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public string 科目
        {
            get
            {
                return this._科目;
            }
            set
            {
                this._科目 = value;
            }
        }

        public int? 满分
        {
            get
            {
                return this._满分;
            }
            set
            {
                this._满分 = value;
            }
        }

        public double? 计入系数
        {
            get
            {
                return this._计入系数;
            }
            set
            {
                this._计入系数 = value;
            }
        }

        public string 类别
        {
            get
            {
                return this._类别;
            }
            set
            {
                this._类别 = value;
            }
        }

        public string 年级
        {
            get
            {
                return this._年级;
            }
            set
            {
                this._年级 = value;
            }
        }

        public string 公式
        {
            get
            {
                return this._公式;
            }
            set
            {
                this._公式 = value;
            }
        }

        public int? 顺序
        {
            get
            {
                return this._顺序;
            }
            set
            {
                this._顺序 = value;
            }
        }

        /// <summary>
        /// km is the subject name before the edit. All Tbkm columns are rewritten for this.id, and
        /// the [tbcj] columns follow the name change.
        /// </summary>
        public int Update(string km)
        {
            List<string> list = new List<string>();
            StringBuilder builder = new StringBuilder();
            builder.Append("update Tbkm set ");
            builder.Append("年级='" + SqlText(this.年级) + "',");
            builder.Append("科目='" + SqlText(this.科目) + "',");
            builder.Append("类别='" + SqlText(this.类别) + "',");
            builder.Append("满分=" + SqlValue(this.满分) + ",");
            builder.Append("公式='" + SqlText(this.公式) + "',");
            builder.Append("顺序=" + SqlValue(this.顺序) + " ,");
            builder.Append("计入系数=" + SqlValue(this.计入系数) + " ");
            builder.Append(" where id=" + this.id + " ");
            list.Add(builder.ToString());
            string strSql = "";
            // When the name changed from A to B, the four [tbcj] columns are renamed: A to B, A班名
            // to B班名, A校名 to B校名 and A等级 to B等级. These statements are sent in the same
            // ExecuteSqlTran list as the update.
            if (km != this.科目)
            {
                // sp_rename takes the old name as 'table.column' in a string literal, so SqlText
                // is used here instead of SqlName.
                strSql = "sp_rename 'tbcj." + SqlText(km) + "', '" + SqlText(this.科目) + "', 'COLUMN'";
                list.Add(strSql);
                strSql = "sp_rename 'tbcj." + SqlText(km) + "班名', '" + SqlText(this.科目) + "班名', 'COLUMN'";
                list.Add(strSql);
                strSql = "sp_rename 'tbcj." + SqlText(km) + "校名', '" + SqlText(this.科目) + "校名', 'COLUMN'";
                list.Add(strSql);
                strSql = "sp_rename 'tbcj." + SqlText(km) + "等级', '" + SqlText(this.科目) + "等级', 'COLUMN'";
                list.Add(strSql);
            }
            else
            {
                // When the name is unchanged, only the missing [tbcj] columns are added, as in
                // Add.
                Tbcjglzd zd = new Tbcjglzd();
                if (!zd.ColumnExists(this.科目))
                {
                    strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "] decimal(18,1) null";
                    list.Add(strSql);
                }
                if (!zd.ColumnExists(this.科目 + "班名"))
                {
                    strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "班名] int null";
                    list.Add(strSql);
                }
                if (!zd.ColumnExists(this.科目 + "校名"))
                {
                    strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "校名] int null";
                    list.Add(strSql);
                }
                if (!zd.ColumnExists(this.科目 + "等级"))
                {
                    strSql = "alter table [tbcj] add [" + SqlName(this.科目) + "等级] varchar(50) null";
                    list.Add(strSql);
                }
            }
            // The update and the column statements go to ExecuteSqlTran together as one list.
            return DbHelperSQL.ExecuteSqlTran(list);
        }

        /// <summary>
        /// Writes only 顺序 for this.id; a null 顺序 is written as NULL.
        /// </summary>
        public void updatexh()
        {
            string strSql = "";
            strSql = "update tbkm set 顺序=" + SqlValue(this.顺序) + " where id=" + this.id;
            DbHelperSQL.ExecuteSql(strSql);
        }

        /// <summary>
        /// Replaces only 公式 for this.id. It returns true when a row was changed, and false when no
        /// row has that id.
        /// </summary>
        public bool updatezfgs(string gs)
        {
            string strSql = "update tbkm set 公式='" + SqlText(gs) + "' where id=" + this.id.ToString();
            int num = DbHelperSQL.ExecuteSql(strSql);
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the column named zd to the raw SQL value z, or to NULL when z is "". Text values
        /// must come with their own quotes; for example, zd 满分 and z 150 give "update tbkm set
        /// 满分=150 where id=…".
        /// </summary>
        public bool UpdateKm(string zd, string z)
        {
            string strSql = "update tbkm set ";
            if (z == "")
            {
                strSql = strSql + " " + zd + "=null where id=" + this.id.ToString();
            }
            else
            {
                strSql = strSql + " " + zd + "=" + z + " where id=" + this.id.ToString();
            }
            int num = DbHelperSQL.ExecuteSql(strSql.ToString());
            if (num > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Escapes a value that sits inside single quotes by doubling each single quote. null stays
        /// null, and concatenation then turns it into ''.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a value into unquoted SQL: null gives the keyword null, and any other value gives
        /// its ToString, such as 100 or 0.5.
        /// </summary>
        private static string SqlValue(object value)
        {
            if (value == null)
            {
                return "null";
            }
            return value.ToString();
        }

        /// <summary>
        /// Escapes a name that sits inside square brackets by doubling each ]; null stays null.
        /// </summary>
        private static string SqlName(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("]", "]]");
        }
    }
}
