// Stand-in for a thermal chamber on the LAN: a TCP server that answers the chamber's CRLF text
// commands as ChamberVisa32Driver (through the visa32 stand-in) and the SocketChamber driver send
// them. A plain state: power, set points and measured values; while the power is on the measured
// temperature and humidity move toward the set points at a fixed rate, while it is off toward the
// room's values.
//   POWER,ON | POWER,OFF   -> OK:POWER,ON
//   TEMP?                  -> <measured>,<set point>        (°C, one decimal)
//   HUMI?                  -> <measured>,<set point>        (%RH, whole numbers), or NA: without
//                             a humidity function
//   TEMP,S<t> | HUMI,S<h>  -> OK:TEMP,S<t>, or NA: when refused
//
// Usage: mono bin/ChamberStandIn.exe [--address 127.0.0.1] [--port 57732] [--no-humidity]
//        [--rate <°C or %RH per second, default 1>]
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ChamberStandIn
{
    internal class Chamber
    {
        private const double RoomTemp = 23.0;
        private const double RoomHumid = 50.0;

        private readonly bool _hasHumidity;
        private readonly double _rate;
        private bool _power;
        private double _temp = RoomTemp, _tempSet = RoomTemp;
        private double _humid = RoomHumid, _humidSet = RoomHumid;
        private DateTime _last = DateTime.UtcNow;

        public Chamber(bool hasHumidity, double rate)
        {
            _hasHumidity = hasHumidity;
            _rate = rate;
        }

        public string Answer(string command)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            double value;
            lock (this)
            {
                Advance();
                switch (command)
                {
                    case "POWER,ON":
                    case "POWER,OFF":
                        _power = command == "POWER,ON";
                        return "OK:" + command;
                    case "TEMP?":
                        return string.Format(inv, "{0:F1},{1:F1}", _temp, _tempSet);
                    case "HUMI?":
                        return _hasHumidity ? string.Format(inv, "{0:F0},{1:F0}", _humid, _humidSet) : "NA:";
                }
                if (command.StartsWith("TEMP,S") && double.TryParse(command.Substring(6), NumberStyles.Float, inv, out value))
                {
                    _tempSet = value;
                    return "OK:" + command;
                }
                if (command.StartsWith("HUMI,S") && _hasHumidity && double.TryParse(command.Substring(6), NumberStyles.Float, inv, out value))
                {
                    _humidSet = value;
                    return "OK:" + command;
                }
                return "NA:";
            }
        }

        // Moves the measured values toward their targets for the time since the last command.
        private void Advance()
        {
            DateTime now = DateTime.UtcNow;
            double step = (now - _last).TotalSeconds * _rate;
            _last = now;
            _temp = Toward(_temp, _power ? _tempSet : RoomTemp, step);
            _humid = Toward(_humid, _power ? _humidSet : RoomHumid, step);
        }

        private static double Toward(double value, double target, double step)
        {
            return Math.Abs(target - value) <= step ? target : value + Math.Sign(target - value) * step;
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            string address = "127.0.0.1";
            int port = 57732;
            bool hasHumidity = true;
            double rate = 1.0;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": address = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--no-humidity": hasHumidity = false; break;
                    case "--rate": rate = double.Parse(args[++i], CultureInfo.InvariantCulture); break;
                    default:
                        Console.Error.WriteLine("usage: ChamberStandIn.exe [--address a] [--port p] [--no-humidity] [--rate r]");
                        return 2;
                }
            }

            Chamber chamber = new Chamber(hasHumidity, rate);
            TcpListener listener = new TcpListener(IPAddress.Parse(address), port);
            listener.Start();
            Console.WriteLine("Chamber stand-in listening on {0}:{1}", address, port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, chamber)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, Chamber chamber)
        {
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII))
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        line = line.Trim();
                        if (line.Length == 0)
                            continue;
                        writer.Write(chamber.Answer(line) + "\r\n");
                        writer.Flush();
                    }
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
