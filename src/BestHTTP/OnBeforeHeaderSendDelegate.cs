namespace BestHTTP
{
    /// <summary>
    /// Callback that receives the request before its headers are sent.
    /// </summary>
    public delegate void OnBeforeHeaderSendDelegate(HTTPRequest req);
}
