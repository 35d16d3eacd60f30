/*
 * Lists the authentication schemes a request can use: Unknown, Basic or Digest.
 */
namespace BestHTTP.Authentication
{
    public enum AuthenticationTypes
    {
        Unknown,
        Basic,
        Digest
    }
}
