/*
 * Serializable snapshot that bundles every data group saved to and loaded from one file, each held
 * as an array, a list or a single object. Most groups sit behind plain get/set properties over
 * private fields, and the public encryption and public channel groups are public fields. Equals
 * walks the groups in a fixed order and folds each element comparison into one flag.
 */
using System;
using System.Collections.Generic;
using WindowsFormsApplication1.domain;

namespace DcrWpf.domain
{
    /// <summary>
    /// 全部数据保存和加载的结构
    /// </summary>
    [Serializable]
    public class FileSave
    {
        #region 变量和对象声明

        /// <summary>
        /// 信道扩展信息
        /// </summary>
        private ChannelDataExtend[] _channelDataExtends = null;
        /// <summary>
        /// 电台扩展信息
        /// </summary>
        private List<RadioDataExtend> _radioDataExtends = null;
        /// <summary>
        /// 联系人信息
        /// </summary>
        private List<ContactsData> _contactsDatas = null;
        /// <summary>
        /// 群组联系人信息列表
        /// </summary>
        private List<GroupContactsData> _groupContactsDatas = null;
        /// <summary>
        /// 短信息列表
        /// </summary>
        private List<MsgData> _msgDatas = null;
        /// <summary>
        /// 加密方案1
        /// </summary>
        private List<EnctyData> _enctyDatas1 = null;
        /// <summary>
        /// 加密方案2
        /// </summary>
        private List<EnctyData> _enctyDatas2 = null;
        /// <summary>
        /// 功能菜单设置信息
        /// </summary>
        private FunctionData _functionData = null;
        /// <summary>
        /// 接收组列表
        /// </summary>
        private List<ReceGroup> _receGroups = null;

        /// <summary>
        /// 公用加密信息
        /// </summary>
        public PublicEncty publicEncty = null;

        /// <summary>
        /// 公用信道信息
        /// </summary>
        public PublicChannelData publicChannelData = null;

        #endregion

        #region 属性创建
        /// <summary>
        /// 信道扩展信息
        /// </summary>
        public ChannelDataExtend[] channelDataExtends
        {
            // Getters return the stored reference itself, not a copy, so changing elements through
            // a returned array or list changes this snapshot.
            get
            {
                return _channelDataExtends;
            }
            set
            {
                _channelDataExtends = value;
            }
        }
        /// <summary>
        /// 电台扩展信息
        /// </summary>
        public List<RadioDataExtend> radioDataExtends
        {
            get
            {
                return _radioDataExtends;
            }
            set
            {
                _radioDataExtends = value;
            }
        }
        /// <summary>
        /// 联系人信息
        /// </summary>
        public List<ContactsData> contactsDatas
        {
            get
            {
                return _contactsDatas;
            }
            set
            {
                _contactsDatas = value;
            }
        }
        /// <summary>
        /// 群组联系人信息列表
        /// </summary>
        public List<GroupContactsData> groupContactsDatas
        {
            get
            {
                return _groupContactsDatas;
            }
            set
            {
                _groupContactsDatas = value;
            }
        }
        /// <summary>
        /// 短信息列表
        /// </summary>
        public List<MsgData> msgDatas
        {
            get
            {
                return _msgDatas;
            }
            set
            {
                _msgDatas = value;
            }
        }
        /// <summary>
        /// 加密方案1
        /// </summary>
        public List<EnctyData> enctyDatas1
        {
            get
            {
                return _enctyDatas1;
            }
            set
            {
                _enctyDatas1 = value;
            }
        }
        /// <summary>
        /// 加密方案2
        /// </summary>
        public List<EnctyData> enctyDatas2
        {
            get
            {
                return _enctyDatas2;
            }
            set
            {
                _enctyDatas2 = value;
            }
        }
        /// <summary>
        /// 功能菜单设置信息
        /// </summary>
        public FunctionData functionData
        {
            get
            {
                return _functionData;
            }
            set
            {
                _functionData = value;
            }
        }
        /// <summary>
        /// 接收组列表
        /// </summary>
        public List<ReceGroup> receGroups
        {
            get
            {
                return _receGroups;
            }
            set
            {
                _receGroups = value;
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
            // Starts true and is only ever cleared; the loops do not stop at the first mismatch,
            // so every group is still walked before the single result returns.
            bool flag = true;
            if (obj == null)
            {
                return false;
            }
            // The exact runtime type must match, so a subclass instance never equals a FileSave
            // and the reverse.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }
            FileSave other = (FileSave)obj;
            // Each loop runs over this instance's element count only, so extra trailing items in
            // other are never looked at: with 3 contacts here and 5 there, only indices 0 to 2 are
            // compared. The groups here must be non-null, and other's must be non-null and at
            // least as long, or the indexing throws instead of returning false.
            for (int i = 0; i < this.channelDataExtends.Length; i++)
            {
                if (!this.channelDataExtends[i].Equals(other.channelDataExtends[i]))
                {
                    flag = false;
                }
            }
            for (int i = 0; i < this.contactsDatas.Count; i++)
            {
                if (!this.contactsDatas[i].Equals(other.contactsDatas[i]))
                {
                    flag = false;
                }
            }
            for (int i = 0; i < this.groupContactsDatas.Count; i++)
            {
                if (!this.groupContactsDatas[i].Equals(other.groupContactsDatas[i]))
                {
                    flag = false;
                }
            }
            for (int i = 0; i < this.msgDatas.Count; i++)
            {
                if (!this.msgDatas[i].Equals(other.msgDatas[i]))
                {
                    flag = false;
                }
            }
            for (int i = 0; i < this.receGroups.Count; i++)
            {
                if (!this.receGroups[i].Equals(other.receGroups[i]))
                {
                    flag = false;
                }
            }
            // Element equality is whatever each element type's Equals defines; for a type that
            // does not override it, this compares references.
            for (int i = 0; i < this.enctyDatas1.Count; i++)
            {
                if (!this.enctyDatas1[i].Equals(other.enctyDatas1[i]))
                {
                    flag = false;
                }
            }
            // Only this list and the radio extensions below are null-guarded; a null list here
            // counts as matching, whatever other holds.
            for (int i = 0; this.enctyDatas2 != null && i < this.enctyDatas2.Count; i++)
            {
                if (!this.enctyDatas2[i].Equals(other.enctyDatas2[i]))
                {
                    flag = false;
                }
            }
            for (int i = 0; this.radioDataExtends != null && i < this.radioDataExtends.Count; i++)
            {
                if (!this.radioDataExtends[i].Equals(other.radioDataExtends[i]))
                {
                    flag = false;
                }
            }
            // The three single objects are compared by calling Equals on this instance's values,
            // so each must be non-null here; a null in other is simply passed to that Equals.
            if (!this.functionData.Equals(other.functionData))
            {
                flag = false;
            }
            if (!this.publicEncty.Equals(other.publicEncty))
            {
                flag = false;
            }

            if (!this.publicChannelData.Equals(other.publicChannelData))
            {
                flag = false;
            }
            // True only when no compared element or object reported a difference.
            return flag;
        }
        #endregion
    }
}
