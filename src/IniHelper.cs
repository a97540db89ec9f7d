using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Avatar
{
    /// <summary>
    /// 读写程序目录下的 ini 设置文件（[节] 键=值，UTF-8），不依赖 Windows 的 profile API
    /// </summary>
    public static class IniHelper
    {
        public static string GetString(string section, string key, string defValue, string iniFile = null)
        {
            string file = iniFile ?? AHelper.INI_FILE;
            if (!File.Exists(file)) return defValue;
            string curr = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    curr = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(curr, section, StringComparison.OrdinalIgnoreCase) && line.IndexOf('=') > 0
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return defValue;
        }

        public static void WriteString(string section, string key, string value)
        {
            string file = AHelper.INI_FILE;
            var lines = new List<string>(File.Exists(file) ? File.ReadAllLines(file, Encoding.UTF8) : new string[0]);
            string curr = null;
            int sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    curr = line.Substring(1, line.Length - 2).Trim();
                    if (string.Equals(curr, section, StringComparison.OrdinalIgnoreCase)) sectionEnd = i + 1;
                }
                else if (string.Equals(curr, section, StringComparison.OrdinalIgnoreCase))
                {
                    if (line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(file, lines, Encoding.UTF8);
                        return;
                    }
                    if (line.Length > 0) sectionEnd = i + 1;
                }
            }
            if (sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, key + "=" + value);
            File.WriteAllLines(file, lines, Encoding.UTF8);
        }

        public static int GetInt(string section, string key, int defValue, string iniFile = null)
        {
            int value;
            return int.TryParse(GetString(section, key, "", iniFile), out value) ? value : defValue;
        }

        public static void WriteInt(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }

        public static bool GetBoolean(string section, string key, bool defValue)
        {
            bool value;
            return bool.TryParse(GetString(section, key, ""), out value) ? value : defValue;
        }

        public static void WriteBoolean(string section, string key, bool value)
        {
            WriteString(section, key, value.ToString());
        }
    }
}
