/*
 * Checks the PROTECT_IPCard_API routines. For AES with a caller's key, it checks the round trip,
 * one known block, and refusal of lengths that are not whole blocks. For XTEA it checks the round
 * trip, and for ApplicationInfo that it reads the calling assembly's version and attributes.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using PROTECT_IPCard_API;
using Xunit;

namespace MimeNex.Tests
{
    public class ProtectIPCardApiTests
    {
        /// <summary>
        /// Sixteen bytes, so the AES tests run AES-128.
        /// </summary>
        private static readonly byte[] Key = { 0x10, 0x21, 0x32, 0x43, 0x54, 0x65, 0x76, 0x87,
                                               0x98, 0xA9, 0xBA, 0xCB, 0xDC, 0xED, 0xFE, 0x0F };

        [Theory]
        [InlineData(16)]
        [InlineData(32)]
        public void AES_Decrypt_Undoes_AES_Encrypt_With_The_Callers_Key(int length)
        {
            Class_Crypto crypto = new Class_Crypto { AES_Key = Key };
            // Plain bytes count up from 0, so each block differs.
            byte[] plain = new byte[length];
            for (int i = 0; i < length; i++)
                plain[i] = (byte)i;

            byte[] encrypted = crypto.AES_Encrypt(plain);

            // Without padding the ciphertext is exactly as long as the plaintext.
            Assert.Equal(length, encrypted.Length);
            Assert.NotEqual(plain, encrypted);
            Assert.Equal(plain, crypto.AES_Decrypt(encrypted));
        }

        [Fact]
        public void AES_Encrypt_Of_One_Block_Is_Plain_AES_128_With_The_Callers_Key()
        {
            // FIPS-197 appendix C.1; with the zero IV one block is plain AES-128
            Class_Crypto crypto = new Class_Crypto { AES_Key = Hex("009e604a6e419cd6a010ed980eea3d8a") };

            Assert.Equal(Hex("69c4e0d86a7b0430d8cdb78070b4c55a"), crypto.AES_Encrypt(Hex("00112233445566778899aabbccddeeff")));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(15)]
        [InlineData(17)]
        [InlineData(31)]
        public void AES_Refuses_Input_That_Is_Not_Whole_16_Byte_Blocks(int length)
        {
            // Without padding the CryptoStream throws when it is closed (it flushes the last block)
            Class_Crypto crypto = new Class_Crypto { AES_Key = Key };

            // Both directions throw for 1, 15, 17 and 31 bytes.
            Assert.Throws<CryptographicException>(() => crypto.AES_Encrypt(new byte[length]));
            Assert.Throws<CryptographicException>(() => crypto.AES_Decrypt(new byte[length]));
        }

        [Fact]
        public void XTEA_Decipher_Undoes_Encipher_And_Encipher_Changes_The_Words()
        {
            Class_Crypto crypto = new Class_Crypto();
            uint[] key = { 0x01234567, 0x89ABCDEF, 0xFEDCBA98, 0x76543210 };
            uint[] words = { 0xCAFEF00D, 0x12345678 };
            // XTEA works in place on v, so the clone keeps the original words to compare against.
            uint[] v = (uint[])words.Clone();

            crypto.XTEA_encipher(Class_Crypto.NUMBER_OF_XTEA_ITTERATIONS, v, key);
            Assert.NotEqual(words[0], v[0]);
            Assert.NotEqual(words[1], v[1]);

            crypto.XTEA_decipher(Class_Crypto.NUMBER_OF_XTEA_ITTERATIONS, v, key);
            Assert.Equal(words, v);
        }

        [Fact]
        public void ApplicationInfo_Reads_The_Calling_Assembly()
        {
            // The SDK gives this test assembly a title, product and company but no description or copyright
            Assembly tests = typeof(ProtectIPCardApiTests).Assembly;

            // The calling assembly here is the test assembly, so its version and attributes are
            // the expected values.
            Assert.Equal(tests.GetName().Version, ApplicationInfo.Version);
            Assert.Equal(AttributeValue<AssemblyTitleAttribute>(tests, a => a.Title), ApplicationInfo.Title);
            Assert.Equal(AttributeValue<AssemblyProductAttribute>(tests, a => a.Product), ApplicationInfo.ProductName);
            Assert.Equal(AttributeValue<AssemblyDescriptionAttribute>(tests, a => a.Description), ApplicationInfo.Description);
            Assert.Equal(AttributeValue<AssemblyCopyrightAttribute>(tests, a => a.Copyright), ApplicationInfo.CopyrightHolder);
            Assert.Equal(AttributeValue<AssemblyCompanyAttribute>(tests, a => a.Company), ApplicationInfo.CompanyName);
            Assert.Equal("MimeNex.Tests", ApplicationInfo.Title);
        }

        private static string AttributeValue<T>(Assembly assembly, Func<T, string> value) where T : Attribute
        {
            T attribute = assembly.GetCustomAttribute<T>();
            return attribute == null ? "" : value(attribute);
        }

        /// <summary>
        /// Two hex digits per byte, e.g. "0a0b" gives { 0x0A, 0x0B }. An odd last digit is dropped.
        /// </summary>
        private static byte[] Hex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }
}
