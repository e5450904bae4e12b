using System;
using System.IO;
using System.Net;
using System.Text;

namespace DRASANO.Common.Utils
{
    /// <summary>
    /// 网页读取工具类，以GET方式请求地址并读取返回内容
    /// </summary>
    public sealed class StreamReaderUtils
    {
        /// <summary>
        /// The private constructor means the class is used only through its static method.
        /// </summary>
        private StreamReaderUtils()
        {
        }

        /// <summary>
        /// 读取地址返回的内容
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="encoding">返回内容的编码</param>
        /// <returns>读取结果，请求失败时Message为null</returns>
        public static StreamReaderResult StreamReader(string url, Encoding encoding)
        {
            var result = new StreamReaderResult();
            // Any exception is swallowed, including WebException for HTTP error statuses, so
            // Message stays null and callers must treat null as failure.
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                // Disposing the response releases its connection even when reading fails.
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    result.Message = reader.ReadToEnd();
                }
            }
            catch (Exception) { }
            return result;
        }//public static StreamReaderResult StreamReader(string url, Encoding encoding)
    }//Class StreamReaderUtils

    /// <summary>
    /// 网页读取结果
    /// </summary>
    public class StreamReaderResult
    {
        /// <summary>
        /// 返回内容
        /// </summary>
        public string Message { get; set; }
    }//Class StreamReaderResult
}//namespace DRASANO.Common.Utils
