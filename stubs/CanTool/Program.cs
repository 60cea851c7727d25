// Stand-in for the CAN tool's text command server that PfxControl.CANConnect talks to: TCP, code
// page 932, one command a line, one reply per command (no line end, as CANConnect reads a reply
// with one receive and takes the value as the third space-separated token). A plain state: a
// table of values by name, 0 until set, and a running flag.
//   as(<name>).value?      -> ok as(<name>).value <value>
//   as(<name>).value <v>   -> ok as(<name>).value <v>
//   start | stop           -> ok start | ok stop
//   anything else          -> error <command>
//
// Usage: mono bin/CanToolStandIn.exe [--address 127.0.0.1] [--port 8000] [<name>=<value> ...]
//   e.g. 23=80 sets the SOC that CANConnect.GetSoc reads from as(23).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CanToolStandIn
{
    internal static class Program
    {
        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        private static bool _running;

        private static int Main(string[] args)
        {
            string address = "127.0.0.1";
            int port = 8000;
            for (int i = 0; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                if (args[i] == "--address")
                    address = args[++i];
                else if (args[i] == "--port")
                    port = int.Parse(args[++i]);
                else if (eq > 0)
                    Values[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
                else
                {
                    Console.Error.WriteLine("usage: CanToolStandIn.exe [--address a] [--port p] [name=value ...]");
                    return 2;
                }
            }

            TcpListener listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            Console.WriteLine("CAN tool stand-in listening on {0}:{1}", address, port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            Encoding sjis = Encoding.GetEncoding(932);
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream(), sjis))
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.Length == 0)
                            continue;
                        byte[] reply = sjis.GetBytes(Answer(line));
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private static string Answer(string command)
        {
            lock (Values)
            {
                if (command == "start" || command == "stop")
                {
                    _running = command == "start";
                    Console.WriteLine(_running ? "started" : "stopped");
                    return "ok " + command;
                }
                Match m = Regex.Match(command, @"^as\(([^)]+)\)\.value(\?|\s+(.*))$");
                if (!m.Success)
                    return "error " + command;
                string name = m.Groups[1].Value;
                if (m.Groups[2].Value != "?")
                    Values[name] = m.Groups[3].Value.Trim();
                string value;
                if (!Values.TryGetValue(name, out value))
                    value = "0";
                return "ok as(" + name + ").value " + value;
            }
        }
    }
}
