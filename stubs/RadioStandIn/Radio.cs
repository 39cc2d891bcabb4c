/*
 * Stand-in for the radio, which is a device and is not rebuilt here. It keeps a memory image of the
 * addresses MainWindow reads and writes (0x800000 channels … 0xE01000 public encryption) and answers
 * the commands that readRadio/writeRadio send, in the layouts of MyStrute:
 *   "PROGRAM" (Globals.commSendProm)  -> 0x51 0x58 0x06 (Globals.commReceProm)
 *   0x02 (Globals.commSendTitle)      -> Title_Struct: 0x49, machine type[7], freq, version[4], option[2], 0x06
 *   ReadCmd 0x52 address[4] length    -> 0x57 address[4] length data[length] crc 0x06 (bodyChannelInfo*)
 *   WriteCmd16 0x57 address[4] 0x10 data[16] crc 0x06 -> stores data, 0x06; a wrong crc gets 0x0A
 *   "END" (Globals.commSendEnd)       -> no answer; the session ends
 * Addresses are big-endian; crc is the byte sum of address, length and data (BytesConverter.SumCheck).
 * A read or write with an address outside the image is taken for noise and not answered.
 */
using System.Text;

namespace RadioStandIn
{
    public class Radio
    {
        /// <summary>Lowest address the program uses (channel 0).</summary>
        public const uint BaseAddress = 0x800000;

        /// <summary>One past the public encryption block at 0xE01000.</summary>
        public const uint EndAddress = 0xE01010;

        /// <summary>The 14 bytes of Title_Struct between its head 0x49 and its end 0x06.</summary>
        public byte[] Title = new byte[14];

        public byte[] Memory = new byte[EndAddress - BaseAddress];

        /// <summary>Set when END arrives.</summary>
        public bool Ended;

        private readonly List<byte> input = new List<byte>();

        public Radio()
        {
            Encoding.ASCII.GetBytes("STANDIN").CopyTo(Title, 0);
            Encoding.ASCII.GetBytes("1.00").CopyTo(Title, 8);
        }

        /// <summary>The image file holds the title bytes, then the memory.</summary>
        public static Radio Load(string path)
        {
            byte[] image = File.ReadAllBytes(path);
            Radio radio = new Radio();
            Array.Copy(image, 0, radio.Title, 0, radio.Title.Length);
            Array.Copy(image, radio.Title.Length, radio.Memory, 0, radio.Memory.Length);
            return radio;
        }

        public void Save(string path)
        {
            File.WriteAllBytes(path, Title.Concat(Memory).ToArray());
        }

        /// <summary>Takes the bytes that came in and returns the answers to every complete command.</summary>
        public byte[] Receive(byte[] data)
        {
            input.AddRange(data);
            List<byte> reply = new List<byte>();
            int used;
            while (input.Count > 0 && (used = Answer(input.ToArray(), reply)) > 0)
                input.RemoveRange(0, used);
            return reply.ToArray();
        }

        /// <summary>Answers the command at the start of cmd; returns the bytes it used, 0 while it is incomplete.</summary>
        private int Answer(byte[] cmd, List<byte> reply)
        {
            switch (cmd[0])
            {
                case 0x50:
                    if (cmd.Length < 7) return 0;
                    if (Encoding.ASCII.GetString(cmd, 0, 7) != "PROGRAM") return 1;
                    reply.AddRange(new byte[] { 0x51, 0x58, 0x06 });
                    return 7;
                case 0x02:
                    reply.Add(0x49);
                    reply.AddRange(Title);
                    reply.Add(0x06);
                    return 1;
                case 0x52:
                    {
                        if (cmd.Length < 6) return 0;
                        if (!InMemory(cmd)) return 1;
                        int length = cmd[5];
                        byte[] body = new byte[5 + length];
                        Array.Copy(cmd, 1, body, 0, 5);
                        Array.Copy(Memory, Offset(cmd), body, 5, length);
                        reply.Add(0x57);
                        reply.AddRange(body);
                        reply.Add(Sum(body, body.Length));
                        reply.Add(0x06);
                        return 6;
                    }
                case 0x57:
                    {
                        if (cmd.Length < 6 || cmd.Length < 8 + cmd[5]) return 0;
                        if (!InMemory(cmd)) return 1;
                        int length = cmd[5];
                        byte[] body = cmd.Skip(1).Take(5 + length).ToArray();
                        bool ok = Sum(body, body.Length) == cmd[6 + length];
                        if (ok)
                            Array.Copy(cmd, 6, Memory, Offset(cmd), length);
                        reply.Add(ok ? (byte)0x06 : (byte)0x0A);
                        return 8 + length;
                    }
                case 0x45:
                    if (cmd.Length < 3) return 0;
                    if (Encoding.ASCII.GetString(cmd, 0, 3) != "END") return 1;
                    Ended = true;
                    return 3;
                default:
                    return 1;
            }
        }

        /// <summary>A read or write outside the memory is noise: its first byte is dropped, unanswered.</summary>
        private bool InMemory(byte[] cmd)
        {
            long offset = (long)(uint)(cmd[1] << 24 | cmd[2] << 16 | cmd[3] << 8 | cmd[4]) - BaseAddress;
            return offset >= 0 && offset + cmd[5] <= Memory.Length;
        }

        private static int Offset(byte[] cmd)
        {
            uint address = (uint)(cmd[1] << 24 | cmd[2] << 16 | cmd[3] << 8 | cmd[4]);
            return (int)(address - BaseAddress);
        }

        private static byte Sum(byte[] bytes, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++)
                sum += bytes[i];
            return (byte)sum;
        }
    }
}
