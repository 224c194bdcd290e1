// Stand-in for the inspection line's control system, the host program that commands the station over TCP.
// It connects to the station's configured address and port, sends one command as
// <Message Device="..."><Request Name="command" /></Message>, prints the station's answer and exits.
// Usage: mono LineClient.exe <ip> <port> <command> [device]
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace LineClient
{
    public static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: LineClient.exe <ip> <port> <command> [device]");
                return 2;
            }
            Console.WriteLine(Send(args[0], int.Parse(args[1]), args[2], args.Length > 3 ? args[3] : "LINE01"));
            return 0;
        }

        /// <summary>Sends one command and returns the station's answer, one XML message ending in </Message>.</summary>
        public static string Send(string ip, int port, string command, string device)
        {
            using (TcpClient client = new TcpClient(ip, port))
            {
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                byte[] data = Encoding.UTF8.GetBytes("<Message Device=\"" + device + "\"><Request Name=\"" + command + "\" /></Message>");
                stream.Write(data, 0, data.Length);
                MemoryStream received = new MemoryStream();
                byte[] buffer = new byte[8192];
                string answer = "";
                while (!answer.TrimEnd().EndsWith("</Message>"))
                {
                    int n = stream.Read(buffer, 0, buffer.Length);
                    if (n == 0) break;
                    received.Write(buffer, 0, n);
                    answer = Encoding.UTF8.GetString(received.ToArray());
                }
                return answer;
            }
        }
    }
}
