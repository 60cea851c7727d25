/*
 * Base for UDP monitors of internal traffic: a subclass opens _Client in Start. Stop and Dispose
 * close the client and clear it, so repeated calls do no harm. ToString shows the bound local
 * endpoint, or "---" when closed.
 */
namespace MelmeVo.ChSpy
{
	using System;
	using System.Net;
	using System.Net.Sockets;

	/// <summary>
	/// 内部データ通信の監視用ルーチン
	/// </summary>
	public abstract class AChSpyBase : IDisposable
	{
		public static int SendPort = 50000;
		/// <summary>
		/// Computed once when the type initializes, as 50000 + 5000 = 55000; changing SendPort
		/// later does not update it.
		/// </summary>
		public static int RecvPort = SendPort + 5000;
		public static string BaseIP = "127.0.0.1";

		protected IPEndPoint _EP;
		protected UdpClient _Client;

		protected abstract void Start(IPEndPoint ep);
		protected void Stop() { if (null != this._Client) { this._Client.Close(); this._Client = null; } }
		public virtual void Dispose() { this.Stop(); }
		public override string ToString() { if (null != this._Client) { return this._Client.Client.LocalEndPoint.ToString(); } return "---"; }
	}
}
