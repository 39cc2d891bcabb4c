/*
 * Serializable receive-group record that stores a one-byte group number, 0 to 255, and an integer
 * fid, with value equality over both.
 */
using System;

namespace DcrWpf.domain
{
    /// <summary>
    /// 接收组保存结构
    /// </summary>
    [Serializable]
    public class ReceGroup
    {
        #region 变量和对象声明
        /// <summary>
        /// 对话组
        /// </summary>
        private byte _groupId;

        /// <summary>
        /// 关联记录
        /// </summary>
        private int _fid;
        #endregion

        #region 属性创建
        /// <summary>
        /// 对话组
        /// </summary>
        public byte groupId
        {
            get
            {
                return _groupId;
            }
            set
            {
                _groupId = value;
            }
        }

        /// <summary>
        /// 关联记录
        /// </summary>
        public int fid
        {
            get
            {
                return _fid;
            }
            set
            {
                _fid = value;
            }
        }
        #endregion

        #region 重写:等于比较
        /// <summary>
        /// 重写:等于比较
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The exact runtime type must match, so a subclass instance never equals a ReceGroup.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }
            ReceGroup other = (ReceGroup)obj;
            // Example: groupId 3 with fid 10 equals another record with 3 and 10, but not one with
            // 3 and 11.
            return this.groupId == other.groupId && this.fid == other.fid;
        }
        #endregion
    }
}
