/*
 * Converts an encryption key record both ways, the key travelling as a 16-bit unsigned number and
 * the name through StructText's terminated UTF-16 helpers.
 */
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 加密密钥: 密钥为 16 位数字, 名称为 UTF-16 (34 字节)
    /// </summary>
    public class EncryptionStrus2Domain
    {
        public static EnctyData convert(MyStrute.Encryption_Struct strute_Data)
        {
            EnctyData data = new EnctyData();
            data.EmgData = strute_Data.emgData + "";
            data.Name = StructText.getName(strute_Data.name);
            return data;
        }

        public static MyStrute.Encryption_Struct convert1(EnctyData data)
        {
            MyStrute.Encryption_Struct strutData = new MyStrute.Encryption_Struct();
            ushort emgData;
            // TryParse leaves 0 for empty, non-numeric, negative or over-65535 text, so such a key
            // is written as 0 and reads back as "0".
            ushort.TryParse(data.EmgData, out emgData);
            strutData.emgData = emgData;
            // 34 bytes hold 16 characters plus '\0'; a 17-character name fills the field with no
            // terminator.
            strutData.name = StructText.setName(data.Name, 34);
            strutData.nop = new byte[28];
            return strutData;
        }
    }
}
