/*
 * Shows one Weixin_Net_Bar record as a list row and sets its buttons and status label from the
 * record's Status. The confirm button sends a GET that moves status 2 to 1 with the entered change
 * amount, or any other status to 2. The ignore button sends status 3. Each request carries an MD5
 * auth string built from Agent_ID and Key, and is formatted from PostURL, so both properties must
 * be set before any click. Only a reply of 1 updates the held record and redraws it through
 * SetTools.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRASANO.Common.Utils;

namespace CyraRio
{
    public partial class UserNet_Bar_Info : UserControl
    {
        private Weixin_Net_Bar modelWeixin_Net_Bar;
        private string _Key;
        private string _PostURL;
        /// <summary>
        /// Used without a record, the row keeps the designer texts and has no record to send.
        /// </summary>
        public UserNet_Bar_Info()
        {
            InitializeComponent();
        }
        public UserNet_Bar_Info(Weixin_Net_Bar value)
        {
            InitializeComponent();

            modelWeixin_Net_Bar = value;
            SetTools();
        }

        /// <summary>
        /// Amounts are shown with two decimals (12.5 becomes "12.50") and the date uses a 24-hour
        /// clock; a Status outside 0–3 leaves every control as it was.
        /// </summary>
        private void SetTools()
        {
            this.tbx_Net_ID.Text = modelWeixin_Net_Bar.Net_ID.ToString();
            this.tbx_NickName.Text = modelWeixin_Net_Bar.NickName;
            this.tbxPay_Amt.Text = modelWeixin_Net_Bar.Pay_Amt.ToString("f2");
            this.tbx_Recede_Amt.Text = modelWeixin_Net_Bar.Recede_Amt.ToString("f2");
            this.tbxCreate_Date.Text = modelWeixin_Net_Bar.Create_Date.ToString("yyyy-MM-dd HH:mm:ss");

            switch (modelWeixin_Net_Bar.Status)
            {
                case 0:
                    {
                        this.btnIn.Enabled = true;
                        this.btnClose.Enabled = true;
                        this.btnIn.Text = "确认收款";
                        this.tbx_Recede_Amt.ReadOnly = true;
                        this.lb_StatusName.ForeColor = Color.Red;
                        this.lb_StatusName.Text = "未处理";
                    }
                    break;
                case 1:
                    {
                        this.btnIn.Enabled = false;
                        this.btnClose.Enabled = false;
                        this.tbx_Recede_Amt.ReadOnly = true;
                        this.lb_StatusName.ForeColor = Color.Blue;
                        this.lb_StatusName.Text = "已完成";
                    }
                    break;
                // This is the only status in which the change amount can be typed in; btnClose is
                // not touched here, so it keeps its earlier Enabled state.
                case 2:
                    {
                        this.btnIn.Enabled = true;
                        this.btnIn.Text = "确认结账";
                        this.tbx_Recede_Amt.ReadOnly = false;
                        this.lb_StatusName.ForeColor = Color.Green;
                        this.lb_StatusName.Text = "上机中";
                    }
                    break;
                // Disabling the whole control also disables both buttons and every text box, so an
                // ignored row cannot be acted on again.
                case 3:
                    {
                        this.Enabled = false;

                        this.lb_StatusName.ForeColor = Color.Black;
                        this.lb_StatusName.Text = "已忽略";
                    }
                    break;
            }
        }

        /// <summary>
        /// 收款（未处理时）或结账（上机中时）
        /// </summary>
        private void btnIn_Click(object sender, EventArgs e)
        {
            // These are the defaults for collecting payment; Recede_Amt stays 0 on that path and
            // is written back as 0 on success.
            int Status = 2;
            decimal Recede_Amt = 0;
            if (modelWeixin_Net_Bar.Status == 2)
            {
                Status = 1;
                try
                {
                    // Convert.ToDecimal uses the current culture; empty or non-numeric text
                    // throws, so the message is shown and no request is sent.
                    Recede_Amt = Convert.ToDecimal(this.tbx_Recede_Amt.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("找零金额不正确");
                    return;
                }
                // Answering No in either confirmation returns before any request is made.
                if (MessageBox.Show("是否给用户【" + modelWeixin_Net_Bar.NickName + "】结账，找零：【￥" + Recede_Amt.ToString("f2") + "】元？", "确认结账", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
            }
            else if (MessageBox.Show("是否确认收取用户【" + modelWeixin_Net_Bar.NickName + "】上机费用：【￥" + modelWeixin_Net_Bar.Pay_Amt.ToString("f2") + "】元？", "确认收款", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            string Act = "Weixin_Net_Bar_EditNet_Status";
            // The hashed text is the Agent_ID digits followed by Key; for example, Agent_ID 5 and
            // Key "k" hash "5k".
            string auth = CryptographyUtils.GetMD5(modelWeixin_Net_Bar.Agent_ID.ToString() + this.Key);
            // PostURL is a format string whose {0}, {1} and {2} receive the agent ID, auth string
            // and action; then, for example, "&NetID=12&Status=2" is appended.
            string sPath = string.Format(this.PostURL, modelWeixin_Net_Bar.Agent_ID.ToString(), auth, Act)
                    + "&NetID=" + modelWeixin_Net_Bar.Net_ID
                    + "&Status=" + Status;
            // Only the checkout sends a change amount.
            if (Status == 1)
                sPath += "&RecedeAmt=" + Recede_Amt.ToString("f2");

            // A failed request leaves Message null, which converts to 0; a non-numeric reply
            // throws FormatException here.
            int Value = Convert.ToInt32(StreamReaderUtils.StreamReader(sPath, Encoding.UTF8).Message);
            if (Value == 1)
            {
                modelWeixin_Net_Bar.Status = Status;
                modelWeixin_Net_Bar.Recede_Amt = Recede_Amt;
                SetTools();
            }
            // Every reply is reported through MessageBoxShow, including success.
            UserCharge_Request_Info.MessageBoxShow(Value);
        }

        /// <summary>
        /// 忽略
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Ignoring asks for no confirmation and sends no amount.
            string Act = "Weixin_Net_Bar_EditNet_Status";
            int Status = 3;
            string auth = CryptographyUtils.GetMD5(modelWeixin_Net_Bar.Agent_ID.ToString() + this.Key);
            string sPath = string.Format(this.PostURL, modelWeixin_Net_Bar.Agent_ID.ToString(), auth, Act)
                    + "&NetID=" + modelWeixin_Net_Bar.Net_ID
                    + "&Status=" + Status;

            int Value = Convert.ToInt32(StreamReaderUtils.StreamReader(sPath, Encoding.UTF8).Message);
            if (Value == 1)
            {
                modelWeixin_Net_Bar.Status = Status;
                SetTools();
            }
            // Unlike confirm, a successful ignore shows no message.
            if (Value != 1)
                UserCharge_Request_Info.MessageBoxShow(Value);
        }

        public string Key { get { return _Key; } set { _Key = value; } }

        public string PostURL { get { return _PostURL; } set { _PostURL = value; } }
    }
}
