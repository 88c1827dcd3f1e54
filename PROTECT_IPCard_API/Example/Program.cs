/*
 * Runs Class_Crypto and ApplicationInfo from the console. One 16-byte block goes through
 * AES_Encrypt and then AES_Decrypt, and two words go through XTEA_encipher and then XTEA_decipher
 * with the same key and iteration count. ApplicationInfo's properties are then printed. Each step
 * prints its values as hex so the round trips can be compared by eye.
 */
using System;

namespace PROTECT_IPCard_API.Example
{
    internal static class Program
    {
        private static void Main()
        {
            Class_Crypto crypto = new Class_Crypto();

            // AES works on whole 16 byte blocks with the caller's 16 byte key
            crypto.AES_Key = new byte[] { 0x10, 0x21, 0x32, 0x43, 0x54, 0x65, 0x76, 0x87,
                                          0x98, 0xA9, 0xBA, 0xCB, 0xDC, 0xED, 0xFE, 0x0F };
            byte[] block = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                                        0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F };
            // Both AES calls rely on the AES_Key assigned above, so it must be set before either
            // call.
            byte[] encrypted = crypto.AES_Encrypt(block);
            byte[] decrypted = crypto.AES_Decrypt(encrypted);
            Console.WriteLine("AES plain      : " + BitConverter.ToString(block));
            Console.WriteLine("AES encrypted  : " + BitConverter.ToString(encrypted));
            Console.WriteLine("AES decrypted  : " + BitConverter.ToString(decrypted));

            // XTEA works on two 32 bit words with a 128 bit key (4 words)
            uint[] xtea_key = { 0x01234567, 0x89ABCDEF, 0xFEDCBA98, 0x76543210 };
            uint[] words = { 0xCAFEF00D, 0x12345678 };
            // X8 pads each word to eight hex digits, so leading zeros still show.
            Console.WriteLine("XTEA plain     : {0:X8} {1:X8}", words[0], words[1]);
            // The results are read back from the words array after each call, and deciphering
            // reuses the same count and key.
            crypto.XTEA_encipher(Class_Crypto.NUMBER_OF_XTEA_ITTERATIONS, words, xtea_key);
            Console.WriteLine("XTEA enciphered: {0:X8} {1:X8}", words[0], words[1]);
            crypto.XTEA_decipher(Class_Crypto.NUMBER_OF_XTEA_ITTERATIONS, words, xtea_key);
            Console.WriteLine("XTEA deciphered: {0:X8} {1:X8}", words[0], words[1]);

            // ApplicationInfo reads the attributes of the calling assembly, this program
            Console.WriteLine("Version        : " + ApplicationInfo.Version);
            Console.WriteLine("Title          : " + ApplicationInfo.Title);
            Console.WriteLine("Product        : " + ApplicationInfo.ProductName);
            Console.WriteLine("Description    : " + ApplicationInfo.Description);
            Console.WriteLine("Copyright      : " + ApplicationInfo.CopyrightHolder);
            Console.WriteLine("Company        : " + ApplicationInfo.CompanyName);
        }
    }
}
