/*
 * Pairs a byte key, the value held in the bound property, with the text shown in a drop-down list.
 */
using System;

namespace DcrWpf.domain
{
    /// <summary>
    /// 下拉列表的一项: key 为保存的值, value 为显示的文字
    /// </summary>
    [Serializable]
    public class ByteYesOrNo
    {
        public ByteYesOrNo(byte key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public byte key { get; set; }

        public string value { get; set; }
    }
}
