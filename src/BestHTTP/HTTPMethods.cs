/*
 * HTTP verbs the client sends, stored in a byte: GET, HEAD, POST, PUT, DELETE and PATCH.
 */
namespace BestHTTP
{
    public enum HTTPMethods : byte
    {
        Get,
        Head,
        Post,
        Put,
        Delete,
        Patch
    }
}
