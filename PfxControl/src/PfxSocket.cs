using System;
using System.Net;
using System.Net.Sockets;
using MelmeVo.ChSpy;

namespace PfxControl
{
	/// <summary>
	/// TCP connection to one PFX unit (or to the SL01 behind it). A command frame
	/// [0x80|len][cmd][data] is sent whole and the reply is read at the fixed length the command
	/// answers with; every frame is also handed to the channel spy.
	/// </summary>
	public class PfxSocket : IDisposable
	{
		/// <summary>
		/// The unit's socket n listens on TCP PortBase + n (0: PFX control, 1 and up: SL01).
		/// </summary>
		public static int PortBase = 2500;

		private int _ch;
		private IPEndPoint _EP;
		private EChSpyTargetType _Target;
		private CChSpyClient _Spy;
		private TcpClient _Client;
		private NetworkStream _Stream;
		private bool _IOError;

		public PfxSocket(int ch, IPAddress addr, int port, EChSpyTargetType target, CChSpyClient spy)
		{
			_ch = ch;
			_Target = target;
			_Spy = spy;
			_EP = new IPEndPoint(addr, PortBase + port);
			try
			{
				_Client = new TcpClient(AddressFamily.InterNetwork);
				IAsyncResult ar = _Client.BeginConnect(_EP.Address, _EP.Port, null, null);
				if (!ar.AsyncWaitHandle.WaitOne(2000) || !_Client.Connected)
				{
					throw new SocketException((int)SocketError.TimedOut);
				}
				_Client.EndConnect(ar);
				_Client.NoDelay = true;
				_Stream = _Client.GetStream();
				SetTimeOut(3);
				if (_Spy != null) _Spy.Connect(EChSpyTransType.TCP, _Target, _EP);
			}
			catch (Exception)
			{
				Fail();
			}
		}

		/// <summary>
		/// 受信タイムアウト(秒)
		/// </summary>
		public void SetTimeOut(int sec)
		{
			if (_Client != null)
			{
				_Client.ReceiveTimeout = sec * 1000;
				_Client.SendTimeout = sec * 1000;
			}
		}

		/// <summary>
		/// Sends a frame and reads rcvLen reply bytes; null on any I/O error, which stays latched.
		/// </summary>
		public byte[] SendRecv(byte[] send, int rcvLen)
		{
			if (_IOError) return null;
			try
			{
				_Stream.Write(send, 0, send.Length);
				if (_Spy != null) _Spy.Send(EChSpyTransType.TCP, _Target, send, send.Length);

				byte[] rcv = new byte[rcvLen];
				int n = 0;
				while (n < rcvLen)
				{
					int r = _Stream.Read(rcv, n, rcvLen - n);
					if (r <= 0) throw new SocketException((int)SocketError.ConnectionReset);
					n += r;
				}
				if (_Spy != null) _Spy.Recv(EChSpyTransType.TCP, _Target, rcv, rcv.Length);
				return rcv;
			}
			catch (Exception)
			{
				Fail();
				return null;
			}
		}

		private void Fail()
		{
			_IOError = true;
			if (_Spy != null) _Spy.IOErr(EChSpyTransType.TCP, _Target, _EP);
			Close();
		}

		private void Close()
		{
			if (_Client != null)
			{
				_Client.Close();
				_Client = null;
				_Stream = null;
			}
		}

		public bool IOError
		{
			get { return _IOError; }
		}

		public void Dispose()
		{
			if (_Client != null && _Spy != null) _Spy.Disconnect(EChSpyTransType.TCP, _Target, _EP);
			Close();
		}
	}
}
