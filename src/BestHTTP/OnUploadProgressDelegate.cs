namespace BestHTTP
{
    /// <summary>
    /// Upload progress callback with the request, the amount uploaded and the upload length, as
    /// long values.
    /// </summary>
    public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);
}
