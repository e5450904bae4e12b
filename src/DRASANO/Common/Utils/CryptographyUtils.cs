/*
 * Produces an MD5 digest of a string's UTF-8 bytes as 32 uppercase hexadecimal characters.
 */
using System.Security.Cryptography;
using System.Text;

namespace DRASANO.Common.Utils
{
    /// <summary>
    /// 加密工具类，提供MD5的加密工具
    /// </summary>
    public sealed class CryptographyUtils
    {
        /// <summary>
        /// The private constructor blocks instances, so only the static method is used.
        /// </summary>
        private CryptographyUtils()
        {
        }
        /// <summary>
        /// 得到md5字符串
        /// </summary>
        /// <returns></returns>
        public static string GetMD5(string strMd5)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] buf = Encoding.UTF8.GetBytes(strMd5);
            buf = md5.ComputeHash(buf);
            StringBuilder sb = new StringBuilder();
            foreach (var t in buf)
            {
                // Each byte becomes two digits, e.g. 0x0a gives "0A".
                sb.Append(t.ToString("x2").ToUpper());
            }
            return sb.ToString();
        }
    }//Class CryptographyUtils

}//namespace DRASANO.Common.Utils
