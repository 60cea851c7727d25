// Stand-in for the PFX charge/discharge units (devices) that PfxControl.PfxModel drives: a plain
// unit per channel, written from the project's own callers (Search, PfxModel, FormCal, BxIoConfig).
// Its replies are built with the project's serialisers (MonData2/MonData2Block, B3kResult, the
// Pfx2500 values), so PfxModel reads them back with the same code.
//
//   Discovery: UDP 2510 + ch (ch 1-based, as Search.DoSearch(ch + 1) sends): "PFX2" is answered
//   from the unit's own address to the sender's port 12510; "CLOS" is ignored.
//   Commands:  TCP <address>:<port base> (PFX) and <port base> + 1 (SL01 socket), frames
//   [0x80|len][cmd][data] (codes in MelmeVo.PfxCommand), one frame per request. Set commands are
//   answered [0x80][cmd]; read commands with their fixed layout (Ver 14 bytes, Mon2 1024, Result
//   109, Mon3, H protection, EEPROM word, SL01/OP-03 counts).
//   State: Run starts the last profile sent (charge, discharge, pattern; pause when none) and it
//   ends by itself after --profile-sec seconds (its clock, and so the elapsed times and capacities it
//   reports, runs --time-scale times faster); Pause holds it, NextProfile ends it, Stop and
//   AlarmReset return to idle. Hardware protection trips: while a profile runs with its voltage
//   above the H-OVP (below the H-UVP) last set with SetHProtect, the profile stops and the status
//   word is the alarm word (bit 31) with the H-OVP (H-UVP) bit, until AlarmReset or Stop.
//   Manual mode and the 16-bit DACs drive the Mon3 reading (CC/CV).
//   Calibration values (CalValue) are printed: "Ch<n>: calibration value <kind>: gain <a> offset <b>".
//
// Usage: mono bin/PfxUnitStandIn.exe [--model 8104] [--profile-sec 2] [--time-scale 60] [--op 0] [--sl01 0]
//            [--port-base 2500] <ch>=<address> ...
//   e.g. 1=127.0.0.11 2=127.0.0.12, inside a network namespace (README).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MelmeVo;
using ResultModel;

namespace PfxUnitStandIn
{
    internal static class Program
    {
        internal static int Model = 8104;
        internal static double ProfileSec = 2;
        internal static double TimeScale = 60;
        internal static int OpNum;
        internal static int Sl01Num;
        internal static int PortBase = 2500;

        private static int Main(string[] args)
        {
            List<Unit> units = new List<Unit>();
            for (int i = 0; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                if (args[i] == "--model") Model = int.Parse(args[++i]);
                else if (args[i] == "--profile-sec") ProfileSec = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
                else if (args[i] == "--time-scale") TimeScale = double.Parse(args[++i], System.Globalization.CultureInfo.InvariantCulture);
                else if (args[i] == "--op") OpNum = int.Parse(args[++i]);
                else if (args[i] == "--sl01") Sl01Num = int.Parse(args[++i]);
                else if (args[i] == "--port-base") PortBase = int.Parse(args[++i]);
                else if (eq > 0) units.Add(new Unit(int.Parse(args[i].Substring(0, eq)), IPAddress.Parse(args[i].Substring(eq + 1))));
                else
                {
                    Console.Error.WriteLine("usage: PfxUnitStandIn.exe [--model N] [--profile-sec S] [--time-scale X] [--op N] [--sl01 N] [--port-base P] <ch>=<address> ...");
                    return 2;
                }
            }
            if (units.Count == 0)
            {
                units.Add(new Unit(1, IPAddress.Loopback));
            }
            foreach (Unit u in units)
            {
                u.Start();
                Console.WriteLine("PFX unit Ch{0}: {1} UDP {2} TCP {3},{4}", u.Ch, u.Address, 2510 + u.Ch, PortBase, PortBase + 1);
            }
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    internal class Unit
    {
        internal readonly int Ch;
        internal readonly IPAddress Address;
        private readonly object _lock = new object();
        private readonly Pfx2500 _pfx = new Pfx2500();
        private readonly Stopwatch _clock = Stopwatch.StartNew();

        // 試験状態
        private int _mode;          // 次の Run で動く状態コード (10 充電, 14 放電, 30 パターン, 0 なら 38 休止)
        private int _runMode;       // 実行中プロファイルの状態コード
        private int _state;         // MonStataus2 の状態コード
        private double _runStart;   // 実行開始時刻(秒)、一時停止中は使わない
        private double _elapsed;    // 一時停止までの経過秒
        private int _finishedBy;
        private double _ah;

        // 校正・設定
        private int _manual = 1;
        private int _cvDac;
        private int _ccDac;
        private readonly ushort[] _eep = new ushort[256];
        private bool _eepEnable;
        private readonly IKiValue _hovp;
        private readonly IKiValue _huvp;
        private int _motBytes;

        internal Unit(int ch, IPAddress address)
        {
            Ch = ch;
            Address = address;
            _pfx.setModelID(Program.Model);
            _eep[0] = (ushort)Program.Model;
            _hovp = _pfx.GetHOVPClone();
            _huvp = _pfx.GetHUVPClone();
            _hovp.SetValue(ActionMode.IN_RANGE, _hovp.dMax);
            _huvp.SetValue(ActionMode.IN_RANGE, _huvp.dMin);
        }

        internal void Start()
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, 2510 + Ch));
            new Thread(() => Discovery(udp)) { IsBackground = true }.Start();
            for (int n = 0; n < 2; n++)
            {
                TcpListener listener = new TcpListener(Address, Program.PortBase + n);
                listener.Start();
                new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            }
        }

        private void Discovery(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = udp.Receive(ref remote);
                if (Encoding.ASCII.GetString(data) != "PFX2")
                {
                    continue;
                }
                using (UdpClient reply = new UdpClient(new IPEndPoint(Address, 0)))
                {
                    reply.Send(data, data.Length, new IPEndPoint(remote.Address, 12510));
                }
            }
        }

        private void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    byte[] buf = new byte[4096];
                    while (true)
                    {
                        int n = stream.Read(buf, 0, buf.Length);
                        if (n <= 0) break;
                        Thread.Sleep(1);
                        while (stream.DataAvailable && n < buf.Length)
                        {
                            n += stream.Read(buf, n, buf.Length - n);
                        }
                        byte[] frame = new byte[n];
                        Array.Copy(buf, frame, n);
                        byte[] reply;
                        lock (_lock)
                        {
                            reply = Handle(frame);
                        }
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception)
            {
                // the peer closed the connection
            }
        }

        private double Now
        {
            get { return _clock.Elapsed.TotalSeconds * Program.TimeScale; }
        }

        private bool Running
        {
            get { return _state == 10 || _state == 14 || _state == 30 || _state == 38; }
        }

        /// <summary>
        /// 経過時間で実行中プロファイルを終わらせる
        /// </summary>
        private double Elapsed()
        {
            if (Running)
            {
                double t = _elapsed + Now - _runStart;
                if (t >= Program.ProfileSec * Program.TimeScale)
                {
                    End(2, Program.ProfileSec * Program.TimeScale);
                    return _elapsed;
                }
                // ハードウェア保護: H-OVP を超えるか H-UVP を下回ればアラーム (H-OVP 0x200, H-UVP 0x400)
                double volt = Voltage(t);
                int trip = volt > _hovp.ToDouble() ? 0x200 : volt < _huvp.ToDouble() ? 0x400 : 0;
                if (trip != 0)
                {
                    End(0, t);
                    _state = unchecked((int)0x80000000) | trip;
                    return _elapsed;
                }
                return t;
            }
            return _elapsed;
        }

        private void End(int finishedBy, double elapsed)
        {
            _ah += Current() * (elapsed - _elapsed) / 3600.0;
            _elapsed = elapsed;
            _finishedBy = finishedBy;
            _state = (_runMode == 38) ? 41 : _runMode + 3;
        }

        private double Current()
        {
            switch (_runMode)
            {
                case 10: return 1.0;
                case 14: return -1.0;
                case 30: return 0.5;
                default: return 0.0;
            }
        }

        private double Voltage(double elapsed)
        {
            return 3.6 + Math.Sign(Current()) * 0.001 * elapsed;
        }

        private static byte[] Ack(int cmd, params byte[] data)
        {
            byte[] reply = new byte[2 + data.Length];
            reply[0] = (byte)(0x80 | data.Length);
            reply[1] = (byte)cmd;
            data.CopyTo(reply, 2);
            return reply;
        }

        private byte[] Handle(byte[] f)
        {
            int cmd = f.Length > 1 ? f[1] : 0;
            switch (cmd)
            {
                case PfxCommand.Ver:
                    {
                        int[] val = { 0x0100, _eep[0], Program.OpNum, 0, 0, 99 };
                        byte[] data = new byte[12];
                        for (int i = 0; i < val.Length; i++)
                        {
                            data[i * 2] = (byte)(val[i] >> 8);
                            data[i * 2 + 1] = (byte)val[i];
                        }
                        return Ack(cmd, data);
                    }
                case PfxCommand.Mon2:
                    return Mon2();
                case PfxCommand.Result:
                    return Result();
                case PfxCommand.MonHs1:
                    return new byte[817];
                case PfxCommand.Mon3:
                    return Mon3();
                case PfxCommand.H_Protect_Assist:
                    {
                        byte[] reply = new byte[2 + _hovp.ByteSize + _huvp.ByteSize];
                        reply[0] = (byte)(0x80 | (reply.Length - 2));
                        reply[1] = (byte)cmd;
                        _huvp.BinarySerialize(reply, _hovp.BinarySerialize(reply, 2));
                        return reply;
                    }
                case PfxCommand.SetHProtect:
                    _huvp.BinaryDeSerialize(f, _hovp.BinaryDeSerialize(f, 2));
                    return Ack(cmd);
                case PfxCommand.EEP_Read:
                    return Ack(cmd, (byte)(_eep[f[2]] >> 8), (byte)_eep[f[2]]);
                case PfxCommand.EEP_Cmd:
                    _eepEnable = f[2] != 0;
                    return Ack(cmd);
                case PfxCommand.EEP_Write:
                    if (_eepEnable)
                    {
                        _eep[f[2]] = (ushort)((f[3] << 8) | f[4]);
                    }
                    return Ack(cmd);
                case PfxCommand.GetSL01Num:
                    return Ack(cmd, (byte)Program.Sl01Num);
                case PfxCommand.GetOp03Num:
                    return Ack(cmd, 0);
                case PfxCommand.OBInfo:
                    return Ack(cmd, 1, 0);
                case PfxCommand.Chg_Condition:
                    _mode = 10;
                    return Ack(cmd);
                case PfxCommand.Dischg_Condition:
                    _mode = 14;
                    return Ack(cmd);
                case PfxCommand.PatternMode:
                    _mode = 30;
                    return Ack(cmd);
                case PfxCommand.Run:
                    _runMode = (_mode == 0) ? 38 : _mode;
                    _mode = 0;
                    _state = _runMode;
                    _elapsed = 0;
                    _ah = 0;
                    _runStart = Now;
                    return Ack(cmd);
                case PfxCommand.Pause:
                    if (Running)
                    {
                        double t = Elapsed();
                        if (Running)
                        {
                            _ah += Current() * (t - _elapsed) / 3600.0;
                            _elapsed = t;
                            _state = 18;
                        }
                    }
                    return Ack(cmd);
                case PfxCommand.NextProfile:
                    if (Running || _state == 18)
                    {
                        End(0, Elapsed());
                    }
                    return Ack(cmd);
                case PfxCommand.Stop:
                    if (Running || _state == 18)
                    {
                        End(0, Elapsed());
                    }
                    _state = 0;
                    _mode = 0;
                    return Ack(cmd);
                case PfxCommand.AlarmReset:
                    _state = 0;
                    return Ack(cmd);
                case PfxCommand.MonClear:
                    _elapsed = 0;
                    _ah = 0;
                    return Ack(cmd);
                case PfxCommand.ChangeManualMode:
                    _manual = f[2];
                    _cvDac = _ccDac = 0;
                    return Ack(cmd);
                case PfxCommand.Set16DAC:
                    _cvDac = (f[5] << 8) | f[6];
                    _ccDac = (f[9] << 8) | f[10];
                    return Ack(cmd);
                case PfxCommand.CalValue:
                    Console.WriteLine("Ch{0}: calibration value {1}: gain {2} offset {3}", Ch, f[2],
                        (f[3] << 24) | (f[4] << 16) | (f[5] << 8) | f[6], (f[7] << 24) | (f[8] << 16) | (f[9] << 8) | f[10]);
                    return Ack(cmd);
                case PfxCommand.FWrite:
                    Console.WriteLine("Ch{0}: firmware write, {1} bytes", Ch, _motBytes);
                    _motBytes = 0;
                    return Ack(cmd);
                case PfxCommand.RcvMot:
                    _motBytes += f.Length - 2;
                    return Ack(cmd);
                default:
                    // other settings (profiles, protections, IP, ...) are taken as they are
                    return Ack(cmd);
            }
        }

        private byte[] Mon2()
        {
            double t = Elapsed();
            double curr = (_state == 18 || !Running) ? 0 : Current();
            double ah = Math.Abs(_ah + curr * (t - _elapsed) / 3600.0);
            double volt = Voltage(t);
            MonData2Block block = new MonData2Block(_pfx);
            block.KiVoltage.SetValue(ActionMode.IN_RANGE, volt);
            block.KiCurrent.SetValue(ActionMode.IN_RANGE, curr);
            block.KiAh.SetValue(ActionMode.IN_RANGE, ah);
            block.KiWh.SetValue(ActionMode.IN_RANGE, ah * volt);
            block.KiTemperature.SetValue(ActionMode.IN_RANGE, 25.0);
            block.KiElapsedTime.SetValue(ActionMode.IN_RANGE, t);
            block.MonStataus2.StandardState = _state;   // 語全体 (setData はアラーム語を値に残さない)
            block.Graph = true;
            byte[] reply = new MonData2(_pfx).BinarySeriailze(block);
            reply[13] = 0;      // 最後のブロック番号: 1 ブロック
            return reply;
        }

        private byte[] Result()
        {
            double t = Elapsed();
            B3kResult res = new B3kResult(_pfx);
            res.KiElapsedTime.SetValue(ActionMode.IN_RANGE, t);
            res.KiCapacity.SetValue(ActionMode.IN_RANGE, Math.Abs(_ah));
            res.KiPower.SetValue(ActionMode.IN_RANGE, Math.Abs(_ah) * Voltage(t));
            res.KiMaxVoltage.SetValue(ActionMode.IN_RANGE, Math.Max(Voltage(0), Voltage(t)));
            res.KiCutVoltage.SetValue(ActionMode.IN_RANGE, Voltage(t));
            res.KiCutCurrent.SetValue(ActionMode.IN_RANGE, Current());
            res.KiFinishedBy.SetValue(ActionMode.IN_RANGE, _finishedBy);
            byte[] data = res.BinarySeriailze();
            byte[] reply = new byte[109];
            Array.Copy(data, reply, Math.Min(data.Length, reply.Length));
            return reply;
        }

        private byte[] Mon3()
        {
            // State: 0x08 出力 OFF, 0x04 正常, 0x02 CV 非動作, 0x01 CC 非動作 (0 で動作)
            int state = 0x07;
            double volt = 0, curr = 0;
            if (_manual == 0x97 && _cvDac == 0x2000 && _ccDac != 0)
            {
                state = 0x05;
                curr = _ccDac * 50.0 / 0x10000;
            }
            else if (_manual == 0x97 && _ccDac == 0x2000 && _cvDac != 0)
            {
                state = 0x06;
                volt = _cvDac * 60.0 / 0x10000;
            }
            IKiValue kvolt = _pfx.GetMonVoltageClone();
            IKiValue kcurr = _pfx.GetMonCurrentClone();
            kvolt.SetValue(ActionMode.IN_RANGE, volt);
            kcurr.SetValue(ActionMode.IN_RANGE, curr);
            byte[] reply = new byte[3 + kvolt.ByteSize + kcurr.ByteSize];
            reply[0] = (byte)(0x80 | (reply.Length - 2));
            reply[1] = (byte)PfxCommand.Mon3;
            reply[2] = (byte)state;
            kcurr.BinarySerialize(reply, kvolt.BinarySerialize(reply, 3));
            return reply;
        }
    }
}
