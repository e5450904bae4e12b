// 商户后台的替身（stand-in）：本机代替不可获得的微信商户后台网站，仅供开发与测试。
using System;
using System.IO;
using System.Threading;

namespace WeixinServer
{
    static class Program
    {
        /// <summary>
        /// 启动替身后台，参数为监听前缀，默认 http://127.0.0.1:8818/
        /// </summary>
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8818/";
            var server = new MerchantServer(prefix, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
            server.Start();
            Console.WriteLine("商户后台替身已启动：" + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
