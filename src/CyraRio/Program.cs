/*
 * Starts the app by reading Key, PostURL and Agent_ID from appSettings and running M818Helper with
 * them; a missing Agent_ID becomes 0, while a non-numeric one throws before any window opens.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace CyraRio
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var appSettings = ConfigurationManager.AppSettings;
            Application.Run(new M818Helper(appSettings["Key"], appSettings["PostURL"], Convert.ToInt32(appSettings["Agent_ID"])));
        }
    }
}
