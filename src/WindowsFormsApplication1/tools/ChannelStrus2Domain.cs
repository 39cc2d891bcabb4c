/*
 * Converts a channel between Channel_Struct and ChannelData. The frequencies are held as eight
 * decimal digits, two a byte ("438.12500" is 43 81 25 00). Option1 holds Power in its low four
 * bits and Sel_cal in its high four; Option2 holds Dup, com, encypt and U8_ovie in bits 0 to 3.
 */
using System;
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    public class ChannelStrus2Domain
    {
        /// <summary>
        /// Unpacks each field of the struct. The struct's Nop bytes are not carried into
        /// ChannelData, and EmgCode becomes its decimal text, so 7 becomes "7".
        /// </summary>
        public static ChannelData convert(MyStrute.Channel_Struct strute_Data)
        {
            ChannelData data = new ChannelData();
            data.RxFreq = getFreq(strute_Data.RxFreq);
            data.TxFreq = getFreq(strute_Data.TxFreq);
            data.Power = (byte)(strute_Data.Option1 & 0x0f);
            // Option1 is a byte, so shifting right by 4 leaves only its high four bits: 0x52 gives
            // Sel_cal 5 and Power 2.
            data.Sel_cal = (byte)(strute_Data.Option1 >> 4);
            data.Dup = (byte)(strute_Data.Option2 & 0x01);
            data.com = (byte)((strute_Data.Option2 >> 1) & 0x01);
            data.encypt = (byte)((strute_Data.Option2 >> 2) & 0x01);
            data.U8_ovie = (byte)((strute_Data.Option2 >> 3) & 0x01);
            data.Wm_Nop = strute_Data.Nop2;
            data.U8_emgCode = strute_Data.EmgCode + "";
            // BitConverter reads in the machine's byte order; on little-endian hardware {0x34,
            // 0x12} gives 0x1234.
            data.U16_rxUcCode = BitConverter.ToInt16(strute_Data.RxUcCode, 0);
            data.U16_TxUcCode = BitConverter.ToInt16(strute_Data.TxUcCode, 0);
            data.U_16Name = StructText.getName(strute_Data.Name);
            return data;
        }

        /// <summary>
        /// flag: 0 写入电台的频道
        /// </summary>
        public static MyStrute.Channel_Struct convert1(ChannelData channelData, int flag)
        {
            MyStrute.Channel_Struct strutData = new MyStrute.Channel_Struct();
            // A null channel is written as a blank one, with zero frequencies and every option 0.
            if (channelData == null)
            {
                channelData = new ChannelData();
            }
            strutData.RxFreq = setFreq(channelData.RxFreq);
            strutData.TxFreq = setFreq(channelData.TxFreq);
            // A Sel_cal above 15 loses its upper bits in the byte cast: 0x12 shifted left by 4 is
            // 0x120, stored as 0x20.
            strutData.Option1 = (byte)((channelData.Power & 0x0f) | (channelData.Sel_cal << 4));
            // Each flag is masked to bit 0 first, so Dup 1, com 0, encypt 1 and U8_ovie 0 give
            // 0x05.
            strutData.Option2 = (byte)((channelData.Dup & 0x01) | ((channelData.com & 0x01) << 1)
                | ((channelData.encypt & 0x01) << 2) | ((channelData.U8_ovie & 0x01) << 3));
            strutData.Nop2 = channelData.Wm_Nop;
            byte emgCode;
            // When parsing fails, as with "", "abc" or any text above 255, TryParse leaves emgCode
            // at 0, and 0 is written.
            byte.TryParse(channelData.U8_emgCode, out emgCode);
            strutData.EmgCode = emgCode;
            strutData.RxUcCode = BitConverter.GetBytes(channelData.U16_rxUcCode);
            strutData.TxUcCode = BitConverter.GetBytes(channelData.U16_TxUcCode);
            strutData.Name = StructText.setName(channelData.U_16Name, 34);
            // Nop is always written as 14 zero bytes.
            strutData.Nop = new byte[14];
            return strutData;
        }

        private static string getFreq(byte[] freq)
        {
            string s = BytesConverter.byteToHexStrDouble(freq);
            // Digits that are all zero mark an unset frequency and map to "".
            if (s.Trim('0').Length == 0)
            {
                return "";
            }
            // Four bytes give eight digits, and the dot goes after the first three digits.
            return s.Substring(0, 3) + "." + s.Substring(3);
        }

        private static byte[] setFreq(string freq)
        {
            string s = (freq ?? "").Replace(".", "");
            if (s.Length == 0)
            {
                return new byte[4];
            }
            // Zeros pad the digits to eight, so "438.125" becomes "438125" and then "43812500";
            // longer text keeps only its first eight digits.
            s = (s + "00000000").Substring(0, 8);
            // Read as hex, each decimal digit maps to its own nibble, so "43812500" gives {0x43,
            // 0x81, 0x25, 0x00} in text order.
            return BytesConverter.strToToHexByte(s, 1);
        }
    }
}
