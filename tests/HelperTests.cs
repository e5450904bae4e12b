/*
 * Drives the main helper window by clicking named buttons and reading named controls, then checks
 * the order and top-up lists, paging labels, row states, dialogs and card balances. Most tests
 * click button1 first, because rows only appear in the panel after a search. Rows are then found
 * by order number through desk.Row. The strings after a button name in desk.Click line up with the
 * dialogs that click raises, such as a Yes confirmation followed by an OK.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CyraRio.Tests
{
    /// <summary>
    /// 主窗口的各项工作，每个测试一个新的后台替身（data.xml 的初始数据）
    /// </summary>
    public class HelperTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own Desk, and
        /// Dispose releases it afterwards.
        /// </summary>
        private readonly Desk desk = new Desk();

        public void Dispose()
        {
            desk.Dispose();
        }

        /// <summary>
        /// Looks up a top-level control of the helper window by name. An unknown name makes the
        /// ControlCollection indexer return null, so the .Text access then throws.
        /// </summary>
        private string Text(string name)
        {
            return desk.Helper.Controls[name].Text;
        }

        [Fact]
        public void Start_TitleNamesTheMerchant()
        {
            // The title is built from the Agent_ID setting, so it follows whatever value Desk
            // loads.
            Assert.Equal("汇畅微信小助手 - 商户：" + desk.Settings["Agent_ID"].Value, desk.Helper.Text);
        }

        [Fact]
        public void Search_ListsNewestOrdersFirstAndPages()
        {
            // A search with an empty number box lists twelve orders, newest first and ten per
            // page, which gives two pages.
            desk.Click(desk.Helper, "button1");
            Assert.Equal(new[] { "12", "11", "10", "9", "8", "7", "6", "5", "4", "3" }, desk.Ids());
            Assert.All(desk.Panel.Controls.Cast<Control>(), row => Assert.IsType<UserNet_Bar_Info>(row));
            Assert.Equal("1", Text("txt_NowPage"));
            Assert.Equal("/ 2", Text("txt_MaxPage"));
            // Checks the status label on four chosen rows, one for each state that appears in the
            // list.
            Assert.Equal(new[] { "未处理", "上机中", "已完成", "已忽略" }, new[] { 12, 11, 9, 7 }.Select(id => desk.Row(id).Controls["lb_StatusName"].Text));
            Assert.Equal("确认结账", desk.Row(11).Controls["btnIn"].Text);
            Assert.False(desk.Row(9).Controls["btnIn"].Enabled);
            Assert.False(desk.Row(7).Enabled);

            desk.Click(desk.Helper, "btn_Next");
            Assert.Equal(new[] { "2", "1" }, desk.Ids());
            Assert.Equal("2", Text("txt_NowPage"));
            desk.Click(desk.Helper, "btn_Str");
            Assert.Equal("1", Text("txt_NowPage"));
            desk.Click(desk.Helper, "Btn_End");
            Assert.Equal("2", Text("txt_NowPage"));
            // From page 2, Btn_Last moves back to page 1, whose first row is order 12.
            desk.Click(desk.Helper, "Btn_Last");
            Assert.Equal("12", desk.Ids().First());
        }

        [Fact]
        public void Search_ByNumber_FindsThatOrder_AndTextIsRefused()
        {
            // A numeric number narrows the result to that single order on a single page.
            desk.Helper.Controls["tbx_Net_ID"].Text = "5";
            desk.Click(desk.Helper, "button1");
            Assert.Equal(new[] { "5" }, desk.Ids());
            Assert.Equal("/ 1", Text("txt_MaxPage"));

            // Text that is not a number only raises a message, which the trailing "OK" dismisses.
            desk.Helper.Controls["tbx_Net_ID"].Text = "abc";
            desk.Click(desk.Helper, "button1", "OK");
            Assert.Equal(new[] { "单号不存在" }, desk.Dialogs);
        }

        [Fact]
        public void SwitchList_RelabelsAndListsTopUpRequests()
        {
            desk.Click(desk.Helper, "button1");
            desk.Click(desk.Helper, "button2");
            Assert.Equal("储值单号", Text("label2"));
            Assert.Equal("客户上机消费点这里", Text("button2"));
            // The list was switched but not yet searched, so paging reports 0 of 0.
            desk.Click(desk.Helper, "btn_Next");
            Assert.Equal("0", Text("txt_NowPage"));
            Assert.Equal("/ 0", Text("txt_MaxPage"));
            desk.Click(desk.Helper, "button1");
            Assert.Equal(new[] { "4", "3", "2", "1" }, desk.Ids());
            Assert.Equal("/ 1", Text("txt_MaxPage"));
            Assert.All(desk.Panel.Controls.Cast<Control>(), row => Assert.IsType<UserCharge_Request_Info>(row));

            desk.Click(desk.Helper, "button2");
            Assert.Equal("上机单号", Text("label2"));
        }

        [Fact]
        public void TopUp_CreditsTheCard_RefusesBadAmounts_AndIgnores()
        {
            desk.Click(desk.Helper, "button2");
            desk.Click(desk.Helper, "button1");
            // Accepting request 4 marks it as topped up and leaves card oWx002 at 80.
            desk.Click(desk.Row(4), "btnIn", "Yes", "OK");
            Assert.Equal("操作成功", desk.Dialogs.Last());
            Assert.Equal("已储值", desk.Row(4).Controls["lb_StatusName"].Text);
            Assert.Equal(80m, desk.Card("oWx002"));

            desk.Dialogs.Clear();
            // Both a non-numeric amount and one below 1 are rejected, each with its own message,
            // and card oWx003 keeps its 5.
            desk.Row(3).Controls["tbx_Charge_Amt"].Text = "abc";
            desk.Click(desk.Row(3), "btnIn", "OK");
            desk.Row(3).Controls["tbx_Charge_Amt"].Text = "0.5";
            desk.Click(desk.Row(3), "btnIn", "Yes", "OK");
            Assert.Equal("储值金额不正确", desk.Dialogs[0]);
            Assert.Equal("储值金额不能少于1元", desk.Dialogs.Last());
            Assert.Equal(5m, desk.Card("oWx003"));

            // Ignoring raises no dialog; the row is relabelled and disabled.
            desk.Click(desk.Row(3), "btnClose");
            Assert.Equal("已忽略", desk.Row(3).Controls["lb_StatusName"].Text);
            Assert.False(desk.Row(3).Enabled);
        }

        [Fact]
        public void Order_CollectThenSettleWithChange_MovesTheCard()
        {
            // Creates a new 10 order for oWx001 and returns its id as a string, which is converted
            // back to find its row.
            string id = desk.Phone("Weixin_Net_Bar_Add", "oWx001", 10m);
            desk.Click(desk.Helper, "button1");
            var row = desk.Row(Convert.ToInt32(id));
            desk.Click(row, "btnIn", "Yes", "OK");
            Assert.Equal("操作成功", desk.Dialogs.Last());
            Assert.Equal("上机中", row.Controls["lb_StatusName"].Text);
            Assert.Equal(90m, desk.Card("oWx001"));

            desk.Dialogs.Clear();
            // A bad change amount raises only an error message, with no confirmation before it.
            row.Controls["tbx_Recede_Amt"].Text = "abc";
            desk.Click(row, "btnIn", "OK");
            Assert.Equal(new[] { "找零金额不正确" }, desk.Dialogs);
            row.Controls["tbx_Recede_Amt"].Text = "3";
            // Settling with 3 change puts it back on the card: 90 + 3 = 93.
            desk.Click(row, "btnIn", "Yes", "OK");
            Assert.Equal("已完成", row.Controls["lb_StatusName"].Text);
            Assert.False(row.Controls["btnIn"].Enabled);
            Assert.Equal(93m, desk.Card("oWx001"));
        }

        [Fact]
        public void Order_ErrorCodesShowTheirMessages_AndIgnore()
        {
            desk.Click(desk.Helper, "button1");
            // Order 5 is refused with a timeout message, and its status stays unchanged.
            desk.Click(desk.Row(5), "btnIn", "Yes", "OK");
            Assert.Equal("该订单已超时5分钟，不能收款。", desk.Dialogs.Last());
            Assert.Equal("未处理", desk.Row(5).Controls["lb_StatusName"].Text);

            // Order 11 is already collected, so ignoring it fails with a message.
            desk.Click(desk.Row(11), "btnClose", "OK");
            Assert.Equal("忽略失败：该订单已收款，不能进行忽略", desk.Dialogs.Last());

            desk.Click(desk.Row(10), "btnClose");
            Assert.Equal("已忽略", desk.Row(10).Controls["lb_StatusName"].Text);
            Assert.False(desk.Row(10).Enabled);
        }

        [Fact]
        public void Notice_PopsUpAndViewShowsTheNewTopUpRequest()
        {
            string id = desk.Phone("Weixin_Charge_Request_Add", "oWx003", 20m);
            // Shortens the private polling timer to 100 ms so that the notice appears quickly.
            var timer = (Timer)typeof(M818Helper).GetField("SelectCacheTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(desk.Helper);
            timer.Interval = 100;
            Form popup = null;
            // A WinForms Timer only ticks while messages are pumped, so DoEvents is called until a
            // Message form opens or 5 seconds pass.
            for (var watch = Stopwatch.StartNew(); popup == null && watch.ElapsedMilliseconds < 5000; )
            {
                Application.DoEvents();
                popup = Application.OpenForms.OfType<Message>().FirstOrDefault();
            }
            Assert.NotNull(popup);
            Assert.Equal("新的储值申请", popup.Controls["lb_Title"].Text);
            Assert.Contains("单号 " + id, popup.Controls["lb_Content"].Text);

            // View switches to the top-up list, shows the new request first and closes the popup.
            desk.Click(popup, "btnView");
            Assert.Equal("储值单号", Text("label2"));
            Assert.Equal(id, desk.Ids().First());
            Assert.True(popup.IsDisposed);
        }
    }
}
