using System;
using System.Net.Sockets;

namespace Routing_Service
{
    /// <summary>
    /// The connection to the Network Server that RoutePropertyHandler and RouteFile share. Each
    /// request is one connection: NConnect opens it and sends the header line, the caller sends
    /// its command lines and "[EOF]", reads the answer, and NDisconnect closes it.
    /// </summary>
    public class RouteFinder
    {
        public static string remoteIP = "localhost";
        public static int connPort = 48888;
        public static Socket clientSocket;

        /// <summary>
        /// Returns false when the server can't be reached.
        /// </summary>
        public static bool NConnect()
        {
            try
            {
                clientSocket = new TcpClient(remoteIP, connPort).Client;
                clientSocket.Send(System.Text.Encoding.ASCII.GetBytes("SNO3\r\n"));
                return true;
            }
            catch (SocketException)
            {
                NDisconnect();
                return false;
            }
        }

        public static void NDisconnect()
        {
            if (clientSocket != null)
            {
                clientSocket.Close();
                clientSocket = null;
            }
        }
    }
}
