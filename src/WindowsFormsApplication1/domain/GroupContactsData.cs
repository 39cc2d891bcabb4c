using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 群组联系人: 一条记录对应 GroupContacts_Struct; Id 为空表示该位置未使用
    /// </summary>
    [Serializable]
    public class GroupContactsData
    {
        public GroupContactsData()
        {
            // 0x21: the blank entry (AttrSource shows it empty; writeRadio stops at the first group holding it)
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
            GroupContactsData other = obj as GroupContactsData;
            return other != null && GetType() == obj.GetType() && Attr == other.Attr && Id == other.Id
                && Name == other.Name && UcCode == other.UcCode;
        }

        public override int GetHashCode()
        {
            return (Id ?? "").GetHashCode();
        }
    }
}
