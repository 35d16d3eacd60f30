/*
 * Internal stream flavors ZLIB, DEFLATE and GZIP, each given an explicit hexadecimal value.
 */
namespace BestHTTP.Decompression.Zlib
{
    internal enum ZlibStreamFlavor
    {
        ZLIB = 0x79e,
        DEFLATE = 0x79f,
        GZIP = 0x7a0
    }
}
