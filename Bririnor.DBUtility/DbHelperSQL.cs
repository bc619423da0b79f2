/*
 * Runs SQL Server statements, each call opening a new connection from connectionString. Single
 * statements go through Run, which attaches parameters, sends null input values as DBNull and
 * clears the parameters afterwards. Multi-statement work goes through InTransaction, which commits
 * on success and rolls back and rethrows on any exception. The scalar, query, existence, per-row
 * update and table insert helpers build on these two.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Bririnor.DBUtility
{
    /// <summary>
    /// SQL Server 数据访问类
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// Read once when the class is first used; every later call connects with this string.
        /// </summary>
        public static string connectionString = PubConstant.GetConnectionString();

        #region 公用方法
        public static int GetMaxID(string FieldName, string TableName)
        {
            // On an empty table max(...)+1 is NULL, which GetSingle maps to null, so the result is
            // 1. If the highest value is 41, the result is 42.
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            return obj == null ? 1 : int.Parse(obj.ToString());
        }

        public static bool Exists(string strSql)
        {
            return Exists(strSql, new SqlParameter[0]);
        }

        public static bool Exists(string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            // The scalar is read as a number, so the query must return one, such as a count. A
            // count of 0 or no row gives false.
            return obj != null && Convert.ToInt64(obj) != 0;
        }

        public static bool TabExists(string TableName)
        {
            // Matches on name only, so a table of that name in any schema counts.
            return Exists("select count(1) from INFORMATION_SCHEMA.TABLES where TABLE_NAME=@t",
                new SqlParameter("@t", SqlDbType.VarChar, 128) { Value = TableName });
        }

        public static bool ColumnExists(string tableName, string columnName)
        {
            return Exists("select count(1) from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME=@t and COLUMN_NAME=@c",
                new SqlParameter("@t", SqlDbType.VarChar, 128) { Value = tableName },
                new SqlParameter("@c", SqlDbType.VarChar, 128) { Value = columnName });
        }
        #endregion

        #region 执行SQL语句
        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, new SqlParameter[0]);
        }

        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            return Run(SQLString, cmdParms, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句，出错时回滚，返回影响行数之和
        /// </summary>
        public static int ExecuteSqlTran(List<string> SQLStringList)
        {
            return InTransaction((conn, tx) =>
            {
                int count = 0;
                // All statements share one connection and transaction. The first failing statement
                // ends the loop, and InTransaction rolls back everything done so far.
                foreach (string strsql in SQLStringList)
                {
                    using (SqlCommand cmd = new SqlCommand(strsql, conn, tx))
                    {
                        count += cmd.ExecuteNonQuery();
                    }
                }
                return count;
            });
        }

        /// <summary>
        /// 在一个连接的事务中执行 work，出错时回滚并抛出
        /// </summary>
        private static int InTransaction(Func<SqlConnection, SqlTransaction, int> work)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction tx = conn.BeginTransaction())
                {
                    try
                    {
                        int count = work(conn, tx);
                        // An exception inside work skips Commit, is rolled back, and reaches the
                        // caller unchanged.
                        tx.Commit();
                        return count;
                    }
                    catch
                    {
                        tx.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// 向数据库里插入图像格式的字段，图像参数名为 @fs
        /// </summary>
        public static int ExecuteSqlInsertImg(string strSQL, byte[] fs)
        {
            SqlParameter p = new SqlParameter("@fs", SqlDbType.Image);
            // A null array is stored as NULL, and strSQL must refer to the image as @fs.
            p.Value = (object)fs ?? DBNull.Value;
            return ExecuteSql(strSQL, p);
        }

        public static object GetSingle(string SQLString)
        {
            return GetSingle(SQLString, new SqlParameter[0]);
        }

        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            object obj = Run(SQLString, cmdParms, cmd => cmd.ExecuteScalar());
            // A missing row and a NULL value both come back as null, so callers only need to test
            // for null.
            return (obj == null || obj == DBNull.Value) ? null : obj;
        }

        public static DataSet Query(string SQLString)
        {
            return Query(SQLString, new SqlParameter[0]);
        }

        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            return Run(SQLString, cmdParms, cmd =>
            {
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // The result table is named ds, and callers read it as Tables[0].
                    da.Fill(ds, "ds");
                    return ds;
                }
            });
        }

        /// <summary>
        /// 在新连接上执行一条带参数的语句；执行后放开参数，调用者可把同一参数用于下一条语句
        /// </summary>
        private static T Run<T>(string cmdText, SqlParameter[] cmdParms, Func<SqlCommand, T> execute)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(cmdText, conn))
            {
                conn.Open();
                if (cmdParms != null)
                {
                    foreach (SqlParameter parameter in cmdParms)
                    {
                        // Input and InputOutput parameters with a null Value are sent as DBNull,
                        // because SqlClient treats a null Value as not supplied.
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                            (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }
                        cmd.Parameters.Add(parameter);
                    }
                }
                try
                {
                    return execute(cmd);
                }
                finally
                {
                    // The finally block detaches the parameters even when execution fails, so the
                    // same objects can be added to a later command, as ParameterTable.Updatecs
                    // does.
                    cmd.Parameters.Clear();
                }
            }
        }
        #endregion

        #region 按 id 逐行更新成绩表
        /// <summary>
        /// 把 dt 中每一行的 column 列写回 table 中 id 相同的行；值为 null 时写入 NULL
        /// </summary>
        private static int UpdateById(DataTable dt, string table, params string[] columns)
        {
            // Builds one statement for every row. For the column 总分 on tbcj it is update [tbcj]
            // set [总分]=@v0 where id=@id, with any ] in a name doubled.
            List<string> sets = new List<string>();
            for (int i = 0; i < columns.Length; i++)
                sets.Add("[" + columns[i].Replace("]", "]]") + "]=@v" + i);
            string sql = "update [" + table.Replace("]", "]]") + "] set " + string.Join(",", sets.ToArray()) + " where id=@id";
            return InTransaction((conn, tx) =>
            {
                int count = 0;
                foreach (DataRow row in dt.Rows)
                {
                    using (SqlCommand cmd = new SqlCommand(sql, conn, tx))
                    {
                        for (int i = 0; i < columns.Length; i++)
                        {
                            object v = row[columns[i]];
                            // Each value is sent as VarChar up to 200 characters, and SQL Server
                            // converts it to the column type. Null, DBNull and empty strings
                            // become NULL.
                            cmd.Parameters.Add(new SqlParameter("@v" + i, SqlDbType.VarChar, 200) { Value = (v == null || v == DBNull.Value || v.ToString() == "") ? (object)DBNull.Value : v.ToString() });
                        }
                        // Every row needs an id column convertible to int. A row whose id matches
                        // nothing adds 0 to the count.
                        cmd.Parameters.Add(new SqlParameter("@id", SqlDbType.Int) { Value = Convert.ToInt32(row["id"]) });
                        count += cmd.ExecuteNonQuery();
                    }
                }
                return count;
            });
        }

        /// <summary>更新总分</summary>
        public static int UpdateZf(DataTable dt, string table)
        {
            return UpdateById(dt, table, "总分");
        }

        /// <summary>更新排名，pmzd 为名次字段</summary>
        public static int Updatepm(DataTable dt, string table, string pmzd)
        {
            return UpdateById(dt, table, pmzd);
        }

        /// <summary>更新及格科数</summary>
        public static int Updatejgks(DataTable dt, string table)
        {
            return UpdateById(dt, table, "及格科数");
        }

        /// <summary>更新得分率</summary>
        public static int Updatedfl(DataTable dt, string table)
        {
            return UpdateById(dt, table, "得分率");
        }

        /// <summary>更新成绩表的等级统计</summary>
        public static int Updatedjtj(DataTable dt)
        {
            // Always targets tbcj, unlike the wrappers above, which take a table name.
            return UpdateById(dt, "tbcj", "等级统计");
        }

        /// <summary>更新考场、考场名称、座号、考号，失败返回 -1</summary>
        public static int Updatekc(DataTable dt)
        {
            try
            {
                // Only SqlException becomes -1, after the rollback. Other exceptions, such as a
                // column missing from dt, still propagate.
                return UpdateById(dt, "tbcj", "考场", "考场名称", "座号", "考号");
            }
            catch (SqlException)
            {
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// 把 dt 的行插入 TableName，列按名称对应，在一个事务中完成
        /// </summary>
        public static bool SqlBulkCopyDt(string TableName, DataTable dt)
        {
            List<string> cols = new List<string>();
            List<string> pars = new List<string>();
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Columns are matched by dt's column names, so each name must exist in TableName;
                // column order does not matter.
                cols.Add("[" + dt.Columns[i].ColumnName.Replace("]", "]]") + "]");
                pars.Add("@p" + i);
            }
            string sql = "insert into [" + TableName.Replace("]", "]]") + "](" + string.Join(",", cols.ToArray()) + ") values(" + string.Join(",", pars.ToArray()) + ")";
            try
            {
                InTransaction((conn, tx) =>
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        using (SqlCommand cmd = new SqlCommand(sql, conn, tx))
                        {
                            for (int i = 0; i < dt.Columns.Count; i++)
                                cmd.Parameters.AddWithValue("@p" + i, row[i] ?? DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    return dt.Rows.Count;
                });
                // true means every row was inserted. A SqlException rolls back all rows and gives
                // false, while other exception types still propagate.
                return true;
            }
            catch (SqlException)
            {
                return false;
            }
        }
    }
}
