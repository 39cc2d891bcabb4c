using System;

namespace DcrWpf.domain
{
    /// <summary>
    /// 窗口登记: key 为编号, name 为名称, state 为 1 时窗口已打开
    /// </summary>
    public class Windows
    {
        public Windows(int key, string name, int state)
        {
            this.key = key;
            this.name = name;
            this.state = state;
        }

        public int key { get; set; }

        public string name { get; set; }

        public int state { get; set; }
    }
}
