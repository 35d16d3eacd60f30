/*
 * Three compression strategies, Default, Filtered and HuffmanOnly, numbered 0 to 2.
 */
namespace BestHTTP.Decompression.Zlib
{
    public enum CompressionStrategy
    {
        Default,
        Filtered,
        HuffmanOnly
    }
}
