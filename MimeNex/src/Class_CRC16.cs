namespace MimeNex
{
    /// <summary>
    /// CRC-16 (polynomial 0x8005, reflected, start value 0) over the frames of the IntelliBox,
    /// MultiCard and IP card, and over the I2C telegrams relayed by the fog cannon.
    /// </summary>
    public class Class_CRC16
    {
        public ushort crc16(byte[] data, int offset, int count)
        {
            ushort crc = 0;

            for (int i = offset; i < offset + count; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)(((crc & 1) != 0) ? ((crc >> 1) ^ 0xA001) : (crc >> 1));
                }
            }
            return (crc);
        }
    }
}
