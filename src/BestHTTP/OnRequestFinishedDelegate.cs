namespace BestHTTP
{
    /// <summary>
    /// Callback given the original request and its response once the request has finished.
    /// </summary>
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);
}
