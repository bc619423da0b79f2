/*
 * Thin wrappers around the Ini class for config.txt in the program's base directory: one checks
 * that the file exists, one reads a value and one writes a value. Each call builds a new Ini
 * object for that path, and reading or writing happens only when the file is already present.
 */
using System;
using iniclass;

namespace calnotra
{
    class ConfigINI  //ini配置文件读写
    {
        /// <summary>
        /// 检测配置文件是否存在
        /// </summary>
        public static Boolean ExistINIFile()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.txt";
            Ini ini = new Ini(path);
            return ini.ExistINIFile();


        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        public static string ReadINIFile(string KeyName, string KeyValue)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.txt";
            Ini ini = new Ini(path);
            // A missing file returns "", and so does a missing key through the ReadIni default.
            // KeyName is passed in the position getconfig uses for the section name, and KeyValue
            // in the key position.
            if (ini.ExistINIFile() == true)
            {

                return ini.ReadIni(KeyName, KeyValue, "");
            }
            else
            {
                return "";
            }


        }
        /// <summary>
        /// 写配置文件
        /// </summary>
        public static Boolean WriteINIFile(string Section, string KeyName, string KeyValue)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.txt";
            Ini ini = new Ini(path);
            // The file is never created here; when it is missing, false is returned and nothing is
            // written.
            if (ini.ExistINIFile() == true)
            {
                ini.WriteIni(Section, KeyName, KeyValue);
                return true;
            }
            else
            {
                return false;
            }


        }
    }
}
