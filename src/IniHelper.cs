/*
 * Reads and rewrites a UTF-8 ini file line by line, without any Windows API. GetSection scans the
 * whole file on each call and collects one section's key=value pairs; the typed getters parse from
 * it and return the default when a key is missing or won't parse. All writers funnel into
 * WriteStrings, which reads the file, edits or inserts lines in memory and writes the whole file
 * back. Readers may name another file, but writers always use AHelper.INI_FILE.
 */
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
            string value;
            return GetSection(section, iniFile).TryGetValue(key, out value) ? value : defValue;
        }

        /// <summary>
        /// 一节中的全部键值，键不分大小写，同一键出现多次时取第一个
        /// </summary>
        public static Dictionary<string, string> GetSection(string section, string iniFile = null)
        {
            string file = iniFile ?? AHelper.INI_FILE;
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // A missing file is not an error; every key then falls back to its default.
            if (!File.Exists(file)) return values;
            string curr = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Header names are trimmed and compared without case, and lines before the first
                // header belong to no section. A line counts as a pair only if '=' is not its
                // first character. The key is the text before the first '=', so "a=b=c" gives the
                // value "b=c".
                if (line.StartsWith("[") && line.EndsWith("]"))
                    curr = line.Substring(1, line.Length - 2).Trim();
                else if (string.Equals(curr, section, StringComparison.OrdinalIgnoreCase) && line.IndexOf('=') > 0
                    && !values.ContainsKey(line.Substring(0, line.IndexOf('=')).Trim()))
                    values[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return values;
        }

        public static void WriteString(string section, string key, string value)
        {
            WriteStrings(section, new Dictionary<string, string> { { key, value } });
        }

        /// <summary>
        /// 一次写入一节中的多个键值：已有的键改值，没有的加在该节末尾
        /// </summary>
        public static void WriteStrings(string section, Dictionary<string, string> values)
        {
            // A case-insensitive copy, so matching existing keys ignores case. Keys are removed as
            // they are written, leaving only those that must be inserted.
            var todo = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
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
                    string key = line.IndexOf('=') > 0 ? line.Substring(0, line.IndexOf('=')).Trim() : null;
                    if (key != null && todo.ContainsKey(key))
                    {
                        lines[i] = key + "=" + todo[key];
                        todo.Remove(key);
                    }
                    // sectionEnd follows the last non-blank line of the section, so new keys land
                    // right after its content and before any blank separator. Example: with
                    // [Main], A=1, a blank line and [Other], writing B=2 puts it between A=1 and
                    // the blank line.
                    if (line.Length > 0) sectionEnd = i + 1;
                }
            }
            // If the section is missing, its header is appended at the end of the file and the new
            // keys follow it.
            if (todo.Count > 0 && sectionEnd < 0)
            {
                lines.Add("[" + section + "]");
                sectionEnd = lines.Count;
            }
            foreach (var pair in todo) lines.Insert(sectionEnd++, pair.Key + "=" + pair.Value);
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
            // bool.TryParse ignores case, so the "True"/"False" that WriteBoolean writes reads
            // back correctly.
            return bool.TryParse(GetString(section, key, ""), out value) ? value : defValue;
        }

        public static void WriteBoolean(string section, string key, bool value)
        {
            WriteString(section, key, value.ToString());
        }
    }
}
