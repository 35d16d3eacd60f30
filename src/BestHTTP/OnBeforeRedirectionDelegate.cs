namespace BestHTTP
{
    using System;

    /// <summary>
    /// Callback given the original request, its response and the target Uri, returning a bool for
    /// the redirect to that Uri.
    /// </summary>
    public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);
}
