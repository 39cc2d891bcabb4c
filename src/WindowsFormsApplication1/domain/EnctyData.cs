/*
 * Holds one key entry. Equality compares enctyType, EmgData and Name but ignores Nop, and the hash
 * uses EmgData alone, so equal entries always hash alike.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 加密密钥: 一条记录对应 Encryption_Struct; EmgData 为空表示该位置未使用
    /// </summary>
    [Serializable]
    public class EnctyData
    {
        public EnctyData()
        {
            // Starting EmgData at "" means a new entry counts as an unused slot.
            EmgData = "";
            Name = "";
            Nop = "";
        }

        public byte enctyType { get; set; }

        public string EmgData { get; set; }

        public string Name { get; set; }

        public string Nop { get; set; }

        public override bool Equals(object obj)
        {
            EnctyData other = obj as EnctyData;
            return other != null && GetType() == obj.GetType() && enctyType == other.enctyType
                && EmgData == other.EmgData && Name == other.Name;
        }

        public override int GetHashCode()
        {
            // A null EmgData hashes the same as "".
            return (EmgData ?? "").GetHashCode();
        }
    }
}
