/*
 * Reads and writes key=value pairs in an INI-style text file using plain line parsing, with the
 * file read and written as UTF-8. Section and key names compare case-insensitively after trimming.
 * Every call re-reads the whole file, and WriteIni rewrites it in full.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace iniclass
{
    /// <summary>
    /// INI 文件读写(托管实现，Mono 下没有 kernel32 的 GetPrivateProfileString/WritePrivateProfileString)
    /// </summary>
    public class Ini
    {
        private string path;

        public Ini(string INIPath)
        {
            path = INIPath;
        }

        public bool ExistINIFile()
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 读取 [Section] 下 Key 的值，没有时返回 NoText
        /// </summary>
        public string ReadIni(string Section, string Key, string NoText)
        {
            if (!File.Exists(path))
                return NoText;
            string section = "";
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Lines before the first header belong to section "". The first matching key wins.
                // A line whose = is at position 0 never matches, because IndexOf must be above 0.
                // For example, " Port = 80 " under [Net] yields 80.
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase) && line.IndexOf('=') > 0
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return NoText;
        }

        /// <summary>
        /// 写入 [Section] 下 Key 的值，没有该节或键时添加
        /// </summary>
        public void WriteIni(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
            string section = "";
            // end is the insertion point. It starts just after the matching header and moves past
            // each non-empty line in that section, so a new key lands before the section's
            // trailing blank lines.
            int end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase))
                        end = i + 1;
                }
                else if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase))
                {
                    if (line.Length > 0)
                        end = i + 1;
                    if (line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The replaced line loses its original spacing and key casing; it becomes
                        // Key=Value exactly as passed.
                        lines[i] = Key + "=" + Value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
                        return;
                    }
                }
            }
            // If no matching header was found, the section is appended at the end of the file and
            // the key goes right after it.
            if (end < 0)
            {
                lines.Add("[" + Section + "]");
                end = lines.Count;
            }
            lines.Insert(end, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }
    }

    /// <summary>
    /// 加密类，CommonUtil.getconfig 只创建它，不调用任何成员
    /// </summary>
    public class jiami
    {
    }
}
