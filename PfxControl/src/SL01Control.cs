/*
 * Wraps a PfxSocket to one SL01 unit on socket 1 + no, reads the attached OP-03 count into a
 * cached field, and passes through the socket's I/O error flag and disposal.
 */
using System;
using System.Net;
using MelmeVo;
using MelmeVo.ChSpy;

namespace PfxControl
{
	/// <summary>
	/// SL01(高速サンプリングユニット)の制御。PFX の SL01 用ソケット(1 + SL01番号)で接続する。
	/// </summary>
	public class SL01Control : IDisposable
	{
		private PfxSocket _Socket;
		private int _OP03Num;

		public SL01Control(int ch, IPAddress addr, int no, CChSpyClient spy)
		{
			_Socket = new PfxSocket(ch, addr, 1 + no, EChSpyTargetType.SL01, spy);
		}

		/// <summary>
		/// 接続されている OP-03 の枚数を読み出す
		/// </summary>
		public int GetOP03Num()
		{
			byte[] rcv = _Socket.SendRecv(new byte[] { 0x80, (byte)PfxCommand.GetOp03Num }, 3);
			// No reply gives 0; otherwise byte 2 of the 3-byte reply is the count.
			_OP03Num = (rcv == null) ? 0 : rcv[2];
			return _OP03Num;
		}

		public int OP03Num
		{
			get { return _OP03Num; }
		}

		public bool IOErr
		{
			get { return _Socket.IOError; }
		}

		public void Dispose()
		{
			_Socket.Dispose();
		}
	}
}
