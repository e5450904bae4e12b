/*
 * A tray-resident window for one agent that lists records fetched over HTTP in pages of ten and
 * switches between two record kinds. It also polls the server every ten seconds for a notice to
 * pop up. Each request URL is built by filling PostURL with the agent ID, an uppercase MD5 of
 * Agent_ID followed by Key, and a command name; paging requests also append size, page and a
 * number filter. A search runs ResetPageIndex, which fetches the page count and then, through
 * resetPageTxt, has ResetPage load one page into row controls. NowPage, MaxPage and NowPageOperat
 * are shared by all paging requests, so the record kind must be set before paging.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRASANO.Common.Utils;

namespace CyraRio
{
    public partial class M818Helper : Form
    {
        /// <summary>
        /// Hashed together with Agent_ID into the auth parameter of every request, and copied onto
        /// each row control built in ResetPage.
        /// </summary>
        private string Key = "";
        /// <summary>
        /// Stays -1 until the constructor stores the agent ID it is given.
        /// </summary>
        private int Agent_ID = -1;
        /// <summary>
        /// Composite format string: {0} receives the agent ID, {1} the auth hash and {2} the
        /// command name.
        /// </summary>
        private string PostURL = "";

        /// <summary>
        /// 当前所在页 1-MaxPage
        /// </summary>
        private int NowPage = 1;

        /// <summary>
        /// 总页数
        /// </summary>
        private int MaxPage = 1;

        /// <summary>
        /// Stores the credentials, adds the agent ID to the title, builds the tray menu, places the
        /// window and starts polling; the first tick comes one Interval (10000 ms) after Start.
        /// </summary>
        public M818Helper(string key_Str, string Post_Url_Str, int agent_ID)
        {
            InitializeComponent();
            Agent_ID = agent_ID;
            Key = key_Str;
            PostURL = Post_Url_Str;
            Text += " - 商户：" + Agent_ID;
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            // The "open" item reuses the double-click handler, so both restore the window the same
            // way.
            contextMenu.Items.Add("打开", null, notifyIcon1_DoubleClick);
            contextMenu.Items.Add("关闭", null, notifyIcon1_Close_Click);
            notifyIcon1.ContextMenuStrip = contextMenu;
            // Manual is required, or the default start position would override the Location set
            // below.
            StartPosition = FormStartPosition.Manual;
            int iWidth;
            int iHeight;
            int x;
            int y;
            //获取屏幕的大小
            iWidth = Screen.PrimaryScreen.WorkingArea.Width;
            iHeight = Screen.PrimaryScreen.WorkingArea.Height;
            //计算出窗体显示在屏幕右下角时左上角的位置
            x = iWidth - Width;
            y = iHeight - Height;
            Location = new System.Drawing.Point(x, y);
            SelectCacheTimer.Start();
        }

        /// <summary>
        /// 通知栏图标，点击关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_Close_Click(object sender, EventArgs e)
        {
            // Disposing the form also disposes the components container that owns the tray icon,
            // which removes the icon.
            Dispose();
        }

        /// <summary>
        /// 通知栏图标双击显示功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            Visible = true;
            // Setting Visible alone would leave a minimized window minimized, so the state is
            // restored and the window is brought forward.
            WindowState = FormWindowState.Normal;
            Activate();
        }

        /// <summary>
        /// 当窗体最小化时，隐藏任务栏，形成渐浅式关闭效果。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M818Helper_Deactivate(object sender, EventArgs e)
        {
            // Only a minimized window is hidden; losing focus while in normal state keeps the
            // window on screen.
            if (WindowState == FormWindowState.Minimized)
            {
                Visible = false;
            }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            // Keeps NowPage within 1..MaxPage; with MaxPage 0 this always returns.
            if (NowPage >= MaxPage) return;
            NowPage++;
            resetPageTxt();
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Last_Click(object sender, EventArgs e)
        {
            // On page 1, or page 0 when nothing was found, the click does nothing.
            if (NowPage <= 1) return;
            NowPage--;
            resetPageTxt();
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Str_Click(object sender, EventArgs e)
        {
            if (NowPage <= 1) return;
            NowPage = 1;
            resetPageTxt();
        }

        /// <summary>
        /// 末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_End_Click(object sender, EventArgs e)
        {
            if (NowPage >= MaxPage) return;
            NowPage = MaxPage;
            resetPageTxt();
        }

        /// <summary>
        /// Asks the server how many pages match the current kind and filter, then jumps to page 1
        /// and loads it, or shows 0 / 0 if there are none.
        /// </summary>
        public void ResetPageIndex()
        {
            string postCmdStr = "Weixin_Net_Bar_GetList_PageInfo";
            if (NowPageOperat == 1)
            {
                postCmdStr = "Weixin_Charge_Request_GetList_PageInfo";
            }
            // The int is concatenated as text: agent 12 with key "abc" hashes "12abc".
            string auth = CryptographyUtils.GetMD5(Agent_ID + Key);
            string sPath;
            // A blank box sends n=-1.
            int net_ID = -1;
            int size = 10;
            try
            {
                // Non-numeric or out-of-range text throws; the catch shows a message and no
                // request is made.
                if (tbx_Net_ID.Text.Trim() != "") net_ID = Convert.ToInt32(tbx_Net_ID.Text.Trim());
            }
            catch
            {
                MessageBox.Show("单号不存在");
                return;
            }
            // The c parameter carries the page held before this reset, e.g.
            // "...&size=10&c=3&n=-1".
            sPath = string.Format(PostURL, Agent_ID, auth, postCmdStr) + "&size=" + size + "&c=" + NowPage + "&n=" + net_ID;
            var result = StreamReaderUtils.StreamReader(sPath, Encoding.UTF8);
            string PageCount_Str = result.Message;
            try
            {
                // An empty reply gives 0 pages, and so does text that is not an integer.
                MaxPage = string.IsNullOrEmpty(PageCount_Str) ? 0 : Convert.ToInt32(PageCount_Str);
            }
            catch
            {
                MaxPage = 0;
            }
            // Page 0 marks "no data", which makes resetPageTxt skip loading.
            NowPage = MaxPage < 1 ? 0 : 1;
            resetPageTxt();
        }

        /// <summary>
        /// 数据加载
        /// </summary>
        private void resetPageTxt()
        {
            // Refreshes the "now / max" boxes and, when at least one page exists, reloads the
            // panel for NowPage.
            txt_NowPage.Text = NowPage.ToString();
            txt_MaxPage.Text = "/ " + MaxPage;
            if (MaxPage >= 1) ResetPage();
        }

        /// <summary>
        /// Clears the panel and fetches page NowPage of the current record kind as Base64 of a
        /// binary-serialized DataTable. It then adds one row control per row; the filter is read
        /// the same way as in ResetPageIndex.
        /// </summary>
        public void ResetPage()
        {
            panUser_Net_Bar_List.Controls.Clear();
            string postCmdStr = "Weixin_Net_Bar_GetList_PageData";
            if (NowPageOperat == 1)
            {
                postCmdStr = "Weixin_Charge_Request_GetList_PageData";
            }
            string auth = CryptographyUtils.GetMD5(Agent_ID + Key);//匿名登陆验证参数
            string sPath;
            int net_ID = -1;
            int size = 10;
            try
            {
                if (tbx_Net_ID.Text.Trim() != "") net_ID = Convert.ToInt32(tbx_Net_ID.Text.Trim());
            }
            catch
            {
                MessageBox.Show("单号不存在");
                return;
            }
            sPath = string.Format(PostURL, Agent_ID, auth, postCmdStr) + "&size=" + size + "&c=" + NowPage + "&n=" + net_ID;
            var result = StreamReaderUtils.StreamReader(sPath, Encoding.UTF8);
            // DeSerialize returns null when decoding fails, and the `as` cast gives null for
            // anything other than a DataTable.
            DataTable dt = SerializeUtils.DeSerialize(result.Message) as DataTable;

            // The two kinds read different columns and build different row controls; a value other
            // than 0 or 1 adds nothing.
            if (NowPageOperat == 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var NetBar_Item = new Weixin_Net_Bar();
                    NetBar_Item.Net_ID = Convert.ToInt32(dt.Rows[i]["Net_ID"]);
                    NetBar_Item.OpenID = dt.Rows[i]["OpenID"].ToString();
                    NetBar_Item.Agent_ID = Convert.ToInt32(dt.Rows[i]["Agent_ID"]);
                    NetBar_Item.NickName = dt.Rows[i]["NickName"].ToString();
                    NetBar_Item.Pay_Amt = Convert.ToDecimal(dt.Rows[i]["Pay_Amt"]);
                    NetBar_Item.Recede_Amt = Convert.ToDecimal(dt.Rows[i]["Recede_Amt"]);
                    NetBar_Item.Status = Convert.ToInt32(dt.Rows[i]["Status"]);
                    // The dates are parsed from their string form, so the format must suit the
                    // current culture.
                    NetBar_Item.Create_Date = Convert.ToDateTime(dt.Rows[i]["Create_Date"].ToString());
                    NetBar_Item.Start_Date = Convert.ToDateTime(dt.Rows[i]["Start_Date"].ToString());
                    NetBar_Item.End_Date = Convert.ToDateTime(dt.Rows[i]["End_Date"].ToString());
                    var User_Net_Bar_Info = new UserNet_Bar_Info(NetBar_Item);
                    User_Net_Bar_Info.Key = Key;
                    User_Net_Bar_Info.PostURL = PostURL;
                    panUser_Net_Bar_List.Controls.Add(User_Net_Bar_Info);
                }
            }
            else if (NowPageOperat == 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var Charge_Item = new Weixin_Charge_Request();
                    Charge_Item.Request_ID = Convert.ToInt32(dt.Rows[i]["Request_ID"]);
                    Charge_Item.OpenID = dt.Rows[i]["OpenID"].ToString();
                    Charge_Item.Agent_ID = Convert.ToInt32(dt.Rows[i]["Agent_ID"]);
                    Charge_Item.NickName = dt.Rows[i]["NickName"].ToString();
                    Charge_Item.Pay_Amt = Convert.ToDecimal(dt.Rows[i]["Pay_Amt"]);
                    Charge_Item.Charge_Amt = Convert.ToDecimal(dt.Rows[i]["Charge_Amt"]);
                    Charge_Item.Status = Convert.ToInt32(dt.Rows[i]["Status"]);
                    Charge_Item.Create_Date = Convert.ToDateTime(dt.Rows[i]["Create_Date"].ToString());
                    // Charge rows carry Charge_Amt and no session start or end dates.
                    var User_Charge_Info = new UserCharge_Request_Info(Charge_Item);
                    User_Charge_Info.Key = Key;
                    User_Charge_Info.PostURL = PostURL;
                    panUser_Net_Bar_List.Controls.Add(User_Charge_Info);
                }
            }
        }

        public void button1_Click(object sender, EventArgs e)
        {
            // The panel is cleared first, so old rows disappear even when ResetPageIndex stops on
            // bad input.
            panUser_Net_Bar_List.Controls.Clear();
            ResetPageIndex();
        }

        /// <summary>
        /// 操作记录类型，0为上机记录，1为储值记录
        /// </summary>
        private int NowPageOperat;

        /// <summary>
        /// 操作记录的切换按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Flips between 0 and 1.
            SetPageOperatNumber(NowPageOperat == 0 ? 1 : 0);
        }

        /// <summary>
        /// 设置操作记录类型
        /// </summary>
        /// <param name="Number"></param>
        public void SetPageOperatNumber(int Number)
        {
            NowPageOperat = Number;
            panUser_Net_Bar_List.Controls.Clear();
            // Zeroing both makes resetPageTxt show 0 / 0 and load nothing, so the new kind appears
            // only after the next search.
            NowPage = MaxPage = 0;
            resetPageTxt();
            // Relabels the headers and the toggle button for the kind just set.
            SetPageOperat();
        }

        /// <summary>
        /// 字段切换转换
        /// </summary>
        private void SetPageOperat()
        {
            // Each branch labels the columns and sets the button text and colour for the kind
            // being shown.
            if (NowPageOperat == 0)
            {
                label1.Text = "上机单号：";
                label2.Text = "上机单号";
                label4.Text = "支付金额";
                label5.Text = "找零金额";
                label6.Text = "支付请求时间";
                button2.ForeColor = Color.Red;
                button2.Text = "会员卡充值点这里";
            }
            else
            {
                label1.Text = "储值单号：";
                label2.Text = "储值单号";
                label4.Text = "现金金额";
                label5.Text = "储值金额";
                label6.Text = "储值请求时间";
                button2.ForeColor = Color.Blue;
                button2.Text = "客户上机消费点这里";
            }
        }

        #region -----连接监听-10秒一次-----

        /// <summary>
        /// 10秒定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectCacheTimer_Tick(object sender, EventArgs e)
        {
            #region -----弹出提示-----
             
            string postCmdStr = "Weixin_User_MemberCacheGet";
            string auth = CryptographyUtils.GetMD5(Agent_ID + Key);
            string sPath; 
            // The poll has no paging parameters, only the command.
            sPath = string.Format(PostURL, Agent_ID, auth, postCmdStr);
            var result = StreamReaderUtils.StreamReader(sPath, Encoding.UTF8);
            string Message_String = result.Message;
            // An empty reply means there is nothing to show.
            if (!string.IsNullOrEmpty(Message_String))
            {
                try
                {
                    // Expects at least three '|'-separated fields, as in "a|b|c", and ignores any
                    // extra ones; fewer fields throw and are silently dropped by the catch.
                    var Message = new Message(Message_String.Split('|')[0], Message_String.Split('|')[1], Message_String.Split('|')[2], this);
                    Message.Show();
                }
                catch { }
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// 最后做的统一收尾处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void M818Helper_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the message loop, so closing this window ends the whole program.
            Application.Exit();
        }
    }
}
