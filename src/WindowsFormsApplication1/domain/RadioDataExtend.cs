/*
 * Holds one broadcast radio preset: validity and scan flags, a frequency string, an option byte, a
 * name and a nop string. Two presets are compared by value. The constructor gives Freq and nop
 * empty strings but leaves Name null, and Equals handles that through the static String.Equals.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    [Serializable]
    public class RadioDataExtend
    {
        private byte vailid;
        private byte scanVailid;
        private String freq;
        private byte option;
        private String name;

        /// <summary>
        /// Name is left null here, unlike Freq and nop.
        /// </summary>
        public RadioDataExtend()
        {
            freq = "";
            nop = "";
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

        public String Freq
        {
            get { return freq; }
            set { freq = value; }
        }

        public byte Option
        {
            get { return option; }
            set { option = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String nop
        {
            get { return nop1; }
            set { nop1 = value; }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (GetType() != obj.GetType())
            {
                return false;
            }
            else
            {
                RadioDataExtend p = (RadioDataExtend)obj;
                // Freq and nop are compared with instance Equals, so they must be non-null on this
                // side. Name uses the static String.Equals, so two null names match, while null
                // against "" does not. All these comparisons are ordinal.
                if (this.Freq.Equals(p.Freq) && String.Equals(this.Name, p.Name) && this.nop.Equals(p.nop) && this.Option == p.Option
                   && this.ScanVailid == p.ScanVailid && this.Vailid == p.Vailid)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        private String nop1;
    }
}
