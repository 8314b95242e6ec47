// Stand-in for a CUSTOM fiscal printer on the network, which this machine lacks. It answers the UDP
// questions for the serial number (SRNUM) and the fiscal ID (MATRF) on 127.0.0.1 port 15021, each
// answer being the answer prefix, the value's length in two digits and the value, both in angle
// brackets. Usage: FiscalPrinterNet.exe SERIAL FISCALID, the serial as the printer sends it (8
// characters, such as 0A010100). It runs until it is stopped.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace FiscalPrinterNet
{
    static class Program
    {
        static void Main(string[] args)
        {
            string serial = args[0];
            string fiscalId = args[1];
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 15021)))
            {
                Console.WriteLine("Fiscal printer {0} ({1}) answering on 127.0.0.1:15021", serial, fiscalId);
                while (true)
                {
                    IPEndPoint sender = null;
                    string question = Encoding.ASCII.GetString(udp.Receive(ref sender));
                    string answer = null;
                    if (question.StartsWith("<CE><FETHQ><SRNUM>"))
                        answer = Answer("<CE><FETHA><SRNUM>", serial);
                    else if (question.StartsWith("<CE><FETHQ><MATRF>"))
                        answer = Answer("<CE><FETHA><MATRF>", fiscalId);

                    if (answer != null)
                    {
                        byte[] reply = Encoding.ASCII.GetBytes(answer);
                        udp.Send(reply, reply.Length, sender);
                    }
                }
            }
        }

        static string Answer(string prefix, string value)
        {
            return string.Format("{0}<{1:D2}><{2}>", prefix, value.Length, value);
        }
    }
}
