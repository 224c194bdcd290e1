/*
 * Reads and writes INI-style key=value files in managed code, appends timestamped lines to a log
 * file and pings hosts. Both profile functions load the whole file with readLines and locate the
 * section and key with find. The writer then rewrites every line, and nothing is cached, so each
 * call sees the file as it currently is on disk. Section and key names match case-insensitively
 * after trimming. The log goes under the shared startpath field, and appends from this process are
 * serialized by one lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;

namespace ini
{
    /// <summary>
    /// ini文件读写(托管实现, 与Win32 Get/WritePrivateProfileString同义), 日志, ping
    /// </summary>
    public static class INIIO
    {
        /// <summary>
        /// Folder that holds log.txt; while it is null, Path.Combine throws and saveLogInf quietly
        /// writes nothing.
        /// </summary>
        public static string startpath;
        private static readonly object logLock = new object();

        /// <summary>
        /// 查找节/键: 返回键所在行号(无则-1); end为该节最后一个非空行之后的位置(无此节则-1)
        /// </summary>
        private static int find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // A header switches inSection on or off; when a section name repeats, end moves to
                // the later copy, so new keys go there.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection) end = i + 1;
                }
                else if (inSection && line != "")
                {
                    // Any non-blank line in the section, comments included, pushes end past it.
                    // Example: [a], x=1, blank, [b] gives end 2, so a new key lands before the
                    // blank line.
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines that start with '=', so an empty key never matches.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
                }
            }
            return -1;
        }

        private static List<string> readLines(string filePath)
        {
            return new List<string>(File.Exists(filePath) ? File.ReadAllLines(filePath, Encoding.UTF8) : new string[0]);
        }

        /// <summary>
        /// 读取键值到retVal(覆盖原内容), 文件/节/键不存在时取def; 最多size-1个字符; 返回复制的字符数
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath)
        {
            string val = def ?? "";
            List<string> lines = readLines(filePath);
            int end, i = find(lines, section, key, out end);
            // The value is everything after the first '=', trimmed, so a=b=c yields b=c.
            if (i >= 0) val = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            // With size 1024 at most 1023 characters are kept; a size of 0 or less gives an empty
            // result.
            if (val.Length > size - 1) val = val.Substring(0, Math.Max(size - 1, 0));
            retVal.Clear().Append(val);
            return val.Length;
        }

        /// <summary>
        /// 写入键值, 按需新建文件/节/键, 其它行不变; 文件不能写时返回false
        /// </summary>
        public static bool WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            try
            {
                List<string> lines = readLines(filePath);
                int end, i = find(lines, section, key, out end);
                string line = key + "=" + val;
                if (i >= 0) lines[i] = line;
                else
                {
                    // For a missing section, the header is appended at the end of the file and the
                    // key goes right after it.
                    if (end < 0)
                    {
                        lines.Add("[" + section + "]");
                        end = lines.Count;
                    }
                    lines.Insert(end, line);
                }
                File.WriteAllLines(filePath, lines, new UTF8Encoding(false));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 日志: startpath下log.txt追加"时间 内容"; 出错忽略
        /// </summary>
        public static void saveLogInf(string text)
        {
            try
            {
                lock (logLock)
                    File.AppendAllText(Path.Combine(startpath, "log.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + "\r\n");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 测试与主机的连接
        /// </summary>
        public static bool ping(string ip)
        {
            if (string.IsNullOrEmpty(ip)) return false;//Mono把空地址当作本机
            try
            {
                // Waits up to 1000 ms; any status other than Success, or any exception, counts as
                // unreachable.
                using (Ping p = new Ping())
                    return p.Send(ip, 1000).Status == IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
