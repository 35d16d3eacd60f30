using System;

namespace BestHTTP.SocketIO
{
    /// <summary>
    /// Stand-in for BestHTTP's Socket.IO manager: made with the server's address, it holds the one
    /// socket that the scripts emit on.
    /// </summary>
    public class SocketManager
    {
        public Socket Socket { get; private set; }

        public SocketManager(Uri uri)
        {
            Socket = new Socket();
        }
    }
}
