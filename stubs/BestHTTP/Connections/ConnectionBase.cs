namespace BestHTTP.Connections
{
    /// <summary>
    /// Stand-in for BestHTTP's pooled connection, named by HTTPConnectionRecycledDelegate; none of
    /// its members is called.
    /// </summary>
    public class ConnectionBase
    {
    }
}
