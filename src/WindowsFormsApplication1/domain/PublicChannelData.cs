/*
 * Holds the shared channel settings. Equality compares every field except u8_Nop, and the hash is
 * U16_rxUcCode widened to int.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 共用频道: 对应 PublicChannel_Struct
    /// </summary>
    [Serializable]
    public class PublicChannelData
    {
        public PublicChannelData()
        {
            u8_Nop = "";
        }

        public byte Power { get; set; }

        public byte Sel_cal { get; set; }

        public byte ComTxAgc { get; set; }

        public string u8_Nop { get; set; }

        public short U16_rxUcCode { get; set; }

        public byte ComEncypt { get; set; }

        public byte ComEmgCode { get; set; }

        public override bool Equals(object obj)
        {
            PublicChannelData other = obj as PublicChannelData;
            return other != null && GetType() == obj.GetType() && Power == other.Power && Sel_cal == other.Sel_cal
                && ComTxAgc == other.ComTxAgc && U16_rxUcCode == other.U16_rxUcCode
                && ComEncypt == other.ComEncypt && ComEmgCode == other.ComEmgCode;
        }

        public override int GetHashCode()
        {
            // The short widens implicitly, so -1 hashes to -1; equal objects share this field, so
            // their hashes agree.
            return U16_rxUcCode;
        }
    }
}
