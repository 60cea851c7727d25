/*
 * Finds devices on the local network by UDP, one channel at a time, and sends them a close
 * message. For a channel, a socket bound to port 12510 waits 200 ms for a reply to a "PFX2"
 * datagram sent to port 2510 plus the channel, and the reply's sender address is taken as the
 * device address. The limited broadcast address is tried first, then each local IPv4 address with
 * its last byte set to 255. DoSearch() gathers one result per channel, with null where nothing
 * answered.
 */
using MelmeVo;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BxTestExec
{
    public class Search
    {
        public Search()
        {

        }

        /// <summary>
        /// Sends one "PFX2" datagram from local port 3012 to the given address, for example to port
        /// 2513 for channel 3; if port 3012 cannot be bound, the exception is swallowed and nothing
        /// is sent.
        /// </summary>
        private static void SendReq(int ch, System.Net.IPAddress myseg)
        {
            IPEndPoint targetAddress;
            UdpClient udp = null;
            byte[] requestData;

            try
            {
                targetAddress = new IPEndPoint(myseg, 2510 + ch);
                udp = new UdpClient(3012);
                requestData = Encoding.GetEncoding(932).GetBytes("PFX2");

                udp.Send(requestData, requestData.Length, targetAddress);
                udp.Close();
            }
            catch
            {
                /* Do nothing */
            }
            finally
            {
                if (udp != null)
                {
                    udp.Close();
                }
            }
        }

        /// <summary>
        /// Broadcasts "CLOS" to port 2510 plus the channel from local port 3012, swallowing any
        /// failure.
        /// </summary>
        public static void CloseReq(int ch)
        {
            IPEndPoint targetAddress;
            UdpClient udp = null;
            byte[] requestData;

            try
            {
                targetAddress = new IPEndPoint(System.Net.IPAddress.Broadcast, 2510 + ch);
                udp = new UdpClient(3012);
                requestData = Encoding.GetEncoding(932).GetBytes("CLOS");

                udp.Send(requestData, requestData.Length, targetAddress);
                udp.Close();
            }
            catch
            {
                /* Do nothing */
            }
            finally
            {
                if (udp != null)
                {
                    udp.Close();
                }
            }
        }

        /// <summary>
        /// Returns the sender of the first datagram received within 200 ms, or null on timeout; the
        /// reply bytes themselves are not read.
        /// </summary>
        private static System.Net.IPAddress RecvReq(int ch, System.Net.IPAddress myseg)
        {
            IPEndPoint recvAddress = new IPEndPoint(IPAddress.Any, 12510);
            IPEndPoint temp = new IPEndPoint(IPAddress.Broadcast, 12510);
            EndPoint remote = (EndPoint)temp;
            byte[] recvData = new Byte[10];
            Socket soc = null;

            try
            {
                soc = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                soc.Bind(recvAddress);
                soc.ReceiveTimeout = 200;
            }
            catch(Exception)
            {
                /* Do nothing */
            }
            // The request goes out only once the reply port is bound, so an early reply is kept.
            SendReq(ch, myseg);

            // The loop body runs once, so one timeout ends the wait.
            for (int retry = 0; retry < 1; retry++)
            {
                try
                {
                    // ReceiveFrom overwrites remote with the sender's endpoint; a timeout raises
                    // SocketException.
                    soc.ReceiveFrom(recvData, ref remote);
                    IPEndPoint ip = (IPEndPoint)remote;
                    soc.Close();

                    return ip.Address;
                }
                catch (SocketException)
                {
                    continue;
                }
                catch
                {
                    continue;
                }
            }

            soc.Close();
            return null;
        }

        /// <summary>
        /// Turns any exception from the receive into a null result, so callers only test for null.
        /// </summary>
        private static System.Net.IPAddress SearchCh(int ch, System.Net.IPAddress myseg)
        {
            System.Net.IPAddress serverIP = null;
            try
            {
                serverIP = RecvReq(ch, myseg);
            }
            catch
            {
                /* Do nothing */
            }
            return serverIP;
        }

        /// <summary>
        /// Array index equals channel number; unanswered channels stay null.
        /// </summary>
        static public System.Net.IPAddress[] DoSearch()
        {
            System.Net.IPAddress[] serverIP = new System.Net.IPAddress[GlobalInfo.MaxCh];

            for (int ch = 0; ch < GlobalInfo.MaxCh; ch++)
            {
                serverIP[ch] = DoSearch(ch);
            }

            return serverIP;
        }

        static public System.Net.IPAddress DoSearch(int ch)
        {
            System.Net.IPAddress serverIP;
            // Local host addresses are used for the fallback directed broadcasts.
            System.Net.IPAddress[] myIP = System.Net.Dns.GetHostAddresses(string.Empty);

            serverIP = SearchCh(ch, IPAddress.Broadcast);

            if (serverIP != null)
            {
                return serverIP;
            }

            for (int i = 0; i < myIP.Length; i++)
            {
                if (myIP[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    byte[] n_myIP = myIP[i].GetAddressBytes();
                    n_myIP[3] = 255;
                    serverIP = SearchCh(ch, new IPAddress(n_myIP));

                    if (serverIP != null)
                    {
                        return serverIP;
                    }
                }
            }

            return null;
        }
    }
}
