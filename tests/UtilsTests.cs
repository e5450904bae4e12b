/*
 * Checks the shared helpers on their own: the MD5 text format, DataTable and DataSet serialization
 * round trips, and an HTTP read where nothing answers.
 */
using System.Data;
using System.Text;
using DRASANO.Common.Utils;
using Xunit;

namespace CyraRio.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void GetMD5_IsUpperCaseHex()
        {
            // This is the MD5 digest of "abc", expected in upper-case hex.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", CryptographyUtils.GetMD5("abc"));
        }

        [Fact]
        public void Serialize_RoundTripsAndRejectsTextThatIsNotBase64()
        {
            var table = new DataTable("Weixin_Net_Bar");
            table.Columns.Add("Net_ID", typeof(int));
            table.Rows.Add(7);
            var back = (DataTable)SerializeUtils.DeSerialize(SerializeUtils.Serialize(table));
            Assert.Equal(7, back.Rows[0]["Net_ID"]);
            // Input that is not Base64 makes DeSerialize return null rather than throw.
            Assert.Null(SerializeUtils.DeSerialize("不是Base64"));

            var ds = new DataSet();
            ds.Tables.Add(table);
            Assert.Equal(7, SerializeUtils.DeSerializeDs(SerializeUtils.SerializeDs(ds)).Tables["Weixin_Net_Bar"].Rows[0]["Net_ID"]);
        }

        [Fact]
        public void StreamReader_WhereNothingListens_LeavesMessageNull()
        {
            // Nothing listens on port 1 of the loopback address, so the read fails and Message
            // stays null.
            Assert.Null(StreamReaderUtils.StreamReader("http://127.0.0.1:1/", Encoding.UTF8).Message);
        }
    }
}
