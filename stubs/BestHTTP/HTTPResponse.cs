namespace BestHTTP
{
    /// <summary>
    /// Stand-in for BestHTTP's HTTP response, named by the delegates in src/BestHTTP; none of its
    /// members is called.
    /// </summary>
    public class HTTPResponse
    {
    }
}
