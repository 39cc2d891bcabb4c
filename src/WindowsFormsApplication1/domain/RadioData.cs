/*
 * Holds one frequency entry as Freq text, Name text, an Option byte and a nop string, with every
 * string starting as "" rather than null.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 写入电台的无线电频率记录, 由 RadioDataExtend 中有频率的记录生成
    /// </summary>
    [Serializable]
    public class RadioData
    {
        public RadioData()
        {
            Freq = "";
            Name = "";
            nop = "";
        }

        public string Freq { get; set; }

        public string Name { get; set; }

        public byte Option { get; set; }

        public string nop { get; set; }
    }
}
