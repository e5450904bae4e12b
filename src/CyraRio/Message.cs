/*
 * Shows a borderless-taskbar, always-on-top notice form in the bottom-right corner of the primary
 * screen's working area. Its view button hands the record type to the main M818Helper form,
 * invokes that form's button1_Click handler, brings the form forward and closes the notice.
 */
using System;
using System.Windows.Forms;

namespace CyraRio
{
    /// <summary>
    /// 后台消息提示窗口，显示在屏幕右下角
    /// </summary>
    public partial class Message : Form
    {
        /// <summary>
        /// 操作记录类型，0为上机记录，1为储值记录
        /// </summary>
        private string Operat;
        private M818Helper helper;

        public Message(string Operat, string Title, string Content, M818Helper helper)
        {
            InitializeComponent();
            this.Operat = Operat;
            this.helper = helper;
            lb_Title.Text = Title;
            lb_Content.Text = Content;
            // Manual is needed so the Location computed next is used; for example, a 1920×1040
            // working area and a 250×150 window give (1670, 890).
            StartPosition = FormStartPosition.Manual;
            //计算出窗体显示在屏幕右下角时左上角的位置
            Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Width - Width, Screen.PrimaryScreen.WorkingArea.Height - Height);
        }

        /// <summary>
        /// 查看：切换到对应的记录列表并显示主窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnView_Click(object sender, EventArgs e)
        {
            // Operat must hold an integer string: null converts to 0, and non-numeric text throws
            // FormatException before anything else happens.
            helper.SetPageOperatNumber(Convert.ToInt32(Operat));
            helper.button1_Click(sender, e);
            helper.Visible = true;
            helper.WindowState = FormWindowState.Normal;
            helper.Activate();
            Close();
        }
    }
}
