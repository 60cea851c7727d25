/*
 * Uses UDP to detect another instance on the local network and to write log messages from other
 * hosts into log4net. Start broadcasts a discovery message on port 22510 and waits on 9510 for an
 * answer. Only when no answer comes does it start the receive loop, which logs messages by their
 * first character and answers other hosts' discovery. The client, the end flag and the address
 * list are static and shared by all instances.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Diagnostics;

namespace BxTestExec
{

    public class PfxLog
    {
         public static readonly log4net.ILog logger
             = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private Thread thread;
        private static bool EndReq;

        private static UdpClient udp; 
        private static IPAddress[] PfxIpAdress;
        
        public PfxLog() {
            // Binding 22510 throws a SocketException if another socket on this machine holds the
            // port, and Main reports that as a second start.
            udp = new UdpClient(22510);
            thread = new Thread( new ThreadStart(UdpRecvReq));
        }
        public void SetPfxIpAddress(IPAddress[] pfxIpAdress) {
            PfxIpAdress = pfxIpAdress;
        }
        public bool Start()
        {
            logger.Info("Start");
            IPEndPoint broadcastEp = new IPEndPoint(IPAddress.Broadcast, 22510);
            EndReq = false;
            byte[] sendBytes = Encoding.GetEncoding(932).GetBytes("0,BxTestExec");
            udp.Send(sendBytes, sendBytes.Length, broadcastEp);

            Socket s = null;
            IPEndPoint any = new IPEndPoint(IPAddress.Any,9510);
            byte[] data = new byte[100];
            try {
                IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast,9510);
                EndPoint epSender = (EndPoint)ep;
                s = new Socket( AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp );
                s.Bind(any);
                // Waits at most 200 ms, and a timeout throws into the catch below.
                s.ReceiveTimeout = 200; 
                s.ReceiveFrom(data, ref epSender );

            } catch( Exception ) {
                s.Close();
                // Reaching here means no reply came, so this instance becomes the one that listens
                // and answers.
                thread.Start();
                return false;
            }
            // A reply within the timeout means another instance on the segment answered, and Main
            // stops.
            return true;
        }
        public void End()
        {
            logger.Info("End");
            EndReq = true;
            // Closing the client makes the blocked Receive in the loop throw, which breaks the
            // loop so Join can return.
            udp.Close();
            thread.Join();
        }
        private static bool IsSameSegment(IPAddress[] pfxIpAdress,byte[] target ) {
            if( pfxIpAdress == null ){
                return false;
            }
            for( int i = 0; i < pfxIpAdress.Length; i++ ) {
                if( pfxIpAdress[i] == null ) {
                    continue;
                }
                byte[] pfxAdr = pfxIpAdress[i].GetAddressBytes();
                if( pfxAdr[0] == target[0] && pfxAdr[1] == target[1] && pfxAdr[2] == target[2] ) {
                    return true;
                }
            }
            return false;
        }
        private static void UdpRecvReq()
        {
            String recvMessage;

            IPAddress[] ipHostAddress = Dns.GetHostAddresses(string.Empty); 
            IPEndPoint ep = null;

            do
            {

                if (EndReq )
                {
                    EndReq = false;
                    return;
                }

                try
                {
                    byte[] recvBytes = udp.Receive(ref ep);
                    recvMessage = Encoding.GetEncoding(932).GetString(recvBytes);

                    // The first byte picks the level: '1' Info, '2' Debug, '3' Error and '4' Warn,
                    // each logging the text after that byte. '0' is discovery, and any other byte
                    // logs the whole message as Fatal.
                    if (recvBytes[0] == '1') {
                        logger.Info(recvMessage.Substring(1));
                    } else if (recvBytes[0]=='2') {
                        logger.Debug(recvMessage.Substring(1));
                    } else if (recvBytes[0] == '3') {                        
                        logger.Error(recvMessage.Substring(1));
                    } else if (recvBytes[0] == '4') {
                        logger.Warn(recvMessage.Substring(1));
                    } else if( recvBytes[0] == '0' ) {
                        bool itself = false;
                        if( recvMessage == "0,BxTestExec" ) {
                            for (int i=0;i < ipHostAddress.Length ; i++)  {
                                if( ipHostAddress[i].Equals(ep.Address)) {
                                    itself = true;
                                    break;
                                }
                            }
                            // Answers to port 9510 of the sender, where a starting instance waits
                            // in Start.
                            if( !itself && IsSameSegment(PfxIpAdress,ep.Address.GetAddressBytes())) {
                                IPEndPoint broadcastEp = new IPEndPoint(ep.Address, 9510);
                                udp.Send( recvBytes, recvBytes.Length, broadcastEp);
                            }
                        }
                    } else {
                        logger.Fatal(recvMessage);
                    }

                   
                }
                catch (SocketException ex)
                {
                    break;
                }
                catch (Exception ex)
                {
                    break;
                }
            } while (true);
        }
    }
}
