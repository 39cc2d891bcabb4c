/*
 * Moves a contact-find entry between its struct and domain forms: Addr is copied unchanged and
 * NumData is packed into or read from four reversed bytes by StructText with order 0.
 */
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 联系人查询表: 号码以低位在前的 4 字节保存
    /// </summary>
    public class ContactsDataFind_Struct2Domain
    {
        public static ContactsDataFind convert(MyStrute.ContactsDataFind_Struct strute_Data)
        {
            ContactsDataFind data = new ContactsDataFind();
            data.Addr = strute_Data.Addr;
            data.NumData = StructText.getId(strute_Data.NumData, 0);
            return data;
        }

        public static MyStrute.ContactsDataFind_Struct convert1(ContactsDataFind data)
        {
            MyStrute.ContactsDataFind_Struct strutData = new MyStrute.ContactsDataFind_Struct();
            strutData.Addr = data.Addr;
            // Order 0 makes setId reverse its right-aligned bytes, so "12345" becomes {0x45, 0x23,
            // 0x01, 0x00}.
            strutData.NumData = StructText.setId(data.NumData, 4, 0);
            return strutData;
        }
    }
}
