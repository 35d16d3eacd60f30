namespace BestHTTP.SocketIO
{
    /// <summary>
    /// Stand-in for BestHTTP's acknowledgement callback: called with the server's reply to an emit.
    /// </summary>
    public delegate void SocketIOAckCallback(Socket socket, Packet originalPacket, params object[] args);
}
