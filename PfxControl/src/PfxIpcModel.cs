/*
 * Registers one IPC client channel when constructed, then exchanges byte commands with the remote
 * side through the RemoteMessage passed into each call. Monitor, result and profile transfers
 * record a RemotingException in IOError, which then stays set for the life of the object.
 * IsConnect and SendRecevCommand report failure only through their return values.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

using System.Runtime.Remoting.Channels.Ipc;

using ResultModel;
using ConditionModel;

namespace PfxControl
{
	/// <summary>
	/// Client side of the IPC link to the tester process; each call sends a byte command through a
	/// RemoteMessage and catches RemotingException. A failed call that returns nothing sets IOError.
	/// </summary>
	public class PfxIpcModel : IDisposable
	{
		private IpcClientChannel clientChannel;
		private bool ioError;

		public PfxIpcModel()
		{
			this.clientChannel = new IpcClientChannel();
			
			// Remoting channels are registered per application domain by name, so registering a
			// second channel under the same default name throws RemotingException.
			ChannelServices.RegisterChannel(this.clientChannel, true);
		}

		public bool IsConnect(RemoteMessage msg)
		{
			// Only a RemotingException counts as disconnected; other exceptions propagate, and
			// IOError is left untouched.
			bool connected = true;
			byte[] cmdMonReq = { 0x00, 0x03, 0x00, 0x00, 0x80, 0x12 };

			try
			{
				msg.Call(cmdMonReq);
			}
			catch (RemotingException)
			{
				connected = false;
			}
			return connected;
		}

		public byte[] SendRecevCommand(int ch, RemoteMessage msg, byte[] send)
		{
			if (send == null) return null;

			// The low seven bits of send[0] size the buffer, e.g. send[0] of 0x85 gives 8 + 5 + 2
			// = 15 bytes, of which the 11 after the four header bytes take send; unused bytes stay
			// zero, and a longer send makes CopyTo throw.
			byte[] sdAry = new byte[8 + (send[0] & 0x7f) + 2];
			byte[] rtn = null;
			
			ch = 121;

			sdAry[0] = 0x00;
			sdAry[1] = 0x03;
			sdAry[2] = 0x00;
			sdAry[3] = (byte)ch;

			send.CopyTo(sdAry,4);
			try
			{
					rtn = msg.Call(sdAry);
					if (rtn == null)
					{
						Console.WriteLine("msg.Call is null");
					}
			}
			catch (RemotingException)
			{
			}

			// A null return covers both a null reply and a RemotingException; the caller cannot
			// tell them apart.
			return rtn;
		}

		private void rcvMonDataMsg(int ch, RemoteMessage msg, MonData mon)
		{
			byte[] cmdMonReq = {
				0x00, 0x03, 0x00, (byte)ch, 0x80, 0x12
			};

			try
			{
					byte[] rtn = msg.Call(cmdMonReq);
					if (rtn == null)
					{
						System.Console.WriteLine("msg.Call is null");
					}
					else
					{
						// A null reply leaves mon unchanged.
						mon.BinaryDeSerialze(rtn);
					}
			}
			catch (RemotingException)
			{
				ioError = true;
			}
		}

		private void rcvMonDataCh(int ch, MonData mon)
		{
			byte[] cmdMonReq = {
				0x00, 0x03, 0x00, (byte)ch, 0x80, 0x12
			};
			byte[] monData;
			monData = new byte[42];

			mon.BinaryDeSerialze(monData);
		}

		public void RcvMonData(int ch, RemoteMessage msg, MonData mon)
		{
			// Without a RemoteMessage the monitor object is filled locally, with no IPC call.
			if (msg != null)
			{
				rcvMonDataMsg(ch, msg, mon);
				return;
			}
			rcvMonDataCh(ch, mon);

			return;
		}

		/// <summary>
		/// Charge and discharge results use the same two-byte request and differ only in the object
		/// that deserialises the reply.
		/// </summary>
		public void RcvResData(int ch, RemoteMessage msg, ChgResult res)
		{
			byte[] cmdMonReq = { 0x81, 0x13 };
			
			try
			{
					byte[] rtn = msg.Call(cmdMonReq);
					if (rtn == null)
					{
						Console.WriteLine("msg.Call is null");
					}
					else
					{
						res.BinaryDeSerialze(rtn);
					}
			}
			catch (RemotingException)
			{
				ioError = true;
			}
		}

		public void RcvResData(int ch, RemoteMessage msg, DisResult res)
		{
			byte[] cmdMonReq = { 0x81, 0x13 };
			
			try
			{
				byte[] rtn = msg.Call(cmdMonReq);
				if (rtn == null)
				{
					Console.WriteLine("msg.Call is null");
				}
				else
				{
					res.BinaryDeSerialze(rtn);
				}
			}
			catch (RemotingException)
			{
				ioError = true;
			}
		}


		public void SendProfile(int ch, RemoteMessage msg, IProfile profile)
		{
			// The reply is discarded; only a RemotingException is recorded.
			byte[] data = profile.GetParameter((byte)0);

			try
			{
					msg.Call(data);
			}
			catch (RemotingException)
			{
				ioError = true;
			}
		}

		public void Dispose()
		{
		}

		public bool IOError
		{
			get
			{
				return ioError;
			}
		}
	}
}
