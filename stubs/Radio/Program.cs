// Stand-in for the radio on a serial line: answers the program's frames on the port named on the
// command line, e.g. "Radio.exe COM6 115200" (one end of a null-modem pair; the program uses the other).
using System;
using System.IO.Ports;

namespace RadioStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Radio PORT [baud]   (e.g. Radio COM6 115200)");
                return;
            }
            Radio radio = new Radio();
            using (SerialPort port = new SerialPort(args[0], args.Length > 1 ? int.Parse(args[1]) : 115200))
            {
                port.Open();
                Console.WriteLine("radio stand-in on " + port.PortName + " at " + port.BaudRate);
                byte[] buf = new byte[1024];
                while (true)
                {
                    int n = port.Read(buf, 0, buf.Length);
                    radio.Receive(buf, 0, n);
                    while ((n = radio.ReadReply(buf, 0, buf.Length, 0)) > 0)
                        port.Write(buf, 0, n);
                }
            }
        }
    }
}
