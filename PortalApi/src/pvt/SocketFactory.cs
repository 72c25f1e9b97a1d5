using System;

namespace Portal.Api.pvt
{
    /// <summary>
    /// Opens the connection to the server. The factory of the synchronous mode makes the same socket.
    /// </summary>
    class SocketFactory
    {
        public static ISocketAPI getInstance(int port, String host, Boolean secure, APIDebugStream debug)
        {
            return new APISocket(host, port, secure, debug);
        }
    }

    class SocketFactoryNonAsync : SocketFactory
    {
    }
}
