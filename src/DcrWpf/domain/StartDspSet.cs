/*
 * Two plain key/value holders, each pairing an integer key with a display string.
 */
namespace DcrWpf.domain
{
    /// <summary>
    /// Pairs an integer key with a display string; the constructor sets both through the
    /// properties, and neither value is checked for range or null.
    /// </summary>
    public class StartDspSet
    {
        public StartDspSet(int key, string value)
        {
            this.key = key;
            this.value = value;
        }

        private int _key;
        private string _value;

        public int key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public string value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }

    /// <summary>
    /// Same shape as StartDspSet: an integer key with a display string, both settable after
    /// construction and neither checked.
    /// </summary>
    public class PowerDisplay
    {
        public PowerDisplay(int key, string value)
        {
            this.key = key;
            this.value = value;
        }

        private int _key;
        private string _value;

        public int key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public string value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}
