/*
 * Converts a group contact between GroupContacts_Struct and GroupContactsData: the id as three bytes of decimal
 * digits, the UC code as a 16-bit number, the name as UTF-16 ended by '\0'.
 */
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    public class GroupContacts_Struct2Domain
    {
        public static GroupContactsData convert(MyStrute.GroupContacts_Struct strute_Data)
        {
            GroupContactsData data = new GroupContactsData();
            data.Attr = strute_Data.attr;
            data.Note = strute_Data.Note;
            data.Id = StructText.getId(strute_Data.id, 1);
            data.UcCode = strute_Data.ucCode + "";
            data.Name = StructText.getName(strute_Data.name);
            return data;
        }

        public static MyStrute.GroupContacts_Struct convert1(GroupContactsData data)
        {
            MyStrute.GroupContacts_Struct strutData = new MyStrute.GroupContacts_Struct();
            strutData.attr = data.Attr;
            strutData.Note = data.Note;
            strutData.id = StructText.setId(data.Id, 3, 1);
            short ucCode;
            short.TryParse(data.UcCode, out ucCode);
            strutData.ucCode = ucCode;
            strutData.name = StructText.setName(data.Name, 36);
            strutData.nop1 = new byte[18];
            return strutData;
        }
    }
}
