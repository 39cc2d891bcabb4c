/*
 * Holds an encryption key's start address along with its validity address, bit and flag. Its
 * comparison puts records with a higher isVialid first and then orders them by ascending start
 * address. The scan fields play no part in ordering.
 */
using System;

namespace WindowsFormsApplication1.domain
{
  public  class EnctyAddress:IComparable<EnctyAddress>
    {
        private uint _startAddress;
        private int _VailidAddress;
        private byte _VailidAddressBit;
        private int _ScanAddress;
        private byte _ScanAddressBit;

        /// <summary>
        /// Both flags start at 0, so a new record ranks with every other record whose flag is
        /// unset.
        /// </summary>
        private int _isVialid=0;
        private int _isScanVailid=0;
        public uint startAddress { get => _startAddress; set => _startAddress = value; }
        public int VailidAddress { get => _VailidAddress; set => _VailidAddress = value; }
        public byte VailidAddressBit { get => _VailidAddressBit; set => _VailidAddressBit = value; }
        public int ScanAddress { get => _ScanAddress; set => _ScanAddress = value; }
        public byte ScanAddressBit { get => _ScanAddressBit; set => _ScanAddressBit = value; }
        public int isVialid { get => _isVialid; set => _isVialid = value; }
        public int isScanVailid { get => _isScanVailid; set => _isScanVailid = value; }

        /// <summary>
        /// Only isVialid and startAddress decide the result. For example, with equal flags and
        /// starts of 0x40 and 0x20, this returns 1, which places the 0x20 record first.
        /// isScanVailid is never read here.
        /// </summary>
        public int CompareTo(EnctyAddress other)
        {
            if (this.isVialid > other.isVialid)
            {
                return -1;
            }
            else if (this.isVialid < other.isVialid)
            {
                return 1;
            }
            else if (this.startAddress > other.startAddress)
            {
                return 1;
            }
            else if (this.startAddress < other.startAddress)
            {
                return -1;
            }
            else return 0;



        }
    }
}
