/*
 * Pairs a byte id with a display name for a group contact.
 */
namespace DcrWpf.domain
{
    public class ValidGroupContact
    {
        private byte _id;
        private string _name;
         public byte Id { get => _id; set => _id = value; }
         public string Name { get => _name; set => _name = value; }
    }
}
