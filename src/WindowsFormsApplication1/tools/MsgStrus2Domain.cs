/*
 * Converts a short message between MsgData and Msg_Struct, the text going through StructText's
 * name helpers.
 */
using WindowsFormsApplication1.domain;

namespace WindowsFormsApplication1.tools
{
    /// <summary>
    /// 短消息: 文字以 UTF-16 保存在 202 字节中, 以 '\0' 结束
    /// </summary>
    public class MsgStrus2Domain
    {
        public static MsgData convert(MyStrute.Msg_Struct strute_Data)
        {
            return new MsgData { Test = StructText.getName(strute_Data.test) };
        }

        public static MyStrute.Msg_Struct convert1(MsgData data)
        {
            MyStrute.Msg_Struct strutData = new MyStrute.Msg_Struct();
            // 202 bytes fit 100 characters plus '\0'; longer text is cut to 202 bytes.
            strutData.test = StructText.setName(data.Test, 202);
            strutData.nop = new byte[54];
            return strutData;
        }
    }
}
