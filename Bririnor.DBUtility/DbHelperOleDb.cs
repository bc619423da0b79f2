using System.Data;

namespace Bririnor.DBUtility
{
    /// <summary>
    /// 原为 OLE DB 访问类；Mono 下没有 OLE DB 提供程序，它访问的表(Tbcs、tbtjcslb 等)都在程序自己的数据库中，
    /// 所以经 DbHelperSQL 在同一数据库上执行
    /// </summary>
    public abstract class DbHelperOleDb
    {
        public static DataSet Query(string SQLString)
        {
            return DbHelperSQL.Query(SQLString);
        }

        public static object GetSingle(string SQLString)
        {
            return DbHelperSQL.GetSingle(SQLString);
        }

        public static int ExecuteSql(string SQLString)
        {
            return DbHelperSQL.ExecuteSql(SQLString);
        }
    }
}
