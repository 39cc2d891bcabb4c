/*
 * Stand-in for the radio (see Radio.cs): opens the serial port named on the command line at the
 * program's settings (9600 8N1) and answers it. With an image file, it starts from that image and
 * saves its memory there at every END.
 *   dotnet run --project stubs/RadioStandIn -- PORT [IMAGE]
 */
using System.IO.Ports;
using RadioStandIn;

if (args.Length < 1)
{
    Console.Error.WriteLine("usage: RadioStandIn PORT [IMAGE]");
    return 2;
}
string image = args.Length > 1 ? args[1] : null;
Radio radio = image != null && File.Exists(image) ? Radio.Load(image) : new Radio();
using SerialPort port = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.One);
port.Open();
port.DiscardInBuffer();
Console.WriteLine("radio stand-in on " + args[0]);
byte[] data = new byte[256];
while (true)
{
    int n = port.Read(data, 0, data.Length);
    byte[] reply = radio.Receive(data.Take(n).ToArray());
    if (reply.Length > 0)
        port.Write(reply, 0, reply.Length);
    if (radio.Ended)
    {
        radio.Ended = false;
        if (image != null)
            radio.Save(image);
        Console.WriteLine("END");
    }
}
