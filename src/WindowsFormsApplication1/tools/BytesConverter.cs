/*
 * Converts protocol structs to and from raw bytes by copying them through unmanaged memory. It
 * also computes an 8-bit sum check, writes bytes as hex text and parses hex text back into bytes.
 * ChannelStrus2Domain uses the hex helpers to hold each frequency as two decimal digits per byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 协议结构体与字节数组之间的转换, 十六进制文字, 和校验
    /// </summary>
    public class BytesConverter
    {
        public static byte[] StructToBytes(object structObj)
        {
            // Marshal.SizeOf gives the unmanaged layout size, which follows the struct's
            // marshalling attributes and can differ from its managed size.
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                // fDeleteOld is false because the freshly allocated buffer holds no earlier
                // structure to free.
                Marshal.StructureToPtr(structObj, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                // The finally block frees the unmanaged buffer even when marshalling throws.
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// 从 bytes 的开头读出 type 结构体; bytes 比结构体短时返回 null
        /// </summary>
        public static object BytesToStruct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            // Longer arrays are accepted; only their first size bytes are read.
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, 0, ptr, size);
                return Marshal.PtrToStructure(ptr, type);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// 累加和校验: 所有字节之和的低 8 位
        /// </summary>
        public static byte SumCheck(byte[] bytes)
        {
            int sum = 0;
            foreach (byte b in bytes)
            {
                sum += b;
            }
            // The cast keeps the low 8 bits: {0xFF, 0x02} sums to 0x101, giving 0x01.
            return (byte)sum;
        }

        /// <summary>
        /// 按顺序每字节两位十六进制: {0x04, 0x38, 0x50} 得 "043850"
        /// </summary>
        public static string byteToHexStrDouble(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public static string byteToHexStr1(byte[] bytes)
        {
            // Gives exactly the same output as byteToHexStrDouble.
            return byteToHexStrDouble(bytes);
        }

        /// <summary>
        /// 十六进制文字按两位一字节转换, 奇数位时前面补 0: "12345" 得 {0x01, 0x23, 0x45};
        /// order 为 1 时按文字顺序, 否则倒序
        /// </summary>
        public static byte[] strToToHexByte(string hexString, int order)
        {
            if (hexString.Length % 2 != 0)
            {
                hexString = "0" + hexString;
            }
            // An empty string gives an empty array.
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // With order other than 1, "1234" gives {0x34, 0x12}; non-hex characters make
                // Convert.ToByte throw FormatException.
                bytes[order == 1 ? i : bytes.Length - 1 - i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
