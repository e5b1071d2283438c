/*
 * Keeps the free-recovery allowance under one current-user registry key, storing the total and the
 * used count as strings passed through DESHelper. InitRegister writes the total, and
 * GetProbationCount reads both values back to set hasCount. The Set methods store values exactly
 * as given, so callers pass the setMix form.
 */
using Microsoft.Win32;

namespace DiskRecovery
{
    /// <summary>
    /// 免费恢复次数记录：总数和已用数("$L")加密后保存在当前用户注册表的同一个键下
    /// </summary>
    public static class RegisterHelper
    {
        private const string KeyPath = "Software\\DiskRecovery";
        private const string TotalName = "$C";
        private const string UsedName = "$L";

        /// <summary>
        /// 已用数小于总数时为 true
        /// </summary>
        public static bool hasCount = false;

        /// <summary>
        /// 写入总数(以更新数据为准)，已用数不存在时置 0
        /// </summary>
        public static void InitRegister(int total)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                // The total is overwritten on every call, but an existing used count is kept, so
                // calling this again does not reset what has been used.
                key.SetValue(TotalName, setMix(total.ToString()));
                if (key.GetValue(UsedName) == null)
                    key.SetValue(UsedName, setMix("0"));
            }
        }

        public static void GetProbationCount()
        {
            int total = 0;
            int used = 0;
            // This is true only when both values decrypt to integers and used is below total. With
            // a total of 3, a used count of 2 gives true and 3 gives false; any parse failure
            // leaves it false.
            hasCount = int.TryParse(GetUnMix(GetCodeRegister()), out total)
                && int.TryParse(GetUnMix(GetLRegister()), out used)
                && used < total;
        }

        /// <summary>
        /// 加密的总数
        /// </summary>
        public static string GetCodeRegister()
        {
            return ReadValue(TotalName);
        }

        /// <summary>
        /// 加密的已用数
        /// </summary>
        public static string GetLRegister()
        {
            return ReadValue(UsedName);
        }

        public static void SetLRecord(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value);
            }
        }

        public static void SetEndCount(string value)
        {
            SetLRecord(TotalName, value);
        }

        public static string setMix(string value)
        {
            return DESHelper.Encrypt(value);
        }

        public static string GetUnMix(string value)
        {
            return DESHelper.Decrypt(value);
        }

        private static string ReadValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // The key is absent until InitRegister creates it. A missing key and a missing
                // value both read as an empty string.
                if (key == null)
                    return string.Empty;
                object value = key.GetValue(name);
                return value == null ? string.Empty : value.ToString();
            }
        }
    }
}
