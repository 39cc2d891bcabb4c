/*
 * Carries the radio's reply as machine type text, a FreqInfo byte and version text, with both
 * strings starting null.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 电台返回的简要说明 (Title_Struct)
    /// </summary>
    [Serializable]
    public class TitleData
    {
        public string MachineType { get; set; }

        public byte FreqInfo { get; set; }

        public string VersionInfo { get; set; }
    }
}
