/*
 * Holds where a contact is stored, a validity value, and the address and bit where that validity
 * state is kept, and defines how instances are ordered when sorted.
 */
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
        private int _isValid;
        /// <summary>
        /// 有效状态地址
        /// </summary>
        private int _ValidAddress;
        /// <summary>
        /// 有效状态位
        /// </summary>
        private byte _ValidAddressBit;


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

        public int ValidAddress
        {
            get
            {
                return _ValidAddress;
            }
            set
            {
                _ValidAddress = value;
            }
        }
        public byte ValidAddressBit
        {
            get
            {
                return _ValidAddressBit;
            }
            set
            {
                _ValidAddressBit = value;
            }
        }

        public int isValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
            }
        }

        /// <summary>
        /// Orders a higher isValid first, then a lower startAddress first. Example: (isValid 1,
        /// address 512) sorts before (isValid 0, address 256), while with equal isValid, 256 sorts
        /// before 512. Returns 0 only when both values match, and other must be non-null.
        /// </summary>
        public int CompareTo(ContactAddress other)
        {
            if (isValid > other.isValid)
            {
                return -1;
            }
            else if (isValid < other.isValid)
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
