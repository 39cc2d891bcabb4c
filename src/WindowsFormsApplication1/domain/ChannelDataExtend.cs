/*
 * Holds one radio channel's settings as serializable properties: receive and transmit frequencies,
 * the emergency code, channel type and name are strings, and the other settings are bytes or
 * 16-bit codes. The constructor sets the string fields to empty, so Equals can call Equals on them
 * without first checking for null. Equals compares two instances property by property.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// Marked serializable, so the framework's serializers can write instances; every field is part
    /// of that state, including the ones declared at the end of the class.
    /// </summary>
    [Serializable]
    public class ChannelDataExtend
    {
        private String channelType;
        private byte vailid;
        private byte scanVailid;
        private String rxFreq;
        private String txFreq;
        private byte power;
        private byte wm_Nop;
        private byte dup;
        private byte sel_cal;
        private byte u8_ovie;
        private byte u8_nop;
        private byte u8_nop2;
        private String u8_emgCode;
        private short u16_rxUcCode;
        private short u16_TxUcCode;
        private String u_16Name;

        /// <summary>
        /// Only the string fields are set here. ext stays null and every numeric field starts at
        /// zero. The u8_Nop assignment goes through the property into u8_Nop1, not into the byte
        /// field u8_nop.
        /// </summary>
        public ChannelDataExtend()
        {
            rxFreq = "";
            txFreq = "";
            u_16Name = "";
            u8_Nop = "";
            channelType = "";
            u8_emgCode = "";
        }

        public string ChannelType
        {
            get { return channelType; }
            set { channelType = value; }
        }

        public byte Vailid
        {
            get { return vailid; }
            set { vailid = value; }
        }

        public byte ScanVailid
        {
            get { return scanVailid; }
            set { scanVailid = value; }
        }

        public String RxFreq
        {
            get { return rxFreq; }
            set { rxFreq = value; }
        }

        public String TxFreq
        {
            get { return txFreq; }
            set { txFreq = value; }
        }

        public byte Power
        {
            get { return power; }
            set { power = value; }
        }

        public byte Wm_Nop
        {
            get { return wm_Nop; }
            set { wm_Nop = value; }
        }

        public byte Dup
        {
            get { return dup; }
            set { dup = value; }
        }

        /// <summary>
        /// Backed by encypt1, which is declared with the other late fields at the end of the class.
        /// </summary>
        public byte encypt
        {
            get { return encypt1; }
            set { encypt1 = value; }
        }

        public byte com
        {
            get { return com1; }
            set { com1 = value; }
        }

        public byte Sel_cal
        {
            get { return sel_cal; }
            set { sel_cal = value; }
        }

        public byte U8_ovie
        {
            get { return u8_ovie; }
            set { u8_ovie = value; }
        }

        public byte U8_nop
        {
            get { return u8_nop; }
            set { u8_nop = value; }
        }

        public byte U8_nop2
        {
            get { return u8_nop2; }
            set { u8_nop2 = value; }
        }

        public String U8_emgCode
        {
            get { return u8_emgCode; }
            set { u8_emgCode = value; }
        }

        public short U16_rxUcCode
        {
            get { return u16_rxUcCode; }
            set { u16_rxUcCode = value; }
        }

        public short U16_TxUcCode
        {
            get { return u16_TxUcCode; }
            set { u16_TxUcCode = value; }
        }

        public String U_16Name
        {
            get { return u_16Name; }
            set { u_16Name = value; }
        }

        /// <summary>
        /// This string property is separate from the byte property U8_nop. The two names differ
        /// only in letter case, and each has its own storage.
        /// </summary>
        public String u8_Nop
        {
            get { return u8_Nop1; }
            set { u8_Nop1 = value; }
        }

        public String ext
        {
            get { return ext1; }
            set { ext1 = value; }
        }

        /// <summary>
        /// Returns true only when obj has exactly the same runtime type and every compared property
        /// matches, so an instance of a subclass never equals an instance of this class.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (GetType() != obj.GetType())
            { return false; }
            else
            {
                ChannelDataExtend p = (ChannelDataExtend)obj;
                // Wm_Nop, U8_nop, U8_nop2, u8_Nop and ext take no part in the comparison, so two
                // channels that differ only in those are equal. The string comparisons are ordinal
                // and case-sensitive: names "A" and "a" make two channels unequal. ChannelType,
                // RxFreq, TxFreq and U_16Name must be non-null on this side, which holds from the
                // constructor unless a setter assigns null. U8_emgCode uses the string ==
                // operator, which accepts null on either side.
                if (ChannelType.Equals(p.ChannelType) && this.com == p.com && this.Dup == p.Dup && this.encypt == p.encypt
                   && this.Power == p.Power && this.RxFreq.Equals(p.RxFreq) && this.ScanVailid == p.ScanVailid && this.Sel_cal == p.Sel_cal
                   && this.TxFreq.Equals(p.TxFreq) && this.U_16Name.Equals(p.U_16Name) && this.U16_rxUcCode == p.U16_rxUcCode
                   && this.U16_TxUcCode == p.U16_TxUcCode && this.U8_emgCode == p.U8_emgCode && p.U8_ovie == this.U8_ovie
                   && p.Vailid == this.Vailid)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Storage for encypt, com, u8_Nop and ext. ext1 is never assigned by the constructor, so
        /// ext reads null on a new instance.
        /// </summary>
        private byte encypt1;

        private byte com1;

        private String u8_Nop1;

        private String ext1;
    }
}
