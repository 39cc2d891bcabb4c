/*
 * Writes a serializable object graph to a file with BinaryFormatter and reads it back, checking
 * the result against the type the caller expects.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 将对象以二进制格式保存到文件, 以及从文件读回
    /// </summary>
    public class SerializeHelper
    {
        public static void SerializeToBinary(object obj, string path)
        {
            // FileMode.Create replaces an existing file, so a save always overwrites the previous
            // contents.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }

        /// <summary>
        /// 读回 path 中的对象; 对象不是 type 类型时抛出 InvalidCastException
        /// </summary>
        public static object DeserializeFromBinary(Type type, string path)
        {
            // A missing file makes FileMode.Open throw FileNotFoundException before anything is
            // read.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                object obj = new BinaryFormatter().Deserialize(fs);
                if (!type.IsInstanceOfType(obj))
                {
                    throw new InvalidCastException(path);
                }
                return obj;
            }
        }
    }
}
