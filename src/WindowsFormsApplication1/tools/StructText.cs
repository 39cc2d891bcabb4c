/*
 * Packs text and numeric ids into fixed-size byte fields of the device structs and unpacks them;
 * the Struct2Domain converters call these pairs in both directions.
 */
using System;
using System.Text;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 结构体中名称、号码的读写: UTF-16 名称以 '\0' 结束, 号码按十进制数字每两位一字节保存
    /// </summary>
    public class StructText
    {
        public static string getName(byte[] bytes)
        {
            string s = Encoding.Unicode.GetString(bytes);
            int end = s.IndexOf('\0');
            // With no '\0' the field was filled to its last byte, so the whole decoded string is
            // the name.
            return end < 0 ? s : s.Substring(0, end);
        }

        /// <summary>
        /// 名称加 '\0' 后编码, 截断或补零到 size 字节
        /// </summary>
        public static byte[] setName(string name, int size)
        {
            byte[] bytes = new byte[size];
            byte[] temp = Encoding.Unicode.GetBytes((name ?? "") + '\0');
            // Copying at most size bytes cuts an overlong name; "Ann" takes 8 bytes with its
            // terminator and the rest stays zero.
            Array.Copy(temp, 0, bytes, 0, Math.Min(size, temp.Length));
            return bytes;
        }

        /// <summary>
        /// 号码 "12345" 放在 size 字节的末尾: {0x00, 0x01, 0x23, 0x45}; order 不为 1 时倒序 (低位在前)
        /// </summary>
        public static byte[] setId(string id, int size, int order)
        {
            byte[] bytes = new byte[size];
            if (string.IsNullOrEmpty(id))
            {
                return bytes;
            }
            byte[] ids = BytesConverter.strToToHexByte(id, 1);
            int n = Math.Min(size, ids.Length);
            // Right-aligns the packed digits; when they are longer than size, only the last size
            // bytes are kept, so leading digits are lost.
            Array.Copy(ids, ids.Length - n, bytes, size - n, n);
            if (order != 1)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }

        /// <summary>
        /// setId 的反向; 号码为 0 时返回 ""
        /// </summary>
        public static string getId(byte[] bytes, int order)
        {
            // Cloned so the reversal below leaves the caller's struct array untouched.
            byte[] temp = (byte[])bytes.Clone();
            if (order != 1)
            {
                Array.Reverse(temp);
            }
            long id;
            // Parsing as a long drops the zeros setId padded in front; text that fails to parse
            // leaves id at 0, which also returns "".
            long.TryParse(BytesConverter.byteToHexStrDouble(temp), out id);
            return id == 0 ? "" : id + "";
        }
    }
}
