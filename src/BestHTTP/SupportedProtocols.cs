namespace BestHTTP
{
    /// <summary>
    /// Protocols the client handles: Unknown, HTTP, WebSocket and Server-Sent Events.
    /// </summary>
    public enum SupportedProtocols
    {
        Unknown,
        HTTP,
        WebSocket,
        ServerSentEvents
    }
}
