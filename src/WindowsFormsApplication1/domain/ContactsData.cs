/*
 * Holds one contact. Equality covers Attr, Id, Name and UcCode, the hash uses Id alone, and
 * sorting puts contacts with an Id in ordinal order ahead of empty ones.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 联系人: 一条记录对应 Contacts_Struct; Id 为空表示该位置未使用
    /// </summary>
    [Serializable]
    public class ContactsData : IComparable<ContactsData>
    {
        public ContactsData()
        {
            // 0x21: the blank entry, which AttrSource shows empty
            Attr = 0x21;
            Id = "";
            Name = "";
            UcCode = "";
            Nop = "";
            Nop1 = "";
            Nop2 = "";
        }

        public byte Attr { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public short Note { get; set; }

        public string UcCode { get; set; }

        public string Nop { get; set; }

        public string Nop1 { get; set; }

        public string Nop2 { get; set; }

        /// <summary>
        /// 比较保存到电台的内容: 属性、号码、UC码和名称
        /// </summary>
        public override bool Equals(object obj)
        {
            ContactsData other = obj as ContactsData;
            // Note and the Nop fields play no part in equality.
            return other != null && GetType() == obj.GetType() && Attr == other.Attr && Id == other.Id
                && Name == other.Name && UcCode == other.UcCode;
        }

        /// <summary>
        /// 按号码排序, 空号码排在最后
        /// </summary>
        public int CompareTo(ContactsData other)
        {
            // Ids "" and "100" differ in emptiness, so the empty one returns 1 and sorts after
            // "100"; two empty Ids fall through and compare as 0.
            if ("".Equals(Id) != "".Equals(other.Id))
            {
                return "".Equals(Id) ? 1 : -1;
            }
            // Ordinal comparison works on character codes, so "20" sorts after "100" because '2'
            // is greater than '1'.
            return string.CompareOrdinal(Id, other.Id);
        }

        public override int GetHashCode()
        {
            // Equal contacts share Id, so their hashes agree; a null Id hashes like "".
            return (Id ?? "").GetHashCode();
        }
    }
}
