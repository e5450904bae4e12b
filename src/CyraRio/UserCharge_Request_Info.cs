/*
 * Shows one charge request as a single row, letting the operator confirm a stored-value charge or
 * ignore the request. The constructor that takes a request stores it and calls SetTools, which
 * fills the text boxes and sets the enabled state from the request's Status. Both buttons build a
 * URL from PostURL, the request and an MD5 auth value, read an integer code from the response, and
 * call SetTools again when the code is 1. MessageBoxShow turns these codes into messages. Key and
 * PostURL have to be set before either button is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DRASANO.Common.Utils;

namespace CyraRio
{
    public partial class UserCharge_Request_Info : UserControl
    {
        /// <summary>
        /// The displayed request; the button handlers write the new Status, and on confirm
        /// Charge_Amt, back into it after the server returns 1.
        /// </summary>
        private Weixin_Charge_Request modelWeixin_Charge_Request;
        private string _Key;
        private string _PostURL;
        /// <summary>
        /// Leaves the model null, so SetTools and both click handlers need the other constructor.
        /// </summary>
        public UserCharge_Request_Info()
        {
            InitializeComponent();
        }
        public UserCharge_Request_Info(Weixin_Charge_Request value)
        {
            InitializeComponent();

            modelWeixin_Charge_Request = value;
            SetTools();
        }

        /// <summary>
        /// Runs again after each accepted update so the row reflects the new Status. A Status other
        /// than 0, 1 or 2 leaves the controls as the designer set them.
        /// </summary>
        private void SetTools()
        {
            this.tbx_Request_ID.Text = modelWeixin_Charge_Request.Request_ID.ToString();
            this.tbx_NickName.Text = modelWeixin_Charge_Request.NickName;
            this.tbxPay_Amt.Text = modelWeixin_Charge_Request.Pay_Amt.ToString("f2");
            this.tbx_Charge_Amt.Text = modelWeixin_Charge_Request.Charge_Amt.ToString("f2");
            this.tbxCreate_Date.Text = modelWeixin_Charge_Request.Create_Date.ToString("yyyy-MM-dd HH:mm:ss");

            switch (modelWeixin_Charge_Request.Status)
            {
                case 0:
                    {
                        this.btnIn.Enabled = true;
                        this.btnClose.Enabled = true;
                        this.lb_StatusName.ForeColor = Color.Red;
                        // A pending request gets its charge amount prefilled from the payment,
                        // e.g. Pay_Amt 12.5 gives "12.50" in both boxes. The charge box stays
                        // editable so the operator can change it.
                        this.tbx_Charge_Amt.Text = this.tbxPay_Amt.Text;
                        this.lb_StatusName.Text = "未处理";
                    }
                    break;
                case 1:
                    {
                        this.btnIn.Enabled = false;
                        this.btnClose.Enabled = false;
                        this.tbx_Charge_Amt.ReadOnly = true;
                        this.lb_StatusName.ForeColor = Color.Blue;
                        this.lb_StatusName.Text = "已储值";

                    }
                    break;
                case 2:
                    {
                        // Disabling the control itself greys out every child control, so the row
                        // can no longer be acted on.
                        this.Enabled = false;

                        this.lb_StatusName.ForeColor = Color.Black;
                        this.lb_StatusName.Text = "已忽略";
                    }
                    break;
            }
        }

        /// <summary>
        /// 储值
        /// </summary>
        private void btnIn_Click(object sender, EventArgs e)
        {
            // Convert.ToDecimal throws on empty or non-numeric text; the catch turns that into a
            // message and stops before anything is sent.
            decimal Charge_Amt = 0;
            try
            {
                Charge_Amt = Convert.ToDecimal(this.tbx_Charge_Amt.Text.Trim());
            }
            catch
            {
                MessageBox.Show("储值金额不正确");
                return;
            }
            if (MessageBox.Show("是否给用户【" + modelWeixin_Charge_Request.NickName + "】储值：【￥" + Charge_Amt.ToString("f2") + "】元？", "确认储值", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            string Act = "Weixin_Charge_Request_EditCharge_Status";
            int Status = 1;
            // The auth value is the MD5 of the agent id followed by Key, e.g. agent 5 hashes "5" +
            // Key.
            string auth = CryptographyUtils.GetMD5(modelWeixin_Charge_Request.Agent_ID.ToString() + this.Key);
            // PostURL is used as a format string whose placeholders take the agent id, auth and
            // action in that order. The "&" parameters are appended after it, so the formatted URL
            // must already contain a query string.
            string sPath = string.Format(this.PostURL, modelWeixin_Charge_Request.Agent_ID.ToString(), auth, Act)
                    + "&RequestID=" + modelWeixin_Charge_Request.Request_ID
                    + "&Status=" + Status
                    + "&ChargeAmt=" + Charge_Amt.ToString("f2");

            // The response's Message is parsed as an integer result code of the kind
            // MessageBoxShow knows.
            int Value = Convert.ToInt32(StreamReaderUtils.StreamReader(sPath, Encoding.UTF8).Message);
            if (Value == 1)
            {
                // The model changes only on code 1, so a refused request keeps its old state on
                // screen.
                modelWeixin_Charge_Request.Status = Status;
                modelWeixin_Charge_Request.Charge_Amt = Charge_Amt;
                SetTools();
            }
            // Shown for every code, so a successful charge also produces a message.
            MessageBoxShow(Value);
        }

        /// <summary>
        /// 忽略
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            string Act = "Weixin_Charge_Request_EditCharge_Status";
            int Status = 2;
            string auth = CryptographyUtils.GetMD5(modelWeixin_Charge_Request.Agent_ID.ToString() + this.Key);
            string sPath = string.Format(this.PostURL, modelWeixin_Charge_Request.Agent_ID.ToString(), auth, Act)
                    + "&RequestID=" + modelWeixin_Charge_Request.Request_ID
                    + "&Status=" + Status;

            int Value = Convert.ToInt32(StreamReaderUtils.StreamReader(sPath, Encoding.UTF8).Message);
            if (Value == 1)
            {
                modelWeixin_Charge_Request.Status = Status;
                SetTools();
            }
            // Ignoring reports only failures; a successful ignore is shown just by the redrawn
            // row.
            if (Value != 1)
                MessageBoxShow(Value);
        }

        /// <summary>
        /// Maps a server result code to a message box. Codes outside -1 to 10 show nothing.
        /// </summary>
        internal static void MessageBoxShow(int Value)
        {
            switch (Value)
            {
                case -1:
                    MessageBox.Show("参数不齐全");
                    break;
                case 0:
                    MessageBox.Show("操作失败");
                    break;
                case 1:
                    MessageBox.Show("操作成功");
                    break;
                case 2:
                    MessageBox.Show("会员卡余额不足，不可扣款");
                    break;
                case 3:
                    MessageBox.Show("该订单已操作，请勿重复提交");
                    break;
                case 4:
                    MessageBox.Show("该订单尚未收款，无法结余");
                    break;
                case 5:
                    MessageBox.Show("忽略失败：该订单已收款，不能进行忽略");
                    break;
                case 6:
                    MessageBox.Show("结账不能大于支付金额");
                    break;
                case 7:
                    MessageBox.Show("该订单已超时5分钟，不能收款。");
                    break;
                case 8:
                    MessageBox.Show("忽略失败：该订单已储值，不能进行忽略");
                    break;
                case 9:
                    MessageBox.Show("该订单已处理，无法储值");
                    break;
                case 10:
                    MessageBox.Show("储值金额不能少于1元");
                    break;
            }
        }

        /// <summary>
        /// Appended to the agent id before hashing in both button handlers.
        /// </summary>
        public string Key { get { return _Key; } set { _Key = value; } }

        public string PostURL { get { return _PostURL; } set { _PostURL = value; } }
    }
}
