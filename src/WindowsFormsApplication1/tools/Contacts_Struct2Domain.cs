/*
 * Converts a contact between Contacts_Struct and ContactsData: the id as three bytes of decimal
 * digits, the UC code as a 16-bit number, the name as UTF-16 ended by '\0'.
 */
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    public class Contacts_Struct2Domain
    {
        public static ContactsData convert(MyStrute.Contacts_Struct strute_Data)
        {
            ContactsData data = new ContactsData();
            data.Attr = strute_Data.attr;
            data.Note = strute_Data.Note;
            data.Id = StructText.getId(strute_Data.id, 1);
            data.UcCode = strute_Data.ucCode + "";
            data.Name = StructText.getName(strute_Data.name);
            return data;
        }

        public static MyStrute.Contacts_Struct convert1(ContactsData data)
        {
            MyStrute.Contacts_Struct strutData = new MyStrute.Contacts_Struct();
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
