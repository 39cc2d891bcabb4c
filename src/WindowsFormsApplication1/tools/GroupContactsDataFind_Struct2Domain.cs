/*
 * Converts group-contact search entries between a struct that holds the number as bytes and a
 * class that holds it as a hex string. Addr is copied unchanged in both directions, while the
 * number goes through BytesConverter one way and is parsed by hand the other way.
 */
using System;
using static WindowsFormsApplication1.domain.MyStrute;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 群组联系人的搜索类从结构到类
    /// </summary>
    public class GroupContactsDataFind_Struct2Domain
    {
        /// <summary>
        /// 群组联系人的搜索类从结构到类
        /// </summary>
        /// <param name="strute_Data"></param>
        /// <returns></returns>
        public static domain.GroupContactsDataFind convert(GroupContactsDataFind_Struct strute_Data)
        {
            domain.GroupContactsDataFind domain_Data = new domain.GroupContactsDataFind();
            domain_Data.Addr = strute_Data.Addr;
            domain_Data.NumData = BytesConverter.byteToHexStrDouble(strute_Data.NumData);
            return domain_Data;
        }
        /// <summary>
        /// 群组联系人搜索类从类到结构
        /// </summary>
        /// <param name="strute_Data"></param>
        /// <returns></returns>
        public static domain.MyStrute.GroupContactsDataFind_Struct convert1(domain.GroupContactsDataFind strute_Data)
        {
            domain.MyStrute.GroupContactsDataFind_Struct domain_Data = new GroupContactsDataFind_Struct();
            domain_Data.Addr = strute_Data.Addr;
            byte[] temp = BytesConverter.strToToHexByte(strute_Data.NumData, 1);
            // The hex string is packed low byte first into the first three bytes of a four-byte
            // array, so id[3] always stays 0.
            byte[] id = new byte[4];
            // Five digits, for example "1A2B3": id[2]=0x01, id[1]=0xA2 and id[0]=0xB3.
            if (strute_Data.NumData.Length == 5)
            {
                id[2] = Convert.ToByte(strute_Data.NumData.Substring(0, 1), 16);
                id[1] = Convert.ToByte(strute_Data.NumData.Substring(1, 2), 16);
                id[0] = Convert.ToByte(strute_Data.NumData.Substring(3, 2), 16);
            }

            if (strute_Data.NumData.Length == 4)
            {
                id[2] = 0;
                id[1] = Convert.ToByte(strute_Data.NumData.Substring(0, 2), 16);
                id[0] = Convert.ToByte(strute_Data.NumData.Substring(2, 2), 16);
            }

            // Three digits, for example "ABC": id[1]=0x0A and id[0]=0xBC.
            if (strute_Data.NumData.Length == 3)
            {
                id[2] = 0;
                id[1] = Convert.ToByte(strute_Data.NumData.Substring(0, 1), 16);
                id[0] = Convert.ToByte(strute_Data.NumData.Substring(1, 2), 16);
            }

            // One or two digits fill only id[0]. Any other length, such as empty or over five
            // characters, leaves all bytes 0. A non-hex character makes Convert.ToByte throw a
            // FormatException.
            if (strute_Data.NumData.Length == 2 || strute_Data.NumData.Length == 1)
            {
                id[2] = 0;
                id[1] = 0;
                id[0] = Convert.ToByte(strute_Data.NumData, 16);
            }

            domain_Data.NumData = id;
            return domain_Data;
        }
    }
}
