/*
 * Maps a public channel between its raw memory struct and its editable data object in both
 * directions. Most fields are copied as they are, and the 16-bit receive code is held as two
 * bytes, low byte first.
 */
using WindowsFormsApplication1.domain;


namespace WindowsFormsApplication1.tools
{
    public class PublicChannelStrus2Domain
    {
        public static PublicChannelData convert(domain.MyStrute.PublicChannel_Struct strute_Data)
        {
            // The code is rebuilt low byte first: bytes {0x34, 0x12} give 0x12*256+0x34 = 0x1234.
            // Sums above 0x7FFF wrap to negative in the short cast.
            return new PublicChannelData()
            {
                Power = strute_Data.Power,
                Sel_cal=strute_Data.Sel_cal,
                u8_Nop="",
                U16_rxUcCode=(short)(strute_Data.U16_rxUcCode[1]*256+strute_Data.U16_rxUcCode[0]),
                ComEncypt = strute_Data.ComEncypt,
                ComEmgCode = strute_Data.ComEmgCode,
                ComTxAgc = strute_Data.ComTxAgc
            };
        }
        public static domain.MyStrute.PublicChannel_Struct convert1(PublicChannelData channelData)
        {
            domain.MyStrute.PublicChannel_Struct strutData = new domain.MyStrute.PublicChannel_Struct();
            strutData.Power = channelData.Power;
            strutData.Sel_cal =  channelData.Sel_cal;
            strutData.ComTxAgc = channelData.ComTxAgc;
            // Splits the code into a low byte and then a high byte, the order that convert reads
            // back.
            strutData.U16_rxUcCode =new byte[2]{ (byte)((ushort)channelData.U16_rxUcCode%256),(byte)((ushort)channelData.U16_rxUcCode/256) };
           
            // Padding arrays are created zero-filled at fixed sizes of 1 and 8 bytes.
            strutData.u8_Nop = new byte[1];
            strutData.ComEncypt = channelData.ComEncypt;
            strutData.ComEmgCode = channelData.ComEmgCode;
            strutData.mynop = new byte[8];
            return strutData;
        }
    }
}
