using System;

namespace WindowsFormsApplication1.domain
{
    /// <summary>
    /// 联系人存储地址
    /// </summary>
    public class ContactAddress : IComparable<ContactAddress>
    {
        /// <summary>
        /// 起始地址
        /// </summary>
        private uint _startAddress;
        /// <summary>
        /// 是否有效
        /// </summary>
        private int _isVialid;
        /// <summary>
        /// 有效状态地址
        /// </summary>
        private int _VailidAddress;
        /// <summary>
        /// 有效状态位
        /// </summary>
        private byte _VailidAddressBit;


        public uint startAddress
        {
            get
            {
                return _startAddress;
            }
            set
            {
                _startAddress = value;
            }
        }

        public int VailidAddress
        {
            get
            {
                return _VailidAddress;
            }
            set
            {
                _VailidAddress = value;
            }
        }
        public byte VailidAddressBit
        {
            get
            {
                return _VailidAddressBit;
            }
            set
            {
                _VailidAddressBit = value;
            }
        }

        public int isVialid
        {
            get
            {
                return _isVialid;
            }
            set
            {
                _isVialid = value;
            }
        }

        public int CompareTo(ContactAddress other)
        {
            if (isVialid > other.isVialid)
            {
                return -1;
            }
            else if (isVialid < other.isVialid)
            {
                return 1;
            }
            else
            {
                if (startAddress > other.startAddress)
                {
                    return 1;
                }
                else if (startAddress < other.startAddress)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
