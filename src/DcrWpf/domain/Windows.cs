using System;

namespace DcrWpf.domain
{
    /// <summary>
    /// Globals.all_Window 中各窗口的编号
    /// </summary>
    public enum WindowListEnum
    {
        About,
        CommSetting,
        EditChannelInfo,
        EditContact,
        EditEncty,
        EditGroupContact,
        EditOption,
        EditRadio
    }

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
