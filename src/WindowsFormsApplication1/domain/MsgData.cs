/*
 * Holds one preset message text. Equality and hashing both use Test alone, and a null Test hashes
 * like "".
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 预置短消息: Test 为空表示该位置未使用
    /// </summary>
    [Serializable]
    public class MsgData
    {
        public MsgData()
        {
            // A new message starts as an unused slot.
            Test = "";
        }

        public string Test { get; set; }

        public override bool Equals(object obj)
        {
            MsgData other = obj as MsgData;
            return other != null && GetType() == obj.GetType() && Test == other.Test;
        }

        public override int GetHashCode()
        {
            return (Test ?? "").GetHashCode();
        }
    }
}
