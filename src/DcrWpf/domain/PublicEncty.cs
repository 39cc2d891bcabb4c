/*
 * Holds the shared encryption settings as plain properties. Equality compares every field except
 * Nop, and the hash uses SelEncryptValid1 alone, which equal objects always share.
 */
using System;

namespace DcrWpf.domain
{
    /// <summary>
    /// 公共加密设置: 对应 PublicEncty_Struct; SelEncryptValid1 的第 k 位表示第 k 个密钥有效
    /// </summary>
    [Serializable]
    public class PublicEncty
    {
        public PublicEncty()
        {
            Nop = "";
        }

        public byte EncryptKind { get; set; }

        public byte ComEncryptOn { get; set; }

        public ushort ComEncryptKey { get; set; }

        public byte SelEncryptKind { get; set; }

        public uint SelEncryptValid1 { get; set; }

        public uint SelEncryptValid2 { get; set; }

        public string Nop { get; set; }

        public override bool Equals(object obj)
        {
            PublicEncty other = obj as PublicEncty;
            // Nop is left out, so two settings that differ only there count as equal.
            return other != null && GetType() == obj.GetType() && EncryptKind == other.EncryptKind
                && ComEncryptOn == other.ComEncryptOn && ComEncryptKey == other.ComEncryptKey
                && SelEncryptKind == other.SelEncryptKind && SelEncryptValid1 == other.SelEncryptValid1
                && SelEncryptValid2 == other.SelEncryptValid2;
        }

        public override int GetHashCode()
        {
            // In the default unchecked context the cast keeps the bit pattern, so 0xFFFFFFFF
            // hashes to -1.
            return (int)SelEncryptValid1;
        }
    }
}
