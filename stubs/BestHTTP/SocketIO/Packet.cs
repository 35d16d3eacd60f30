namespace BestHTTP.SocketIO
{
    /// <summary>
    /// Stand-in for BestHTTP's Socket.IO packet: holds a reply's payload, the JSON array of its
    /// arguments.
    /// </summary>
    public class Packet
    {
        private readonly string payload;

        public Packet(string payload)
        {
            this.payload = payload;
        }

        public override string ToString()
        {
            return payload;
        }
    }
}
