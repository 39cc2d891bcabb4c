/*
 * Converts between the marshaled PublicEncty_Struct and the DcrWpf.domain.PublicEncty object in
 * both directions. convert turns the two 4-byte arrays into UInt32 values and decodes Nop as text
 * with the system default encoding; convert1 reverses this, producing arrays of the sizes the
 * struct's SizeConst attributes require.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Text;
using WindowsFormsApplication1.domain;
using DcrWpf.domain;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 结构体【PublicEncty_Struct】和PublicEncty 之间的转换
    /// </summary>
    public class PublicEnctyStrus2Domain
    {
        /// <summary>
        /// BitConverter.ToUInt32 reads four bytes from index 0 in host byte order, so each
        /// SelEncryptValid array needs at least 4 bytes; the marshaled struct supplies exactly 4.
        /// </summary>
        public static DcrWpf.domain.PublicEncty convert(MyStrute.PublicEncty_Struct strute_Data)
        {
            return new DcrWpf.domain.PublicEncty
            {
                ComEncryptKey = strute_Data.ComEncryptKey,
                ComEncryptOn = strute_Data.ComEncryptOn,
                EncryptKind = strute_Data.EncryptKind,
                SelEncryptKind = strute_Data.SelEncryptKind,
                SelEncryptValid1 = BitConverter.ToUInt32(strute_Data.SelEncryptValid1, 0),
                SelEncryptValid2 = BitConverter.ToUInt32(strute_Data.SelEncryptValid2, 0),
                Nop = Encoding.Default.GetString(strute_Data.Nop)
            };
        }

        public static MyStrute.PublicEncty_Struct convert1(DcrWpf.domain.PublicEncty channelData)
        {
            MyStrute.PublicEncty_Struct strute_data=new MyStrute.PublicEncty_Struct();
            strute_data.ComEncryptKey = channelData.ComEncryptKey;
            strute_data.ComEncryptOn = channelData.ComEncryptOn;
            strute_data.EncryptKind = channelData.EncryptKind;
            strute_data.SelEncryptKind = channelData.SelEncryptKind;
            // GetBytes on a UInt32 gives 4 bytes, matching SizeConst = 4.
            strute_data.SelEncryptValid1 = BitConverter.GetBytes(channelData.SelEncryptValid1);
            strute_data.SelEncryptValid2 = BitConverter.GetBytes(channelData.SelEncryptValid2);
            // Nop must be exactly 3 bytes to marshal, so the encoded text is cut to 3 bytes or
            // zero-filled: "abcd" keeps 'a','b','c', and "ab" gives 'a','b',0.
            byte[] nop = new byte[3];
            byte[] temp = System.Text.Encoding.Default.GetBytes(channelData.Nop);
            if (temp.Length > 3)
                Array.Copy(temp, 0, nop, 0, 3);
            else
                Array.Copy(temp, 0, nop, 0, temp.Length);
            strute_data.Nop = nop;  
            return strute_data;
        }
    }
}
