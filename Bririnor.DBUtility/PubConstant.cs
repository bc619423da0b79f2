using System.Configuration;

namespace Bririnor.DBUtility
{
    public class PubConstant
    {
        /// <summary>
        /// 数据库连接字符串，取自程序配置文件 appSettings 的 ConnectionString
        /// </summary>
        public static string GetConnectionString()
        {
            // A missing key yields null, and every connection built from it then fails when
            // opened.
            return ConfigurationManager.AppSettings["ConnectionString"];
        }
    }
}
