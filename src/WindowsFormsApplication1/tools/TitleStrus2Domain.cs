/*
 * Reads the radio's title record into TitleData, decoding machine type and version from ASCII.
 */
using System.Text;
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 电台的简要说明: 机型和版本为 ASCII 文字
    /// </summary>
    public class TitleStrus2Domain
    {
        public static TitleData convert(MyStrute.Title_Struct strute_Data)
        {
            TitleData data = new TitleData();
            // TrimEnd strips only trailing '\0' padding; a '\0' inside the text stays in the
            // string.
            data.MachineType = Encoding.ASCII.GetString(strute_Data.machineType).TrimEnd('\0');
            data.FreqInfo = strute_Data.freqInfo;
            data.VersionInfo = Encoding.ASCII.GetString(strute_Data.versionInfo).TrimEnd('\0');
            return data;
        }
    }
}
