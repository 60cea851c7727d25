/*
 * Listens for UDP datagrams at the base address on a port offset by the channel number and hands
 * non-empty payloads to Logging subscribers. The constructor binds the endpoint and calls Start,
 * which issues one asynchronous receive; ReciveCallBack ends that receive, raises the event
 * through OnLogging and calls Start again so the next datagram is awaited.
 */
namespace MelmeVo.ChSpy
{
	using System;
	using System.Net;
	using System.Net.Sockets;
	
    /// <summary>
    /// UDP通信の受信を行うクラス.
    /// </summary>
	public class CChSpyServer : AChSpyBase, IDisposable
	{
        /// <summary>
        /// UDP受信時イベント
        /// </summary>
		public	event	Action<byte[]>		Logging			= null;
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="ch">チャンネル番号</param>
        public CChSpyServer(int ch)
		{
			_EP					= new IPEndPoint(IPAddress.Parse(BaseIP), RecvPort + ch);
			Start(_EP);
		}
        /// <summary>
        /// 受信開始.
        /// </summary>
        /// <param name="ep">IPEnpoint</param>
        protected override void Start(IPEndPoint ep)
		{
			try
			{
                if (_Client == null)
                {
                    _Client = new UdpClient(ep);
                    _Client.DontFragment = true;
                    _Client.EnableBroadcast = true;
                }
                // Passing the client as state lets the callback end this same receive; each call
                // leaves one receive pending, so listening continues only because the callback
                // calls Start again.
                _Client.BeginReceive(ReciveCallBack, _Client);
			}
			catch( Exception ex )
			{
				
			}
		}
        /// <summary>
        /// ロギングイベントの発行.
        /// </summary>
        /// <param name="args"></param>
        void OnLogging( byte[] args )
		{
			if( Logging != null )	Logging(args);
		}
        /// <summary>
        /// 受信コールバック.
        /// </summary>
        /// <param name="ar"></param>
        private void ReciveCallBack( IAsyncResult ar )
		{
			UdpClient client	= null;
            IPEndPoint remoteEP = new System.Net.IPEndPoint(System.Net.IPAddress.Any, _EP.Port);
			byte[] recv			= null;
			try
			{
				if( ((UdpClient)ar.AsyncState) != null )
				{
					client		= (UdpClient)ar.AsyncState;
					recv		= client.EndReceive(ar, ref remoteEP);
					if (recv != null && 0 < recv.Length)
					{
                        try { OnLogging(recv); }
						finally { Start(_EP); }
					}
				}
			}
			catch( SocketException se )
			{
				// After a socket error the base Stop runs and receiving restarts on the same
				// endpoint.
				Stop();
				Start(_EP);
			}
			catch( Exception ex )
			{
				
			}
		}
        /// <summary>
        /// Disposeメソッド.
        /// </summary>
		public override void Dispose()
		{
            // Clearing subscribers first means a callback still completing finds no handlers to
            // call.
            Logging = null;
			base.Dispose();
		}
	}
}
