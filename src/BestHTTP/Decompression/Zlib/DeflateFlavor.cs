/*
 * Internal choice among three deflate flavors: Store, Fast and Slow.
 */
namespace BestHTTP.Decompression.Zlib
{
    internal enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }
}
