/*
 * Turns objects into Base64 text of BinaryFormatter output and back, and DataSets into raw byte
 * arrays and back. M818Helper reads page data through DeSerialize, which hides failures by
 * returning null. The DataSet pair lets exceptions propagate.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DRASANO.Common.Utils
{
    /// <summary>
    /// 序列化方法，用来实现对象数据的序列化.
    /// </summary>
    public sealed class SerializeUtils
    {
        /// <summary>
        /// 对象序列化函数，将对象序列化为string类型.
        /// </summary>
        /// <param name="obj">虚拟层对象.</param>
        /// <returns>返回string.</returns>
        public static string Serialize(object obj)
        {
            // A null input returns null without serializing.
            string serializedObject = null;
            if (obj != null)
            {
                IFormatter formatter = new BinaryFormatter();
                using (Stream stream = new MemoryStream())
                {
                    formatter.Serialize(stream, obj);
                    long iLength = stream.Length;
                    var buffer = new byte[iLength];
                    // After Serialize the position is at the end, so without this seek the Read
                    // would copy nothing.
                    stream.Seek(0, SeekOrigin.Begin);
                    // Convert.ToInt32 throws if the stream exceeds int.MaxValue bytes.
                    stream.Read(buffer, 0, Convert.ToInt32(iLength));
                    stream.Close();
                    serializedObject = Convert.ToBase64String(buffer);
                }
            }
            return serializedObject;
        }//public static string Serialize(object obj)

        /// <summary>
        /// 序列化对象，反序列化为虚拟层对象.
        /// </summary>
        /// <param name="serializedObject">待反序列化的数据.</param>
        /// <returns>虚拟层对象.</returns>
        public static object DeSerialize(object serializedObject)
        {
            object deSerializedObject = null;
            if (serializedObject != null)
            {
                // Bad Base64 or a corrupt stream is caught, and the method returns null.
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    // Any object works as input, because its ToString text is decoded.
                    byte[] buffer = Convert.FromBase64String(serializedObject.ToString());
                    using (Stream stream = new MemoryStream(buffer))
                    {
                        deSerializedObject = formatter.Deserialize(stream);
                        stream.Close();
                    }
                }
                catch (Exception) { }
            }
            return deSerializedObject;
        }

        #region 序列化实体AJAX调用

        /// <summary>
        /// 序列化DataSet.
        /// </summary>
        /// <param name="dsOriginal">DataSet.</param>
        /// <returns>序列化后的字节数组.</returns>
        public static byte[] SerializeDs(DataSet dsOriginal)
        {
            byte[] streamByte = null;
            var stmOutput = new MemoryStream();
            IFormatter formatter = new BinaryFormatter();
            // This sets the caller's DataSet to write its data in binary instead of XML; the
            // setting stays on that object after the call.
            dsOriginal.RemotingFormat = SerializationFormat.Binary;
            formatter.Serialize(stmOutput, dsOriginal);
            streamByte = stmOutput.ToArray();
            stmOutput.Close();
            stmOutput.Dispose();
            return streamByte;
        }//public static byte[] SerializeDs(DataSet dsOriginal) 

        /// <summary>
        /// 反序列化DataSet，返回DataSet对象.
        /// </summary>
        /// <param name="buff">待反序列化的字节数组.</param>
        /// <returns>DataSet对象.</returns>
        public static DataSet DeSerializeDs(byte[] buff)
        {
            DataSet dsDeserialized = null;
            MemoryStream stmInput = new MemoryStream(buff);
            IFormatter formatter = new BinaryFormatter();
            // The cast throws InvalidCastException when the bytes hold something other than a
            // DataSet.
            dsDeserialized = (DataSet)formatter.Deserialize(stmInput);//强制类型
            return dsDeserialized;
        }//public static DataSet DeSerializeDs(byte[] buff) 

        #endregion
    }//Class SerializeUtils
}//namespace DRASANO.Common.Utils
