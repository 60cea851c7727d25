// Stand-in for the chamber driver factory library (Dorvatix.ChamberFactory.Interop): FactoryClass
// lists and loads chamber drivers. It holds one driver, "SocketChamber", which reaches a chamber
// over TCP at a VISA socket address "TCPIP0::host::port::SOCKET" (serial and GPIB chambers cannot
// be reached here) and speaks the chamber's CRLF text commands, the same ones the LAN path
// (ChamberVisa32Driver) sends: TEMP?, HUMI?, TEMP,S<t>, HUMI,S<h>. One link serves one chamber;
// the chamber stand-in (stubs/Chamber) answers it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Dorvatix.B2kStdChamberInterface.Interop;

namespace Dorvatix.ChamberFactory.Interop
{
    public class FactoryClass
    {
        private static readonly Dictionary<string, Func<IStdChamberController>> Drivers =
            new Dictionary<string, Func<IStdChamberController>>
            {
                { SocketChamberController.DriverName, () => new SocketChamberController() },
            };

        // Names of the installed drivers.
        public string[] FindDrivers()
        {
            return new List<string>(Drivers.Keys).ToArray();
        }

        public IStdChamberController LoadDriver(string name)
        {
            Func<IStdChamberController> create;
            if (name == null || !Drivers.TryGetValue(name, out create))
                throw new COMException("Chamber driver not found: " + name);
            return create();
        }
    }

    internal class SocketChamberController : IStdChamberController, IStdChambers
    {
        public const string DriverName = "SocketChamber";
        private const int TimeoutMs = 2000;
        private static readonly Encoding Ascii = Encoding.ASCII;

        private readonly object _lock = new object();
        private TcpClient _client;
        private NetworkStream _stream;

        public IStdChambers Chambers
        {
            get { return this; }
        }

        public void Connect(string address)
        {
            Match m = Regex.Match(address ?? "", @"^TCPIP\d*::([^:]+)::(\d+)::SOCKET$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new COMException("Resource not found: " + address);
            Disconnect();
            TcpClient client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(m.Groups[1].Value, int.Parse(m.Groups[2].Value)).Wait(TimeoutMs))
                    throw new SocketException((int)SocketError.TimedOut);
            }
            catch (Exception ex)
            {
                client.Close();
                throw new COMException("Cannot connect to " + address + ": " + ex.GetBaseException().Message);
            }
            client.ReceiveTimeout = TimeoutMs;
            client.SendTimeout = TimeoutMs;
            lock (_lock)
            {
                _client = client;
                _stream = client.GetStream();
            }
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                if (_client != null)
                    _client.Close();
                _client = null;
                _stream = null;
            }
        }

        // The chamber is powered on as it is taken under control, as the LAN path does on connect.
        public IStdChamber Add(int chamberNumber)
        {
            SocketChamber chamber = new SocketChamber(this);
            chamber.PowerOn();
            return chamber;
        }

        // Sends one command and returns its reply line without CR/LF; throws when the chamber
        // does not answer.
        internal string Send(string command)
        {
            lock (_lock)
            {
                if (_stream == null)
                    throw new COMException("Chamber not connected.");
                byte[] data = Ascii.GetBytes(command + "\r\n");
                _stream.Write(data, 0, data.Length);
                StringBuilder line = new StringBuilder();
                int b;
                while ((b = _stream.ReadByte()) != '\n')
                {
                    if (b < 0)
                        throw new COMException("Chamber closed the connection.");
                    if (b != '\r')
                        line.Append((char)b);
                }
                return line.ToString();
            }
        }
    }

    internal class SocketChamber : IStdChamber
    {
        // The status after an exchange that failed or was refused.
        private const int StatusError = 1;

        private readonly SocketChamberController _controller;
        private double _temp;
        private double _humid = -1;

        internal SocketChamber(SocketChamberController controller)
        {
            _controller = controller;
        }

        public int Status { get; private set; }

        public double TempMon
        {
            get
            {
                return FirstField(Query("TEMP?"));
            }
        }

        public double HumidMon
        {
            get
            {
                string reply = Query("HUMI?");
                return reply.Contains("NA:") ? -1 : FirstField(reply);
            }
        }

        public double Temp
        {
            get { return _temp; }
            set
            {
                Set("TEMP,S" + value.ToString("F1", CultureInfo.InvariantCulture));
                _temp = value;
            }
        }

        public double Humid
        {
            get { return _humid; }
            set
            {
                if (value >= 0)
                    Set("HUMI,S" + value.ToString("F0", CultureInfo.InvariantCulture));
                _humid = value;
            }
        }

        internal void PowerOn()
        {
            Query("POWER,ON");
        }

        public void KeepAlive()
        {
            Query("TEMP?");
        }

        // The reply; a chamber that does not answer sets Status and throws, as the driver's errors do.
        private string Query(string command)
        {
            try
            {
                string reply = _controller.Send(command);
                Status = 0;
                return reply;
            }
            catch (Exception)
            {
                Status = StatusError;
                throw;
            }
        }

        // Set points that the chamber does not take throw, as the driver's errors do.
        private void Set(string command)
        {
            string reply = Query(command);
            if (!reply.StartsWith("OK:"))
            {
                Status = StatusError;
                throw new COMException("Chamber refused " + command + ": " + reply);
            }
        }

        private static double FirstField(string reply)
        {
            double value;
            double.TryParse(reply.Split(',')[0], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
