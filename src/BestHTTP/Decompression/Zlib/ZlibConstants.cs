/*
 * Shared zlib limits and status codes: window bits max and default of 15, Z_OK 0, Z_STREAM_END 1,
 * negative values for errors, and working buffer sizes of 16384 by default and 1024 at minimum.
 */
namespace BestHTTP.Decompression.Zlib
{
    public static class ZlibConstants
    {
        public const int WindowBitsMax = 15;
        public const int WindowBitsDefault = 15;
        public const int Z_OK = 0;
        public const int Z_STREAM_END = 1;
        public const int Z_NEED_DICT = 2;
        public const int Z_STREAM_ERROR = -2;
        public const int Z_DATA_ERROR = -3;
        public const int Z_BUF_ERROR = -5;
        public const int WorkingBufferSizeDefault = 0x4000;
        public const int WorkingBufferSizeMin = 0x400;
    }
}
