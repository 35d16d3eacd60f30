/*
 * Five flush modes, running from None through Partial, Sync and Full to Finish.
 */
namespace BestHTTP.Decompression.Zlib
{
    public enum FlushType
    {
        None,
        Partial,
        Sync,
        Full,
        Finish
    }
}
