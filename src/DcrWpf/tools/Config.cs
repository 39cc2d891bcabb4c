/*
 * Keeps settings as key=value lines in DcrWpf.config beside the program. Every getItem and
 * SetConfigValue call reads the whole file again, with no cache, and SetConfigValue rewrites the
 * file completely.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DcrWpf.tools
{
    /// <summary>
    /// 程序设置 (currentLang, comm, storagepath ...), 以 key=value 行保存在程序旁的 DcrWpf.config 中
    /// </summary>
    public class Config
    {
        public static string FilePath = Path.Combine(AppContext.BaseDirectory, "DcrWpf.config");

        private static Dictionary<string, string> read()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int i = line.IndexOf('=');
                    // Requiring i > 0 skips lines with no '=' and lines that start with '='; the
                    // value keeps everything after the first '=', so "a=b=c" gives key "a" and
                    // value "b=c".
                    if (i > 0)
                    {
                        // A later line with the same key overwrites an earlier one.
                        items[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// 读取设置; 没有该设置时返回 ""
        /// </summary>
        public static string getItem(string key)
        {
            string value;
            return read().TryGetValue(key, out value) ? value : "";
        }

        public static void SetConfigValue(string key, string value)
        {
            Dictionary<string, string> items = read();
            // A null value is stored as "", so the line written is "key=".
            items[key] = value ?? "";
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> item in items)
            {
                lines.Add(item.Key + "=" + item.Value);
            }
            // Lines that read() skipped are not written back and are lost from the file.
            File.WriteAllLines(FilePath, lines);
        }
    }
}
