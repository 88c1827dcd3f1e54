/*
 * Keeps a list of named endpoints, each an identifier, an address:port string and a password, and
 * stores it as XML that is AES-encrypted into "Endpoint_Data.xml" in the current working
 * directory. AES key and IV both come from Encryption_Password through PBKDF2 (Rfc2898DeriveBytes)
 * with a fixed salt and 300 iterations, so the same password must be set before writing and before
 * reading. Decrypting replaces Endpoint_Data with the file's content; when the file is absent it
 * seeds one "No Data!" entry and writes a new file. CreateIPEndPoint turns an entry's endpoint
 * text into an IPEndPoint, with error messages passed through Class_Language.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Xml.Schema;

namespace MimeNex
{
    public class Class_Endpoint_Data
    {
        /// <summary>
        /// Public fields, so XmlSerializer writes these two strings into the file alongside the
        /// endpoint list.
        /// </summary>
        public string DataFormatVersion = "Version 1.0";

        public Class_Endpoint_Struct[] Endpoint_List;

        public string EndMarker = "THE END";
    }

    public struct Class_Endpoint_Struct
    {
        /// <summary>
        /// Sort key for Sort_Endpoint_Array, which compares with string.CompareTo, a
        /// culture-sensitive comparison.
        /// </summary>
        public string Identification_String;
        /// <summary>
        /// Expected as "address:port" text for CreateIPEndPoint.
        /// </summary>
        public string Endpoint;
        public string Password;
    }

    public class Class_Endpoint_Data_Handler
    {
        /// <summary>
        /// Must be set before either AES method runs, since key and IV are derived from it alone.
        /// </summary>
        public string Encryption_Password = "";
        public string Returned_Password = "";

        public Class_Endpoint_Data Endpoint_Data = new Class_Endpoint_Data();
        /// <summary>
        /// Static, so every handler instance shares one stream; each encrypt or decrypt call
        /// replaces it with a new MemoryStream and closes it when done.
        /// </summary>
        public static MemoryStream Memory_file;
        private Class_Language Language;

        /// <summary>
        /// SetupDataHandler is a static field, so each construction replaces it for every instance.
        /// </summary>
        public Class_Endpoint_Data_Handler(Class_SetupDataHandler SD)
        {
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
        }

        #region Declarations
        private static readonly byte[] Salt = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        #endregion

        // Create IPEndpoint from string
        public System.Net.IPEndPoint CreateIPEndPoint(string endPoint)
        {
            // IPv6 text also contains ':', so when there are more than two parts, all but the last
            // are rejoined with ':' as the address and the last part is the port.
            string[] ep = endPoint.Split(':');
            if (ep.Length < 2) throw new FormatException(Language.Translate_Text("EndpointDataHandler", "Invalid endpoint format"));
            IPAddress ip;
            if (ep.Length > 2)
            {
                if (!IPAddress.TryParse(string.Join(":", ep, 0, ep.Length - 1), out ip))
                {
                    throw new FormatException(Language.Translate_Text("EndpointDataHandler", "Invalid ip-adress"));
                }
            }
            else
            {
                if (!IPAddress.TryParse(ep[0], out ip))
                {
                    throw new FormatException(Language.Translate_Text("EndpointDataHandler", "Invalid ip-adress"));
                }
            }
            int port;
            // NumberStyles.None accepts digits only, with no sign or spaces; values above 65535
            // pass here but make the IPEndPoint constructor throw ArgumentOutOfRangeException.
            if (!int.TryParse(ep[ep.Length - 1], System.Globalization.NumberStyles.None, System.Globalization.NumberFormatInfo.CurrentInfo, out port))
            {
                throw new FormatException(Language.Translate_Text("EndpointDataHandler", "Invalid port"));
            }
            return new IPEndPoint(ip, port);
        }

        public void Sort_Endpoint_Array()
        {
            if (Endpoint_Data != null)
            {
                Array.Sort(Endpoint_Data.Endpoint_List, delegate (Class_Endpoint_Struct Endpoint1, Class_Endpoint_Struct Endpoint2) { return Endpoint1.Identification_String.CompareTo(Endpoint2.Identification_String); });
            }
        }

        /// <summary>
        /// Serializes Endpoint_Data to memory, then writes those bytes through an AES CryptoStream
        /// into the file, which FileMode.Create truncates or creates.
        /// </summary>
        public void AES_Encrypt_Endpoint_File()
        {
            //Setup Serializer for Specific Type
            XmlSerializer ser = new XmlSerializer(typeof(Class_Endpoint_Data));

            //Create a Memory Stream for the Data to be Written To
            Memory_file = new MemoryStream();


            //Write The Serialized Data to its Place
            ser.Serialize(Memory_file, Endpoint_Data);

            //Get a Binary Writer to the Selected File
            FileStream Output_File_stream = new FileStream("Endpoint_Data.xml", FileMode.Create, FileAccess.Write);

            //Prepare Encryption Methodology
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider()
            {
                KeySize = 256,
                BlockSize = 128,
                Key = CreateKey(Encryption_Password, 32),
                IV = CreateKey(Encryption_Password, 16)
            };

            ICryptoTransform encryptor = aes.CreateEncryptor();
            CryptoStream cryptoStream = new CryptoStream(Output_File_stream, encryptor, CryptoStreamMode.Write);

            Memory_file.Position = 0;
            byte[] MemoryArray = new byte[Memory_file.Length];
            Memory_file.Read(MemoryArray, 0, MemoryArray.Length);

            cryptoStream.Write(MemoryArray, 0, MemoryArray.Length);

            cryptoStream.Flush();
            // Closing the CryptoStream writes the final padded block; it must happen before the
            // file stream is closed, or the file lacks its last block.
            cryptoStream.Close();

            Memory_file.Flush();
            Memory_file.Close();

            Output_File_stream.Close();
        }

        /// <summary>
        /// Returns false on any exception while reading, decrypting or deserializing, and
        /// Endpoint_Data is replaced only after deserialization succeeds; returns true when the
        /// file was read or when it was absent and a default file was written.
        /// </summary>
        public bool AES_Decrypt_Endpoint_File()
        {
            //Prepare Encryption Methodology
            AesCryptoServiceProvider aes = new AesCryptoServiceProvider();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Key = CreateKey(Encryption_Password, 32);
            aes.IV = CreateKey(Encryption_Password, 16);

            Memory_file = new MemoryStream();

            if (File.Exists("Endpoint_Data.xml") == true)
            {
                try
                {

                    FileStream Input_File_stream = new FileStream("Endpoint_Data.xml", FileMode.Open, FileAccess.Read);

                    try
                    {
                        ICryptoTransform decryptor = aes.CreateDecryptor();
                        CryptoStream cryptoStream = new CryptoStream(Input_File_stream, decryptor, CryptoStreamMode.Read);

                        StreamWriter textWriter = new StreamWriter(Memory_file);
                        // The decrypted text is read whole as a string and re-encoded into
                        // Memory_file by the StreamWriter before the XML is parsed; a wrong
                        // password usually fails padding here, and the catch turns that into
                        // false.
                        textWriter.Write(new StreamReader(cryptoStream).ReadToEnd());
                        textWriter.Flush();

                        //Setup Deserializer for Specific Type
                        XmlSerializer ser = new XmlSerializer(typeof(Class_Endpoint_Data));

                        //Read In From Memory Stream as Data has been decrypted
                        Memory_file.Position = 0;
                        Endpoint_Data = (Class_Endpoint_Data)ser.Deserialize(Memory_file);

                        Memory_file.Close();
                        textWriter.Close();
                    }
                    catch (System.Exception)
                    {
                        Input_File_stream.Close();
                        return (false);
                    }

                    Input_File_stream.Close();
                }
                catch
                {
                    return (false);
                }
            }
            else
            {
                // Array.Resize on a null list creates a one-element array; on an existing list it
                // keeps only the first element, which is then overwritten.
                Array.Resize(ref Endpoint_Data.Endpoint_List, 1);
                Endpoint_Data.Endpoint_List[0].Identification_String = "No Data!";
                Endpoint_Data.Endpoint_List[0].Endpoint = "";
                Endpoint_Data.Endpoint_List[0].Password = "";
                AES_Encrypt_Endpoint_File();
            }
            return (true);
        }
        /// <summary>
        /// Deterministic for a given password, salt and iteration count, so encrypt and decrypt
        /// reproduce the same key bytes of the requested length.
        /// </summary>
        private static byte[] CreateKey(string password, int length)
        {
            Rfc2898DeriveBytes keyGenerator = new Rfc2898DeriveBytes(password, Salt, 300);
            return keyGenerator.GetBytes(length);
        }

        private static Class_SetupDataHandler SetupDataHandler = new Class_SetupDataHandler();
    }
}
