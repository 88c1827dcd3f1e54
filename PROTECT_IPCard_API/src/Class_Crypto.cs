/*
 * Encrypts and decrypts byte buffers with AES-128 using a caller-set key and an IV held by the
 * instance, and runs a two-word XTEA-style cipher whose rounds, data and key come from the caller.
 * Each AES method builds a new Aes object, writes the whole input through a CryptoStream into a
 * MemoryStream and returns the bytes produced. AES_Key must be set before either AES method is
 * called.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace PROTECT_IPCard_API
{
    public class Class_Crypto
    {
        #region VARIABLES

        /*
         * ---------------------------------
         *         AES SHARED KEY
         * ---------------------------------
         * 
         * Shared AES Key
         * mapped into byte array AES_Key[]
        */
        

        public byte[] AES_Key;

        /// <summary>
        /// With PaddingMode.None the input length must be a multiple of 16 bytes, and the output is
        /// the same length, so 32 bytes in gives 32 bytes out.
        /// </summary>
        public byte[] AES_Encrypt(byte[] input)
        {
            MemoryStream ms = new MemoryStream();
            using Aes aes = new AesManaged();

            aes.KeySize = 128;
            aes.BlockSize = 128;
            aes.Padding = PaddingMode.None;
            // Setting Key also sets the key size from its length, so AES_Key should be 16 bytes to
            // keep the 128-bit size set above.
            aes.Key = this.AES_Key;
            aes.IV = this.AES_IV;

            using CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(input, 0, input.Length);
            // Closing flushes the final block into ms, and ToArray still works on the closed
            // MemoryStream, so the result is complete only after this line.
            cs.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// Gives back the original bytes only when given the same AES_Key and AES_IV that
        /// AES_Encrypt used.
        /// </summary>
        public byte[] AES_Decrypt(byte[] input)
        {
            MemoryStream ms = new MemoryStream();
            using Aes aes = new AesManaged();

            aes.KeySize = 128;
            aes.BlockSize = 128;
            aes.Padding = PaddingMode.None;
            aes.Key = this.AES_Key;
            aes.IV = this.AES_IV;
            using CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(input, 0, input.Length);
            cs.Close();
            return ms.ToArray();
        }
        #endregion
        #region AES

        /*
         * ---------------------------------
         *         AES SYMMETRIC KEYs
         * ---------------------------------
         */

#pragma warning disable CA1416 // Validate platform compatibility
        System.Security.Cryptography.AesManaged aes = new System.Security.Cryptography.AesManaged();
#pragma warning restore CA1416 // Validate platform compatibility

        /// <summary>
        /// Shared by both AES methods on every call, and its 16 bytes match the 128-bit block size.
        /// </summary>
        private byte[] AES_IV = new byte[16];
        #endregion

        #region XTEA_DIVERSE

        /*
         * ---------------------------------
         *         XTEA SYMMETRIC KEYs
         * ---------------------------------
         */

        /* take 64 bits of data in v[0] and v[1] and 128 bits of key[0 - 3] */

        // shared_XTEA_key[] is 16 byte = 128 bit key = 4 x 32 bit long values
        public uint[] shared_XTEA_key = { 0x00000000, 0x00000000, 0x00000000, 0x00000000 };

        public const UInt16 NUMBER_OF_XTEA_ITTERATIONS = 32;
        /// <summary>
        /// v needs at least two elements and key at least four, since both key indexes are masked
        /// to 0–3; UInt32 arithmetic wraps around.
        /// </summary>
        public uint[] XTEA_encipher(ushort num_rounds, UInt32[] v, UInt32[] key)
        {
            UInt16 i;
            UInt32 v0 = v[0], v1 = v[1], sum = 0, delta = 0x3779B9;

            for (i = 0; i < num_rounds; i++)
            {
                v0 += (((v1 << 4) ^ (v1 >> 5)) + v1) ^ (sum + key[sum & 3]);
                sum += delta;
                v1 += (((v0 << 4) ^ (v0 >> 5)) + v0) ^ (sum + key[(sum >> 11) & 3]);
            }

            // The caller's array is overwritten, and the same array is returned.
            v[0] = v0; v[1] = v1;
            return v;
        }

        /* take 64 bits of data in v[0] and v[1] and 128 bits of key[0 - 3] */
        public uint[] XTEA_decipher(ushort num_rounds, UInt32[] v, UInt32[] key)
        {
            UInt16 i;
            UInt32 v0 = v[0], v1 = v[1], sum = 0, delta = 0x3779B9;

            // Starts sum at the value encipher reaches after num_rounds steps, and the product
            // wraps modulo 2^32. Each round then undoes v1 before v0, in the reverse of encipher's
            // order, so the same round count and key are required.
            sum = delta * num_rounds;
            for (i = 0; i < num_rounds; i++)
            {
                v1 -= (((v0 << 4) ^ (v0 >> 5)) + v0) ^ (sum + key[(sum >> 11) & 3]);
                sum -= delta;
                v0 -= (((v1 << 4) ^ (v1 >> 5)) + v1) ^ (sum + key[sum & 3]);
            }

            v[0] = v0; v[1] = v1;
            return v;
        }

        #endregion
    }
}
