/*
 * Holds the program's shared settings as static fields in small holder classes and starts the
 * WinForms application. Main turns on visual styles, fills PublicValue from the "软件信息" section of
 * the INI file through readini, then shows MainForm. Every field is static, so any form can read
 * or change it, and a value written in one place is seen everywhere. The message loop is started
 * without a main form, so closing MainForm does not end it by itself; it runs until
 * Application.Exit or ExitThread is called.
 */
using System;
using System.Windows.Forms;
namespace calnotra
{
    public class softexit
    {
        /// <summary>
        /// Shared flag that starts as false.
        /// </summary>
        public static bool exit = false;
    }

    public class SchoolInfo    //客户中文名称
    {
        public static string SchoolName ="示例学校";
    }

    public class PublicUser
    {
        /// <summary>
        /// The strings here start as null and the ints as 0 until something assigns them.
        /// </summary>
        public static string Username;
        public static string Userlb;
        public static string Password;

        public static int UserID;
        public static string Userzd;
        public static string UserGroup;
        public static int usescdl = 0;		//试用版数据量
    }
    public class sqldatabase
    {
        public static string defaultsql = "";	//默认数据库
    }
   
    public class PublicSy   //试用版本是否开启判断
    {
        //试用版接口
        public static string websy = "http://203.0.113.10:878/index.aspx";

        public static bool IsTrial = true;	//true 时为 试用版
        public static bool CustomReportEnabled = true;   //自定义
        public static bool DataSyncEnabled = false;
        public static bool PrimarySchoolEnabled = false;
        public static string msg = "试用版本：不能删除数据！";
        public static string TrialNoticeMessage= "试用版所连接为远程服务器。本版本仅提供功能演示，如果需要无限制功能正常使用，请通过QQ联系索取2个月正式版。";
    }
    /// <summary>
    /// 获取软件公司信息值
    /// </summary>
    public class PublicValue
    {

        public static string Department1;
        public static string Department2;
        public static string Department3;


        public static string softname = "";	//软件名称
        public static string CopyrightInfo;	//版权信息
        public static string CompanyName;	//公司名称
        public static string Address;	//地址
        public static string PostCode;	//邮编

        public static string VersionNumber;	//版本号

        public static string Website;	//网站地址
        public static string ContactPerson;	//联系人
        public static string SalesHotline, SalesEmail, SalesQq, AfterSalesPhone, shyx, AfterSalesQq, CheckUpdate;	//销售热线 销售邮箱 销售QQ 售后电话 售后邮箱 售后QQ 检查更新
    }
    public class PublicXg
    {
        public static bool IsEditing = false;	//修改
        public static string name = "";	//姓名
        public static int TargetId = 0;	//ID
    }
    public class PublicBdlx
    {
        /// <summary>
        /// Each value is one comma-separated string of change-type names, not an array.
        /// </summary>
        public static string EntryChangeTypes = "转入,复学,恢复入学资格,出国复学";
        public static string ExitChangeTypes = "转出,休学,出国,校内死亡,开除,退学,死亡,失踪,其他离校";
    }
    public class GradeTableSettings
    {
        /// <summary>
        /// Every field starts as an empty string rather than null, so readers can compare with ""
        /// without a null check.
        /// </summary>
        public static string id = "";
        public static string 父id = "";
        public static string 成绩表名 = "";
        public static string 考试名称 = "";
        public static string 科目 = "";
        public static string 届别 = "";
        public static string jbid = "";
        public static string 年级 = "";
        public static string 学期 = "";
        public static string 参考班级 = "";

        public static string 增加 = "";
        public static string 修改 = "";
        public static string 删除 = "";
        public static string 显示 = "";
        public static string 时间 = "";
        public static string 操作人 = "";
        public static string 计算机 = "";
        public static string 开始时间 = "";
        public static string 结束时间 = "";
    }

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any form is created; SetCompatibleTextRenderingDefault
            // throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs before MainForm is built so the PublicValue fields are already set when the
            // form reads them.
            readini();
            MainForm dl = new MainForm();
            dl.Show();
            // Running with no form argument keeps the loop alive after MainForm closes, until
            // Application.Exit or ExitThread.
            Application.Run();
        }

        /// <summary>
        /// Reads each key from the "软件信息" section into PublicValue. Address, PostCode,
        /// AfterSalesPhone, shyx and Department1-3 are not read here and stay null.
        /// </summary>
        private static void readini()
        {
            //读取软件公司信息
            PublicValue.softname = ConfigINI.ReadINIFile("软件信息", "软件名称");	//读取软件名称

            PublicValue.VersionNumber = ConfigINI.ReadINIFile("软件信息", "版本号");	//读取版本号
            PublicValue.CompanyName = ConfigINI.ReadINIFile("软件信息", "公司");	//读取公司

            PublicValue.CopyrightInfo = ConfigINI.ReadINIFile("软件信息", "版权信息");	//读取版权信息

            PublicValue.ContactPerson = ConfigINI.ReadINIFile("软件信息", "联系人");	//读取联系人

            PublicValue.SalesHotline = ConfigINI.ReadINIFile("软件信息", "销售热线");	//读取销售热线

            PublicValue.SalesQq = ConfigINI.ReadINIFile("软件信息", "销售QQ");	//读取销售QQ

            PublicValue.AfterSalesQq = ConfigINI.ReadINIFile("软件信息", "售后QQ");	//读取售后QQ

            PublicValue.SalesEmail = ConfigINI.ReadINIFile("软件信息", "销售邮箱");	//读取销售邮箱
            
            PublicValue.Website = ConfigINI.ReadINIFile("软件信息", "网站");	//读取网站

            PublicValue.CheckUpdate = ConfigINI.ReadINIFile("软件信息", "检查更新");	//读取检查更新
        }
    }
}
