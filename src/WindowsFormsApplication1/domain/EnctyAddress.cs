/*
 * Holds an encryption key's start address along with its validity address, bit and flag. Its
 * comparison puts records with a higher isValid first and then orders them by ascending start
 * address. The scan fields play no part in ordering.
 */
using System;

namespace WindowsFormsApplication1.domain
{
  public  class EnctyAddress:IComparable<EnctyAddress>
    {
        private uint _startAddress;
        private int _ValidAddress;
        private byte _ValidAddressBit;
        private int _ScanAddress;
        private byte _ScanAddressBit;

        /// <summary>
        /// Both flags start at 0, so a new record ranks with every other record whose flag is
        /// unset.
        /// </summary>
        private int _isValid=0;
        private int _isScanValid=0;
        public uint startAddress { get => _startAddress; set => _startAddress = value; }
        public int ValidAddress { get => _ValidAddress; set => _ValidAddress = value; }
        public byte ValidAddressBit { get => _ValidAddressBit; set => _ValidAddressBit = value; }
        public int ScanAddress { get => _ScanAddress; set => _ScanAddress = value; }
        public byte ScanAddressBit { get => _ScanAddressBit; set => _ScanAddressBit = value; }
        public int isValid { get => _isValid; set => _isValid = value; }
        public int isScanValid { get => _isScanValid; set => _isScanValid = value; }

        /// <summary>
        /// Only isValid and startAddress decide the result. For example, with equal flags and
        /// starts of 0x40 and 0x20, this returns 1, which places the 0x20 record first.
        /// isScanValid is never read here.
        /// </summary>
        public int CompareTo(EnctyAddress other)
        {
            if (this.isValid > other.isValid)
            {
                return -1;
            }
            else if (this.isValid < other.isValid)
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
