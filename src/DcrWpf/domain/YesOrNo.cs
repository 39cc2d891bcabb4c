using System;

namespace DcrWpf.domain
{
    /// <summary>
    /// 下拉列表的一项: key 为保存的值, value 为显示的文字
    /// </summary>
    [Serializable]
    public class YesOrNo
    {
        public YesOrNo(int key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public int key { get; set; }

        public string value { get; set; }
    }
}
