/*
 * Holds a record's start address together with a validity address, a bit and a flag. Its
 * comparison sorts records with a higher isValid flag first, and records with equal flags by
 * ascending start address.
 */
using System;

namespace WindowsFormsApplication1.domain
{
   public class MsgAddress: IComparable<MsgAddress>
    {
        private uint _startAddress;
        private int _ValidAddress;
        private byte _ValidAddressBit;
        private int _isValid = 0;
       public uint startAddress { get => _startAddress; set => _startAddress = value; }
       public int ValidAddress { get => _ValidAddress; set => _ValidAddress = value; }
       public byte ValidAddressBit { get => _ValidAddressBit; set => _ValidAddressBit = value; }
       public int isValid { get => _isValid; set => _isValid = value; }

        /// <summary>
        /// For example, flags 1 and 0 give -1, so the flagged record comes first. With equal flags,
        /// startAddress 0x100 sorts before 0x200.
        /// </summary>
        public int CompareTo(MsgAddress other)
        {
            if (this.isValid > other.isValid)
            {
                return -1;
            }
            else if(this.isValid<other.isValid)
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
