namespace BestHTTP
{
    /// <summary>
    /// Progress callback with the request, the amount downloaded so far and the download length, as
    /// int values.
    /// </summary>
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, int downloaded, int downloadLength);
}
