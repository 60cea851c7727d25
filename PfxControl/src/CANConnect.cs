/*
 * Exchanges text commands with a server over one TCP socket to read and write named signal values,
 * and shows link activity on a status label. Connect opens the socket and accepts the link only
 * when the identification reply starts with "ok". Every later command goes through SendRecev,
 * which sends one command, reads one reply, and retries or reconnects after timeouts and resets.
 * The _IsConected and _IOError flags are shared by all calls: socket failures clear the first and
 * set the second, and GetSoc will not send while either flag blocks it.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using Dorvatix.B2kStdChamberInterface.Interop;
using Dorvatix.ChamberFactory.Interop;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using log4net;

namespace PfxControl
{
	public class CANConnect
	{
		private CanStatusLog _CanStatusLog;

		private readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The default endpoint holds until SetAddress replaces it; addr and portNo are read only
		/// when Connect opens a new socket, so a change affects the next connection and not an open
		/// one.
		/// </summary>
		public CANConnect(ToolStripStatusLabel canStsus)
		{
			addr = new IPAddress(16777343); //localhost
			portNo = 8000;
			_CanStatusLog = new CanStatusLog(canStsus);
		}

		/// <summary>
		/// An unparseable octet makes int.Parse throw before addr changes, but an unparseable port
		/// throws after addr has already been replaced.
		/// </summary>
		public void SetAddress(string a1, string a2, string a3, string a4, string port)
		{
			byte[] ipaddr = new byte[4];
			ipaddr[0] = (byte)int.Parse(a1);
			ipaddr[1] = (byte)int.Parse(a2);
			ipaddr[2] = (byte)int.Parse(a3);
			ipaddr[3] = (byte)int.Parse(a4);
			addr = new IPAddress(ipaddr);
			portNo = int.Parse(port);
		}

		#region Fields

		/// <summary>
		/// _IOError is set by any failed exchange and cleared only by a successful Connect;
		/// _IsConected becomes true only in a successful Connect and false again on DisConnect or a
		/// socket failure.
		/// </summary>
		private bool _IOError;
		private bool _IsConected;
		private int portNo;
		private Socket tcp;
		private IPAddress addr;
		private string _Soc;
		private string _Soh;
		private string _AlmSts;
		private string _MaxV;
		private string _MinV;
		private string _MinT;
		private int _ConnectCh = -1;


		#endregion

		#region Communication

		/// <summary>
		/// Returns null without doing anything when already connected. Otherwise it opens a fresh
		/// socket with 1000 ms send and receive timeouts and sends the identification query. It
		/// returns "Connect" if the first space-separated token of the reply is "ok", or "Connect
		/// Err:" plus that token after closing the socket. A SocketException returns its message,
		/// and any other exception, including a null identification reply, yields null.
		/// </summary>
		public string Connect()
		{
			string strMsg = null;
			if (!_IsConected)
			{
				tcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				tcp.SendTimeout = 1000;
				tcp.ReceiveTimeout = 1000;
				try
				{
					tcp.Connect(addr, portNo);
					string temp = GetIdn();
					string[] tempStr = temp.Split(' ');
					if (tempStr[0] == "ok")
					{
						strMsg = "Connect";
						_IsConected = true;
						_IOError = false;
						_CanStatusLog.Enabled = true;
					}
					else
					{
						strMsg = "Connect Err:" + tempStr[0];
						tcp.Close();
					}
				}
				catch (SocketException se)
				{
					strMsg = se.Message;
					_IsConected = false;
					_CanStatusLog.Enabled = false;
				}
				catch
				{

				}
			}

			return strMsg;
		}

		/// <summary>
		/// _IOError is left as it is, so GetSoc keeps refusing until the next successful Connect.
		/// </summary>
		public void DisConnect()
		{
			tcp.Close();
			_IsConected = false;
			_CanStatusLog.Enabled = false;
		}

		/// <summary>
		/// Both directions use code page 932 (Shift-JIS). Passing the command length as len makes
		/// the reply array at least as long as the command.
		/// </summary>
		public string SendRecev(string command)
		{
			byte[] byCommand = System.Text.Encoding.GetEncoding(932).GetBytes(command);
			byte[] buff = SendRecev(byCommand, byCommand.Length);

			if (buff == null) return null;

			return System.Text.Encoding.GetEncoding(932).GetString(buff);
		}

		/// <summary>
		/// Sends the whole command array and takes one Receive into a 1024-byte buffer, returning
		/// null when there is no socket or it has been disposed. Timeouts and connection resets
		/// share one counter that is checked before it is incremented, so the fourth such failure
		/// in a row gives up, after four attempts in all.
		/// </summary>
		public byte[] SendRecev(byte[] command, Int32 len)
		{
			int n = 0;
			Byte[] buff = new Byte[1024];
			Byte[] buff2;
			int count = 0;
			while (true)
			{
				try
				{
					if (tcp == null)
					{
						return null;
					}

					tcp.Send(command);
					n = tcp.Receive(buff);
				}
				catch (ObjectDisposedException)
				{
					_IsConected = false;
					_IOError = true;

					return null;
				}
				catch (SocketException se)
				{
					if (se.SocketErrorCode == SocketError.TimedOut)
					{
						logger.Warn("SocketError.TimedOut");
						if(count == 3)
						{
							_IOError = true;
							_IsConected = false;
							_CanStatusLog.Enabled = false;
							logger.Fatal("SocketError.TimedOut");
							return null;
						}
						count++;
						continue;
					}
					else if (se.SocketErrorCode == SocketError.ConnectionReset)
					{
						logger.Warn("SocketError.ConnectionReset");
						if(count == 3)
						{
							_IOError = true;
							_IsConected = false;
							_CanStatusLog.Enabled = false;
							logger.Fatal("SocketError.ConnectionReset");
							return null;
						}
						// The connected flag is cleared first because Connect opens a new socket
						// only when it is false. Connect then sends its identification query
						// through this same method, so one SendRecev call nests inside another
						// before the retry.
						tcp.Close();
						_IsConected = false;
						Connect();
						count++;
						continue;
					}
					else if (se.SocketErrorCode == SocketError.SocketError)
					{
						_IOError = true;
						_IsConected = false;
						_CanStatusLog.Enabled = false;
						tcp.Close();
						// Other socket errors mark an I/O error and return null.
						logger.Fatal("SocketError.SocketError");
						return null;
					}
					else
					{
						_IOError = true;
						_IsConected = false;
						_CanStatusLog.Enabled = false;
						tcp.Close();
						logger.Fatal("SocketError.unknown");
						logger.Fatal(se.Message);
						return null;
					}
				}
				break;
			}

			// The result has n bytes, or len bytes when len is larger, copied from the start of
			// the receive buffer. For example, a 6-byte command answered with 4 bytes gives a
			// 6-byte array; a len of 0 always takes the received length.
			if (len == 0)
			{
				buff2 = new Byte[n];
			}
			else if (len > n)
			{
				n = len;
				buff2 = new Byte[n];
			}
			else
			{
				buff2 = new Byte[n];
			}

			for (int i = 0; i < n; i++)
			{
				buff2[i] = buff[i];
			}
			return buff2;
		}

		#region Commands

		/// <summary>
		/// Advances the spinner once per poll and returns the third space-separated token of the
		/// reply, cut at its first carriage return. For example, "a b 57\r\n" gives "57". A null
		/// reply sets _IOError.
		/// </summary>
		public string GetSoc(int ch)
		{
			// Once _IOError is set, GetSoc keeps returning null until a successful Connect
			// clears it.
			if (!_IsConected)
			{
				return null;
			}

			if (_IOError)
			{
				return null;
			}

			_CanStatusLog.UpDate();

			byte[] byCommand = System.Text.Encoding.GetEncoding(932).GetBytes("as(23).value?\n");
			byte[] Buff = SendRecev(byCommand, byCommand.Length);

			if (Buff == null)
			{
				_IOError = true;
				return null;
			}

			string temp = System.Text.Encoding.GetEncoding(932).GetString(Buff);
			string[] temp2 = temp.Split(' ');
			string[] temp3 = temp2[2].Split('\r');

			return temp3[0];	//SOC

		}

		public void StartVSPY()
		{
			SendRecev("start\n");
		}

		public void StopVSPY()
		{
			SendRecev("stop\n");
		}

		public string SpecNo()
		{
			string temp = SendRecev("as(sig1).value?\n");
			if (temp == null)
			{
				return null;
			}
			string[] tempStr = temp.Split(' ');
			return tempStr[2];
		}

		/// <summary>
		/// Setter commands append the argument to the signal name and ignore the reply, including a
		/// null one from a failed exchange.
		/// </summary>
		public void SetRunChNo(string ch)
		{
			SendRecev("as(sig2).value " + ch + "\n");
		}

		public void SetRunProfNo(string ch)
		{
			SendRecev("as(sig3).value " + ch + "\n");
		}

		public void SetRunCycleNo(string ch)
		{
			SendRecev("as(sig4).value " + ch + "\n");
		}

		public void SetTrigPreRun()
		{
			SendRecev("as(sig5).value 1\n");
		}

		public bool IsVspyBusy()
		{
			string temp = SendRecev("as(sig6).value?\n");
			if (temp == null)
			{
				return false;
			}
			string[] tempStr = temp.Split(' ');
			if (tempStr[2] == "0")
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public void SetTrigRun(string r)
		{
			SendRecev("as(sig7).value " + r + "\n");
		}
		#endregion

		/// <summary>
		/// Used by the getters below: returns the third space-separated token of the reply, or null
		/// when the exchange fails or the reply has fewer than three tokens.
		/// </summary>
		private string CommandRW(string com)
		{
			string temp = SendRecev(com);
			if (temp == null)
			{
				return null;
			}
			string[] tempStr = temp.Split(' ');
			if (tempStr.Length <= 2)
			{
				return null;
			}
			return tempStr[2];
		}

		public string GetPackName()
		{
			return CommandRW("as(sig21).value?\n");
		}

		public string GetNumOfMod()
		{
			return CommandRW("as(sig22).value?\n");
		}

		public string GetPackAlmStat()
		{
			return CommandRW("as(sig23).value?\n");
		}

		public string GetPackSoc()
		{
			return CommandRW("as(sig24).value?\n");
		}

		public string GetPackSoh()
		{
			return CommandRW("as(sig25).value?\n");
		}

		public string GetPackMaxV()
		{
			return CommandRW("as(sig26).value?\n");
		}

		public string GetPackMinV()
		{
			return CommandRW("as(sig27).value?\n");
		}

		public string GetPackMaxT()
		{
			return CommandRW("as(sig28).value?\n");
		}

		public void SetModNum(string ch)
		{
			SendRecev("as(sig50).value " + ch + "\n");
		}

		public string GetModName()
		{
			return CommandRW("as(sig51).value?\n");
		}

		public string GetModNo()
		{
			return CommandRW("as(sig52).value?\n");
		}

		public string GetNumOfCell()
		{
			return CommandRW("as(sig53).value?\n");
		}

		public string GetNumOfT()
		{
			return CommandRW("as(sig54).value?\n");
		}

		public string GetModALMStat()
		{
			return CommandRW("as(sig55).value?\n");
		}

		public string GetModSoc()
		{
			return CommandRW("as(sig56).value?\n");
		}

		public string GetModSoch()
		{
			return CommandRW("as(sig57).value?\n");
		}

		public string GetModMaxV()
		{
			return CommandRW("as(sig58).value?\n");
		}

		public string GetModMinV()
		{
			return CommandRW("as(sig59).value?\n");
		}

		public string GetModMaxT()
		{
			return CommandRW("as(sig60).value?\n");
		}

		/// <summary>
		/// Sends two queries in order and discards the first reply; Connect checks only the reply
		/// to the second.
		/// </summary>
		public string GetIdn()
		{
			SendRecev("as(51).value?\n");
			return SendRecev("as(0).value?\n");
		}

		#endregion

		#region Definition of Property

		public bool IsConected
		{
			get { return _IsConected; }
		}

		public string Soc
		{
			get { return _Soc; }
		}

		public string Soh
		{
			get { return _Soh; }
		}


		public string AlmSts
		{
			get { return _AlmSts; }
		}

		public string MaxV
		{
			get { return _MaxV; }
		}

		public string MinV
		{
			get { return _MinV; }
		}

		public string MinT
		{
			get { return _MinT; }
		}

		public bool IOError
		{
			get { return _IOError; }
		}

		public int ConnectCh
		{
			get { return _ConnectCh; }
			set { _ConnectCh = value; }
		}
		#endregion

		/// <summary>
		/// Turns UpDate calls into a slow spinner. mod cycles 1, 2, 0, and x steps only when mod
		/// returns to 0, so calls 3, 6, 9 and 12 show －, ＼, ｜ and ／, after which x resets and the
		/// pattern repeats every twelve calls.
		/// </summary>
		private class CanStatusLog
		{
			private int x;
			private int mod;
			private ToolStripStatusLabel _CanStsus;
			public CanStatusLog(ToolStripStatusLabel canStsus)
			{
				_CanStsus = canStsus;
				x = 0;
				mod = 0;
			}
			public void UpDate()
			{
				mod++;
				if (mod > 2)
				{
					mod = 0;
				}
				if (mod == 0)
				{
					x++;
					if (x == 1)
					{
						_CanStsus.Text = "－";
					}
					else if (x == 2)
					{
						_CanStsus.Text = "＼";
					}
					else if (x == 3)
					{
						_CanStsus.Text = "｜";
					}
					else
					{
						_CanStsus.Text = "／";
						x = 0;
					}
				}
			}

			/// <summary>
			/// Reads and writes the label's own Enabled flag, which CANConnect sets on a successful
			/// connect and clears on disconnect or failure.
			/// </summary>
			public bool Enabled
			{
				get { return _CanStsus.Enabled; }
				set { _CanStsus.Enabled = value; }
			}

		}
	}
}
