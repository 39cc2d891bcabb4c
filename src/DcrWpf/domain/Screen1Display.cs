/*
 * Two small data holders. StartDspSet pairs an integer key with a string value. SelectData pairs a
 * byte Fid with a Name and orders by Fid, so sorting a List of SelectData puts entries in
 * ascending Fid order.
 */
using System;

namespace DcrWpf.domain
{
    public  class StartDspSet
    {
        public StartDspSet(int key, string value)
        {
            this.key = key;
            this.value = value;
        }
        int _key;
        public int key
        {
            set { this._key = value; }
            get { return this._key; }
        }
        string _value;
        public string value
        {
            set { this._value = value; }
            get { return this._value; }
        }

    }



    public class SelectData : IComparable<SelectData>
    {
        private byte _Fid;
        private string _Name;

        public byte Fid
        {
            set { this._Fid = value; }
            get { return this._Fid; }
        }

        public string Name
        {
            set { this._Name = value; }
            get { return this._Name; }
        }


        /// <summary>
        /// Only Fid is compared: two entries with equal Fid compare equal whatever their Names, and
        /// a null other throws.
        /// </summary>
        public int CompareTo(SelectData other)
        {
            return Fid.CompareTo(other.Fid);
        }
    }

}
