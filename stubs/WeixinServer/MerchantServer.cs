// 商户后台的替身（stand-in）：本机代替不可获得的微信商户后台网站，仅供开发与测试。
// 数据从 data.xml 读入内存中的 DataSet，按程序调用的接口约定逐个 Act 计算应答。
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using DRASANO.Common.Utils;

namespace WeixinServer
{
    /// <summary>
    /// 商户后台替身：HttpListener 监听，按 Act 读写内存数据
    /// </summary>
    public class MerchantServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// 内存数据：商户、会员（会员卡余额）、上机单、储值申请、待弹出的消息
        /// </summary>
        public DataSet Data { get; private set; }

        public MerchantServer(string prefix, string dataFile)
        {
            var none = new DateTime(1900, 1, 1);
            Data = new DataSet("WeixinServer");
            AddTable("Agent", "Agent_ID", typeof(int), "Key", typeof(string));
            AddTable("Member", "OpenID", typeof(string), "Agent_ID", typeof(int), "NickName", typeof(string), "Card_Amt", typeof(decimal));
            AddTable("Weixin_Net_Bar", "Net_ID", typeof(int), "OpenID", typeof(string), "Agent_ID", typeof(int), "NickName", typeof(string),
                "Pay_Amt", typeof(decimal), "Recede_Amt", typeof(decimal), "Status", typeof(int),
                "Create_Date", typeof(DateTime), "Start_Date", typeof(DateTime), "End_Date", typeof(DateTime));
            AddTable("Weixin_Charge_Request", "Request_ID", typeof(int), "OpenID", typeof(string), "Agent_ID", typeof(int), "NickName", typeof(string),
                "Pay_Amt", typeof(decimal), "Charge_Amt", typeof(decimal), "Status", typeof(int), "Create_Date", typeof(DateTime));
            AddTable("Member_Cache", "Agent_ID", typeof(int), "Message", typeof(string));
            Data.Tables["Weixin_Net_Bar"].Columns["Recede_Amt"].DefaultValue = 0m;
            Data.Tables["Weixin_Net_Bar"].Columns["Start_Date"].DefaultValue = none;
            Data.Tables["Weixin_Net_Bar"].Columns["End_Date"].DefaultValue = none;
            Data.Tables["Weixin_Charge_Request"].Columns["Charge_Amt"].DefaultValue = 0m;
            Data.ReadXml(dataFile, XmlReadMode.IgnoreSchema);
            listener.Prefixes.Add(prefix);
        }

        private void AddTable(string name, params object[] columns)
        {
            var table = Data.Tables.Add(name);
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;//监听已关闭
                }
                string answer;
                lock (Data)
                {
                    answer = Answer(context.Request.QueryString);
                }
                byte[] buffer = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// 按 Act 计算应答；验证串不对时答"0"（列表数据和消息答空）
        /// </summary>
        private string Answer(NameValueCollection q)
        {
            string act = q["Act"];
            DataRow agent = Data.Tables["Agent"].Rows.Cast<DataRow>().FirstOrDefault(a => a["Agent_ID"].ToString() == q["AgentID"]);
            if (agent == null || CryptographyUtils.GetMD5(agent["Agent_ID"].ToString() + agent["Key"]) != q["Key"])
                return act != null && (act.EndsWith("_PageData") || act == "Weixin_User_MemberCacheGet") ? "" : "0";
            int agentId = (int)agent["Agent_ID"];
            switch (act)
            {
                case "Weixin_Net_Bar_GetList_PageInfo":
                    return PageInfo(List("Weixin_Net_Bar", "Net_ID", agentId, q), q);
                case "Weixin_Net_Bar_GetList_PageData":
                    return PageData(List("Weixin_Net_Bar", "Net_ID", agentId, q), q);
                case "Weixin_Charge_Request_GetList_PageInfo":
                    return PageInfo(List("Weixin_Charge_Request", "Request_ID", agentId, q), q);
                case "Weixin_Charge_Request_GetList_PageData":
                    return PageData(List("Weixin_Charge_Request", "Request_ID", agentId, q), q);
                case "Weixin_Charge_Request_EditCharge_Status":
                    return EditCharge_Status(agentId, q);
                case "Weixin_Net_Bar_EditNet_Status":
                    return EditNet_Status(agentId, q);
                case "Weixin_User_MemberCacheGet":
                    return MemberCacheGet(agentId);
                case "Weixin_Net_Bar_Add":
                    return Add("Weixin_Net_Bar", "Net_ID", 0, "新的上机单", agentId, q);
                case "Weixin_Charge_Request_Add":
                    return Add("Weixin_Charge_Request", "Request_ID", 1, "新的储值申请", agentId, q);
            }
            return "0";
        }

        private static int Int(NameValueCollection q, string name, int none)
        {
            int value;
            return int.TryParse(q[name], out value) ? value : none;
        }

        /// <summary>
        /// 商户的记录，新的在前；n 为单号，-1 为全部
        /// </summary>
        private DataRow[] List(string tableName, string idColumn, int agentId, NameValueCollection q)
        {
            int n = Int(q, "n", -1);
            return Data.Tables[tableName].Rows.Cast<DataRow>()
                .Where(r => (int)r["Agent_ID"] == agentId && (n == -1 || (int)r[idColumn] == n))
                .OrderByDescending(r => (DateTime)r["Create_Date"]).ThenByDescending(r => (int)r[idColumn])
                .ToArray();
        }

        private static string PageInfo(DataRow[] rows, NameValueCollection q)
        {
            int size = Int(q, "size", 10);
            return ((rows.Length + size - 1) / size).ToString();
        }

        private static string PageData(DataRow[] rows, NameValueCollection q)
        {
            int size = Int(q, "size", 10);
            int page = Int(q, "c", 1);
            if (rows.Length == 0) return "";
            DataTable table = rows[0].Table.Clone();
            foreach (DataRow row in rows.Skip((page - 1) * size).Take(size))
                table.ImportRow(row);
            return SerializeUtils.Serialize(table);
        }

        private DataRow Find(string tableName, string idColumn, int id, int agentId)
        {
            return Data.Tables[tableName].Rows.Cast<DataRow>().FirstOrDefault(r => (int)r[idColumn] == id && (int)r["Agent_ID"] == agentId);
        }

        private DataRow Member(string openId, int agentId)
        {
            return Data.Tables["Member"].Rows.Cast<DataRow>().FirstOrDefault(m => (string)m["OpenID"] == openId && (int)m["Agent_ID"] == agentId);
        }

        /// <summary>
        /// 储值申请：Status 1 储值（加到会员卡），2 忽略
        /// </summary>
        private string EditCharge_Status(int agentId, NameValueCollection q)
        {
            int id = Int(q, "RequestID", -1), status = Int(q, "Status", -1);
            if (id == -1 || status == -1) return "-1";
            DataRow row = Find("Weixin_Charge_Request", "Request_ID", id, agentId);
            if (row == null) return "0";
            int now = (int)row["Status"];
            if (status == 1)
            {
                decimal charge;
                if (now != 0) return "9";
                if (!decimal.TryParse(q["ChargeAmt"], out charge)) return "-1";
                if (charge < 1) return "10";
                DataRow member = Member((string)row["OpenID"], agentId);
                member["Card_Amt"] = (decimal)member["Card_Amt"] + charge;
                row["Charge_Amt"] = charge;
            }
            else if (status == 2)
            {
                if (now == 1) return "8";
                if (now == 2) return "3";
            }
            else return "0";
            row["Status"] = status;
            return "1";
        }

        /// <summary>
        /// 上机单：Status 2 收款（从会员卡扣款），1 结账（找零退回会员卡），3 忽略
        /// </summary>
        private string EditNet_Status(int agentId, NameValueCollection q)
        {
            int id = Int(q, "NetID", -1), status = Int(q, "Status", -1);
            if (id == -1 || status == -1) return "-1";
            DataRow row = Find("Weixin_Net_Bar", "Net_ID", id, agentId);
            if (row == null) return "0";
            DataRow member = Member((string)row["OpenID"], agentId);
            int now = (int)row["Status"];
            decimal pay = (decimal)row["Pay_Amt"];
            if (status == 2)
            {
                if (now != 0) return "3";
                if ((DateTime)row["Create_Date"] < DateTime.Now.AddMinutes(-5)) return "7";
                if ((decimal)member["Card_Amt"] < pay) return "2";
                member["Card_Amt"] = (decimal)member["Card_Amt"] - pay;
                row["Start_Date"] = DateTime.Now;
            }
            else if (status == 1)
            {
                decimal recede;
                if (now == 0) return "4";
                if (now != 2) return "3";
                if (!decimal.TryParse(q["RecedeAmt"], out recede)) return "-1";
                if (recede > pay) return "6";
                member["Card_Amt"] = (decimal)member["Card_Amt"] + recede;
                row["Recede_Amt"] = recede;
                row["End_Date"] = DateTime.Now;
            }
            else if (status == 3)
            {
                if (now == 1 || now == 2) return "5";
                if (now == 3) return "3";
            }
            else return "0";
            row["Status"] = status;
            return "1";
        }

        /// <summary>
        /// 取出商户最早的一条待弹出消息 "Operat|Title|Content"
        /// </summary>
        private string MemberCacheGet(int agentId)
        {
            DataRow notice = Data.Tables["Member_Cache"].Rows.Cast<DataRow>().FirstOrDefault(r => (int)r["Agent_ID"] == agentId);
            if (notice == null) return "";
            string message = (string)notice["Message"];
            Data.Tables["Member_Cache"].Rows.Remove(notice);
            return message;
        }

        /// <summary>
        /// 手机端：会员下上机单或储值申请，并为商户排入一条消息
        /// </summary>
        private string Add(string tableName, string idColumn, int operat, string title, int agentId, NameValueCollection q)
        {
            decimal payAmt;
            if (q["OpenID"] == null || !decimal.TryParse(q["PayAmt"], out payAmt)) return "-1";
            DataRow member = Member(q["OpenID"], agentId);
            if (member == null) return "0";
            DataTable table = Data.Tables[tableName];
            int id = table.Rows.Count == 0 ? 1 : table.Rows.Cast<DataRow>().Max(r => (int)r[idColumn]) + 1;
            DataRow row = table.NewRow();
            row[idColumn] = id;
            row["OpenID"] = member["OpenID"];
            row["Agent_ID"] = agentId;
            row["NickName"] = member["NickName"];
            row["Pay_Amt"] = payAmt;
            row["Status"] = 0;
            row["Create_Date"] = DateTime.Now;
            table.Rows.Add(row);
            Data.Tables["Member_Cache"].Rows.Add(agentId, operat + "|" + title + "|会员【" + member["NickName"] + "】单号 " + id + "，金额 ￥" + payAmt.ToString("f2"));
            return id.ToString();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
