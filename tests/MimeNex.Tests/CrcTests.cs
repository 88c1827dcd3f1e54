/*
 * Checks both CRC classes against the check value of the ASCII string "123456789", and checks that
 * the 32-bit routine can resume from an earlier result passed as its seed.
 */
using System.Text;
using Xunit;

namespace MimeNex.Tests
{
    public class CrcTests
    {
        private static readonly byte[] Check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void Crc16_Gives_The_Standard_Check_Value_Over_The_Given_Range()
        {
            // A leading byte is put in front so that the call at offset 1 only gives the check
            // value if the routine starts at the given index rather than at zero.
            byte[] framed = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(new byte[] { 1 }, Check));
            Assert.Equal(0xBB3D, new Class_CRC16().crc16(framed, 1, Check.Length));
        }

        [Fact]
        public void Crc32_Gives_The_Zlib_Check_Value_And_Continues_From_A_Seed()
        {
            var crc = new Class_CRC32();
            Assert.Equal(0xCBF43926u, crc.crc32(Check, 0, Check.Length, 0));
            // Chaining bytes 0 to 3 and then bytes 4 to 8, with the first result as the seed, must
            // equal one pass over all nine bytes.
            Assert.Equal(crc.crc32(Check, 0, 9, 0), crc.crc32(Check, 4, 5, crc.crc32(Check, 0, 4, 0)));
        }
    }
}
