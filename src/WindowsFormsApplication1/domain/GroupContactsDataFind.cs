/*
 * Pairs a number string with the address it is stored at, so a list of these can be sorted by
 * number while each entry keeps its address.
 */
using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 群组联系人查找使用的类
    /// </summary>
    [Serializable]
    public class GroupContactsDataFind : IComparable<GroupContactsDataFind>
    {
        /// <summary>
        /// 对象用来比较的数字
        /// </summary>
        private String numData;
        public string NumData
        {
            get { return numData; }
            set { numData = value; }
        }

        /// <summary>
        /// 对象存储的地址
        /// </summary>
        private int addr;
        public int Addr
        {
            get { return addr; }
            set { addr = value; }
        }

        /// <summary>
        /// 排序规则
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(GroupContactsDataFind other)
        {
            // string.CompareTo is culture-sensitive rather than ordinal; a null NumData on this
            // side throws NullReferenceException, while a null other.NumData sorts first.
            return this.NumData.CompareTo(other.NumData);
        }
    }
}
