namespace MimeNex
{
    /// <summary>
    /// CRC-32 as zlib computes it (polynomial 0xEDB88320, reflected). Seed is the running value of
    /// an earlier call, 0 to start.
    /// </summary>
    public class Class_CRC32
    {
        public uint crc32(byte[] data, int offset, int count, uint seed)
        {
            uint crc = ~seed;

            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 1) != 0) ? ((crc >> 1) ^ 0xEDB88320) : (crc >> 1);
                }
            }
            return (~crc);
        }
    }
}
