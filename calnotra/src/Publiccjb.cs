/*
 * Holds static string fields that any code in the program can read and overwrite, so a value set
 * in one place stays visible everywhere until replaced.
 */
namespace calnotra
{
    public class Publiccjb
    {
        /// <summary>
        /// Every field starts as an empty string, not null.
        /// </summary>
        public static string id = "";        //表ID
        public static string 父id = "";
        public static string 成绩表名 = "";
        public static string 考试名称 = "";
        public static string 科目 = "";
        public static  string 届别="";
        public static string jbid = "";
        public static string 年级 = "";
        public static string 学期 = "";
        public static string 参考班级="";

        /// <summary>
        /// Nothing here limits what these status strings may hold.
        /// </summary>
        public static string 增加 = "";        //状态
        public static string 修改 = "";        //状态
        public static string 删除 = "";        //状态
        public static string 显示 = "";        //状态

        /// <summary>
        /// Times are kept as plain strings, with no parsing or format check.
        /// </summary>
        public static string 时间 = "";        //当前时间
        public static string 操作人 = "";        //操作人
        public static string 计算机 = "";        //计算机
        public static string 开始时间 = "";        //开始时间
        public static string 结束时间 = "";        //结束时间
    }
}
