/*
 * Holds the program's fixed strings and its web addresses, each of which an appSettings entry can
 * replace. Main then starts the main form with up to three optional command-line arguments.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace DiskRecovery
{
    static class Program
    {
        public const string Name = "数据恢复";
        public const string Versions = "123.25.158";
        public const string Web = "www.sample-site.example";
        public const string Company = "xxx信息技术有限公司";
        public const string QQ = "800000000";

        public static string Website = Setting("Website", "http://" + Web);
        public static string Tutorial = Setting("Tutorial", "http://" + Web + "/tutorial.html");
        public static string PrivacyPolicy = Setting("PrivacyPolicy", "http://" + Web + "/privacy.html");
        public static string Update = Setting("Update", "http://127.0.0.1:18080/update.xml");
        public static string Activation = Setting("Activation", "http://127.0.0.1:18080/activate");

        /// <summary>
        /// A missing key and an empty value both fall back to the default, so a blank config entry
        /// cannot clear an address.
        /// </summary>
        private static string Setting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// 参数依次为用户名、密码和激活码，都可省略
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Absent arguments become empty strings and any beyond the third are ignored. A single
            // argument fills only the user name.
            string user = args.Length > 0 ? args[0] : string.Empty;
            string password = args.Length > 1 ? args[1] : string.Empty;
            string key = args.Length > 2 ? args[2] : string.Empty;
            Application.Run(new MainForm(user, password, key));
        }
    }
}
