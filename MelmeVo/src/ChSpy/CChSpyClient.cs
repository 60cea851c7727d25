/*
 * Reports channel traffic and connection events as UDP datagrams. Each public method fills in the
 * event kind and its two ends, with the local side always EChSpyTargetType.TE, and passes it to
 * SendToSpy. SendToSpy numbers the event, packs it into CChSpyEventArgs and sends its bytes. The
 * constructor binds a local socket on SendPort + ch and sends to RecvPort + ch at BaseIP, so
 * channel 2 sends from SendPort + 2 to RecvPort + 2.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace MelmeVo.ChSpy
{
    public class CChSpyClient : AChSpyBase
    {
        private ulong _No;
        private bool _Conflict;
        private bool _Enable;

        public CChSpyClient(int ch)
        {
            _EP = new IPEndPoint(IPAddress.Parse(BaseIP), RecvPort + ch);
            Start(new IPEndPoint(IPAddress.Parse(BaseIP), SendPort + ch));
        }

        protected override void Start(IPEndPoint ep)
        {
            // Read only once here, so changing the debug option later does not turn reporting on
            // or off for this client.
            _Enable = CDebugOption.EnableChSpy;

            _No = 1;

            _Client = new UdpClient(ep);
            _Client.DontFragment = true;
            _Client.EnableBroadcast = true;
            _Conflict = false;
        }

        private void SendToSpy(DateTime time, EChSpyTransType transType, EChSpyProcType procType, EChSpyTargetType dst, EChSpyTargetType src, string info, byte[] data, int len)
        {
            if (_Enable == false) return;

            // When reporting is disabled the method returns before this point and uses no number.
            // A call dropped by the busy flag below still uses one, which leaves a gap in the
            // serial sequence.
            ulong serialNr = _No;
            _No++;

            // While an earlier event is still being sent, this event is dropped rather than
            // queued.
            if (_Conflict == true) return;

            _Conflict = true;

            CChSpyEventArgs e = new CChSpyEventArgs(
                serialNr,
                time,
                transType,
                procType,
                dst,
                src,
                info,
                data,
                len
            );

            Byte[] bytes = e.GetBytes();
            if (_Client != null) _Client.Send(bytes, bytes.Length, _EP);

            _Conflict = false;
        }
        public void Connect(EChSpyTransType transType, EChSpyTargetType dst, IPEndPoint ep)
        {
            // A null endpoint gives empty info text; Disconnect and IOErr repeat the same pattern.
            string info = "";
            if (ep != null)
                info = ep.ToString();
            Connect(transType, dst, info);
        }
        public void Connect(EChSpyTransType transType, EChSpyTargetType dst, string info)
        {
            SendToSpy(DateTime.Now, transType, EChSpyProcType.CONNECT, dst, EChSpyTargetType.TE, info, null, 0);
        }

        public void Disconnect(EChSpyTransType transType, EChSpyTargetType dst, IPEndPoint ep)
        {
            string info = "";
            if (ep != null)
                info = ep.ToString();
            Disconnect(transType, dst, info);
        }

        public void Disconnect(EChSpyTransType transType, EChSpyTargetType dst, string info)
        {
            SendToSpy(DateTime.Now, transType, EChSpyProcType.DISCONNECT, dst, EChSpyTargetType.TE, info, null, 0);
        }

        public void IOErr(EChSpyTransType transType, EChSpyTargetType dst, IPEndPoint ep)
        {
            string info = "";
            if (ep != null)
                info = ep.ToString();
            IOErr(transType, dst, info);
        }

        public void IOErr(EChSpyTransType transType, EChSpyTargetType dst, string info)
        {
            SendToSpy(DateTime.Now, transType, EChSpyProcType.IOERR, dst, EChSpyTargetType.TE, info, null, 0);
        }

        public void Send(EChSpyTransType transType, EChSpyTargetType dst, byte[] data, int len)
        {
            SendToSpy(DateTime.Now, transType, EChSpyProcType.SEND, dst, EChSpyTargetType.TE, "", data, len);
        }

        public void Recv(EChSpyTransType transType, EChSpyTargetType src, byte[] data, int len)
        {
            // For received data the roles flip: TE is the destination and the caller's target is
            // the source.
            SendToSpy(DateTime.Now, transType, EChSpyProcType.RECV, EChSpyTargetType.TE, src, "", data, len);
        }
    }
}
