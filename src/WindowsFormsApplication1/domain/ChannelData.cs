/*
 * Carries one channel in editable form: frequencies as decimal text, option flags as separate
 * bytes, U8_emgCode as text and the name as a string. ChannelStrus2Domain converts it to and from
 * Channel_Struct.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 写入电台的频道数据; Globals.convert / convert1 与 ChannelDataExtend 互相转换
    /// </summary>
    [Serializable]
    public class ChannelData
    {
        public ChannelData()
        {
            // Strings start as "" so convert1 never meets null text here; setFreq turns "" into
            // four zero bytes, and byte.TryParse of "" yields 0.
            RxFreq = "";
            TxFreq = "";
            U_16Name = "";
            U8_emgCode = "";
            u8_Nop = "";
        }

        public string RxFreq { get; set; }

        public string TxFreq { get; set; }

        public byte Power { get; set; }

        public byte Wm_Nop { get; set; }

        public byte Dup { get; set; }

        public byte encypt { get; set; }

        public byte com { get; set; }

        public byte Sel_cal { get; set; }

        public byte U8_ovie { get; set; }

        public byte U8_nop { get; set; }

        public byte U8_nop2 { get; set; }

        public string U8_emgCode { get; set; }

        public short U16_rxUcCode { get; set; }

        public short U16_TxUcCode { get; set; }

        public string U_16Name { get; set; }

        public string u8_Nop { get; set; }
    }
}
