/*
 * Runs the real main form against an in-process MerchantServer. It picks a free loopback port,
 * points the configured PostURL at that port, loads data.xml from the test output folder, and
 * shows M818Helper. Click drives a button while a timer answers message boxes; Phone sends
 * mobile-side requests; Card reads a balance straight from the server's DataSet. The assembly
 * attribute makes tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CyraRio;
using DRASANO.Common.Utils;
using WeixinServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyraRio.Tests
{
    /// <summary>
    /// 收银台：在本机空闲端口启动商户后台替身，按 Program 的方式用 CyraRio.exe.config 的设置建出主窗口，
    /// 并代收银员点按钮、回答弹出的对话框
    /// </summary>
    sealed class Desk : IDisposable
    {
        public readonly MerchantServer Server;
        public readonly M818Helper Helper;
        public readonly KeyValueConfigurationCollection Settings;
        public readonly string PostURL;

        /// <summary>
        /// 依次出现的对话框文字
        /// </summary>
        public readonly List<string> Dialogs = new List<string>();

        public Desk()
        {
            // Settings come from CyraRio's own exe config, found through its assembly location,
            // not from the test host's config.
            Settings = ConfigurationManager.OpenExeConfiguration(typeof(M818Helper).Assembly.Location).AppSettings.Settings;
            // Port 0 lets the system choose a free port; the probe is stopped so the server can
            // bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string authority = new Uri(string.Format(Settings["PostURL"].Value, 0, "", "")).Authority;
            PostURL = Settings["PostURL"].Value.Replace(authority, "127.0.0.1:" + port);
            Server = new MerchantServer("http://127.0.0.1:" + port + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            Server.Start();
            Helper = new M818Helper(Settings["Key"].Value, PostURL, Convert.ToInt32(Settings["Agent_ID"].Value));
            Helper.Show();
        }

        public Control Panel { get { return Helper.Controls["panUser_Net_Bar_List"]; } }

        /// <summary>
        /// 列表中单号为 id 的一行
        /// </summary>
        public Control Row(int id)
        {
            // A row is found by either a Net_Bar ID box or a charge-request ID box; Single throws
            // unless exactly one row matches.
            return Panel.Controls.Cast<Control>().Single(r => (r.Controls["tbx_Net_ID"] ?? r.Controls["tbx_Request_ID"]).Text == id.ToString());
        }

        public IEnumerable<string> Ids()
        {
            return Panel.Controls.Cast<Control>().Select(r => (r.Controls["tbx_Net_ID"] ?? r.Controls["tbx_Request_ID"]).Text);
        }

        /// <summary>
        /// 点 parent 上名为 name 的按钮；其间弹出的对话框记入 Dialogs，并依次按 answers 中的按钮（"Yes"、"No"、"OK"）
        /// </summary>
        public void Click(Control parent, string name, params string[] answers)
        {
            // Answers are used in dialog order; once they run out "OK" is pressed, and if no
            // button has the answer's text the first button is pressed.
            var queue = new Queue<string>(answers);
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop of a MessageBox shown during PerformClick; that is why it starts before the
            // click.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible) continue;
                    // The box text is read from a non-public field named msgbox_text; if the
                    // runtime's form has no such field, GetValue is called on null and throws.
                    Dialogs.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    string answer = queue.Count > 0 ? queue.Dequeue() : "OK";
                    var buttons = form.Controls.OfType<Button>();
                    (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons.First()).PerformClick();
                }
            };
            timer.Start();
            ((Button)parent.Controls[name]).PerformClick();
            // The timer stops as soon as the click returns, so later dialogs are not answered.
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// 手机端的请求（会员下单、储值申请），返回后台的应答
        /// </summary>
        public string Phone(string act, string openId, decimal payAmt)
        {
            string agentId = Settings["Agent_ID"].Value;
            // The auth string is built the same way the app builds it; PayAmt is formatted in the
            // current culture.
            string url = string.Format(PostURL, agentId, CryptographyUtils.GetMD5(agentId + Settings["Key"].Value), act) + "&OpenID=" + openId + "&PayAmt=" + payAmt;
            // Returns null if the request fails.
            return StreamReaderUtils.StreamReader(url, System.Text.Encoding.UTF8).Message;
        }

        /// <summary>
        /// 会员卡余额
        /// </summary>
        public decimal Card(string openId)
        {
            // Single throws unless exactly one member row, across all agents, has this OpenID.
            return Server.Data.Tables["Member"].Rows.Cast<DataRow>().Where(m => (string)m["OpenID"] == openId).Select(m => (decimal)m["Card_Amt"]).Single();
        }

        public void Dispose()
        {
            // The form is disposed before the listener is closed.
            Helper.Dispose();
            Server.Dispose();
        }
    }
}
