/*
 * Converts a radio channel between its raw struct and its editable form. convert1 stores the
 * frequency as three bytes by parsing the decimal digits as hex, so each digit fills one nibble.
 * It stores the name as null-terminated UTF-16 in 34 bytes. convert reads the frequency back by
 * parsing BytesConverter's text of those bytes as an integer and dividing by 100, and it ends the
 * name at the first null character.
 */
using System;
using System.Text;
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    public class RadioStrus2Domain
    {
        public static domain.RadioData convert(domain.MyStrute.Radio_Struct strute_Data)
        {
            domain.RadioData radioData = new domain.RadioData();
            string str = BytesConverter.byteToHexStr1(strute_Data.Freq);
            int freq = 0;
            try
            {
                freq = int.Parse(str);
            }
            catch (Exception)
            { }
            radioData.Freq = (freq / 100.0f) + "";

            // The name ends at the first '\0'; a name cut at 34 bytes has none and is taken whole.
            radioData.Name = Encoding.Unicode.GetString(strute_Data.Name).Split('\0')[0];
            // nop keeps the full decoded name buffer, including the terminator and anything after
            // it.
            radioData.nop = Encoding.Unicode.GetString(strute_Data.Name);
            radioData.Option = strute_Data.Option;


            return radioData;
        }
        public static domain.MyStrute.Radio_Struct convert1(domain.RadioData strute_Data)
        {
            byte[] Freq =new byte[3];

            domain.MyStrute.Radio_Struct strutData = new domain.MyStrute.Radio_Struct();
            string f, b;
            // Example: "438.5" splits into f="438" and b="5", which is padded to "50". With no
            // decimal point, b becomes "0".
            if (strute_Data.Freq.IndexOf(".") > 0)
            {
                f = strute_Data.Freq.Substring(0, strute_Data.Freq.IndexOf("."));
                b = strute_Data.Freq.Substring(strute_Data.Freq.IndexOf(".") + 1,
                    strute_Data.Freq.Length - strute_Data.Freq.IndexOf(".") - 1);
                if (b.Length == 1) b += "0";
            }
            else
            {
                f = strute_Data.Freq;
                b = "0";
            }
            // For "438", Freq[0]=0x04 and Freq[1]=0x38, and "50" later gives Freq[2]=0x50. An
            // integer part of any other length goes whole into Freq[1], and a part whose hex value
            // exceeds 0xFF throws OverflowException.
            if (f.Length == 3)
            {
                Freq[0] = Convert.ToByte(f.Substring(0, 1), 16);
                Freq[1] = Convert.ToByte(f.Substring(1, 2), 16);
            }
            else
            {
                Freq[0] = 0x00;
                Freq[1] = Convert.ToByte(f, 16);
            }
            Freq[2] = Convert.ToByte(b, 16);
            strutData.Freq = Freq;
            byte[] name = new byte[34];
            // The appended '\0' is the terminator convert looks for. A name of 17 or more
            // characters encodes past 34 bytes and is cut, which drops that terminator; convert
            // then takes the whole buffer.
            byte[] temp2 = Encoding.Unicode.GetBytes(strute_Data.Name + '\0');
            if (temp2.Length > 34) Array.Copy(temp2, 0, name, 0, 34);
            else Array.Copy(temp2, 0, name, 0, temp2.Length);

            strutData.Name = name;
            byte[] nop = new byte[26];
            // nop is encoded with the system default code page and then cut or zero-padded to 26
            // bytes.
            byte[] temp1 = Encoding.Default.GetBytes(strute_Data.nop);
            if (temp1.Length > 26) Array.Copy(temp1, 0, nop, 0, 26);
            else Array.Copy(temp1, 0, nop,0, temp1.Length);


            strutData.nop = nop;
            strutData.Option = strute_Data.Option;

            return strutData;
        }

    }
}
