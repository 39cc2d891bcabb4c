using System;

namespace DcrWpf.domain
{
    /// <summary>
    /// 电台菜单语言: key 为保存的值, value 为显示的文字
    /// </summary>
    [Serializable]
    public class Language
    {
        public Language(int key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public int key { get; set; }

        public string value { get; set; }
    }
}
