/*
 * Computes the machine code once per process and caches it. The code is built by hashing a string
 * of machine facts with MD5 and writing the first 16 hex digits as four groups of four. The facts
 * come from the first non-empty machine-id file, or else from the machine name, processor count
 * and the system drive's name, format and total size.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DiskRecovery
{
    /// <summary>
    /// 本机机器码：同一台机器每次运行都相同，格式 XXXX-XXXX-XXXX-XXXX
    /// </summary>
    public static class FingerPrint
    {
        /// <summary>
        /// An empty value means the code has not been computed yet.
        /// </summary>
        private static string _value = string.Empty;

        public static string Value()
        {
            if (string.IsNullOrEmpty(_value))
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(MachineFacts()));
                    // BitConverter gives upper-case hex pairs separated by dashes. After the
                    // dashes are removed there are 32 digits, of which the first 16 are used.
                    string hex = BitConverter.ToString(hash).Replace("-", "");
                    _value = hex.Substring(0, 4) + "-" + hex.Substring(4, 4) + "-" + hex.Substring(8, 4) + "-" + hex.Substring(12, 4);
                }
            }
            return _value;
        }

        // 优先用系统的 machine-id，没有时用机器名、处理器数和系统盘信息
        private static string MachineFacts()
        {
            foreach (string file in new string[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (File.Exists(file))
                {
                    string id = File.ReadAllText(file).Trim();
                    // An empty file is skipped and the next path is tried.
                    if (id != "")
                        return id;
                }
            }
            string systemDir = Environment.SystemDirectory;
            // When SystemDirectory is empty, the root of the current directory is used instead.
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(systemDir != "" ? systemDir : Environment.CurrentDirectory));
            return Environment.MachineName + "|" + Environment.ProcessorCount + "|" + drive.Name + "|" + drive.DriveFormat + "|" + drive.TotalSize;
        }
    }
}
