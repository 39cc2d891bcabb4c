/*
 * Holds a record's start address together with a validity address, a bit and a flag. Its
 * comparison sorts records with a higher isVialid flag first, and records with equal flags by
 * ascending start address.
 */
using System;

namespace WindowsFormsApplication1.domain
{
   public class MsgAddress: IComparable<MsgAddress>
    {
        private uint _startAddress;
        private int _VailidAddress;
        private byte _VailidAddressBit;
        private int _isVialid = 0;
       public uint startAddress { get => _startAddress; set => _startAddress = value; }
       public int VailidAddress { get => _VailidAddress; set => _VailidAddress = value; }
       public byte VailidAddressBit { get => _VailidAddressBit; set => _VailidAddressBit = value; }
       public int isVialid { get => _isVialid; set => _isVialid = value; }

        /// <summary>
        /// For example, flags 1 and 0 give -1, so the flagged record comes first. With equal flags,
        /// startAddress 0x100 sorts before 0x200.
        /// </summary>
        public int CompareTo(MsgAddress other)
        {
            if (this.isVialid > other.isVialid)
            {
                return -1;
            }
            else if(this.isVialid<other.isVialid)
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
