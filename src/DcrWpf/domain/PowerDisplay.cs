/*
 * PowerDisplay pairs an integer key with a display string. The constructor sets both, and each
 * stays writable through its property afterwards.
 */
namespace DcrWpf.domain
{
    public class PowerDisplay
    {
        public PowerDisplay(int key, string value)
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
    
}
