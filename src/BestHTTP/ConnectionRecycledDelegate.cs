/*
 * Signature of an internal callback that takes one ConnectionBase and returns nothing.
 */
namespace BestHTTP
{
    using BestHTTP.Connections;

    internal delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);
}
