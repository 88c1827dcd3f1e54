/*
 * Reads a binary container file of timestamps, three length-prefixed ASCII strings, a page count
 * and that many 256-byte flash pages each tagged with a page number, followed by a CRC32 of
 * everything before it. Each loader parses front to back with one running offset and fills
 * ScramblerData field by field, then recomputes the checksum over all bytes except the last four.
 * The two loaders differ only in page-number width: one byte, or a two-byte UInt16 for the IP card
 * format. On checksum mismatch ScramblerData is restored to its value from before the call and
 * false is returned.
 */
using System;
using System.Text;
using System.IO;

namespace MimeNex
{
    public class Class_AtmelHexScrambler
    {
        /// <summary>
        /// Page size in bytes; each loaded page_data_bytes array has exactly this length, and
        /// flash_Page_Data holds half as many ushort words (128) per page.
        /// </summary>
        public const int FLASH_PAGE_SIZE = 256;
        /// <summary>
        /// 512 pages of 256 bytes gives 131072 bytes, or 65536 words; this count sizes both
        /// flash_Page_Data and page_contains_data.
        /// </summary>
        public const int NUMBER_OF_FLASH_PAGES = 512;

        public ushort[] RomData;        //128 words per Page, 512 pages, 65536 words in total

        /// <summary>
        /// Shared checksum helper; both loaders call it with the whole file array, 0, the file
        /// length minus the four trailer bytes, and 0.
        /// </summary>
        public Class_CRC32 CRC32 = new Class_CRC32();

        /// <summary>
        /// Indexed as [page, word]: 512 rows of 128 ushort words each.
        /// </summary>
        public ushort[,] flash_Page_Data = new ushort[NUMBER_OF_FLASH_PAGES, FLASH_PAGE_SIZE / 2];

        public bool[] page_contains_data = new bool[NUMBER_OF_FLASH_PAGES];

        /// <summary>
        /// One page record as read from the file: its page number and a copy of its FLASH_PAGE_SIZE
        /// bytes.
        /// </summary>
        public struct _PAGEDATA
        {
            /// <summary>
            /// ushort holds both formats: 0 to 255 from the one-byte loader, 0 to 65535 from the IP
            /// card loader.
            /// </summary>
            public ushort page_number;
            public byte[] page_data_bytes;
        }

        /// <summary>
        /// Fields follow the file's read order, and each length field comes directly before the
        /// string it sizes.
        /// </summary>
        public struct _SCRAMBLER_DATA
        {
            /// <summary>
            /// Both times are stored in the file as 64-bit DateTime.ToBinary values and rebuilt
            /// with FromBinary.
            /// </summary>
            public DateTime TimeOfScrambling;
            public DateTime TimeOfAssembly;
            public Int32 length_of_SoftwareVersion;
            public string SoftwareVersion;
            public Int32 length_of_AllowedDestination;
            public string AllowedDestination;
            public Int32 length_of_comments;
            public string Comments;
            public Int32 number_of_pages;
            public _PAGEDATA[] pagedata;
            public UInt32 CRC32_checksum;
        }
        /// <summary>
        /// After a successful load this holds the parsed file; during parsing it is overwritten in
        /// place.
        /// </summary>
        public _SCRAMBLER_DATA ScramblerData;

        /// <summary>
        /// Layout for one-byte page numbers, for example with a 5-byte version, empty destination
        /// and comments, and 2 pages: times at 0 and 8, version length at 16, text at 20,
        /// destination length at 25, comments length at 29, page count at 33, pages from 37 at 257
        /// bytes each, CRC at 551, file length 555.
        /// </summary>
        public bool load_file_for_bootloader(String path)
        {
            byte[] file_byte_Array;
            int intlength;

            int data_pointer = 0;
            // Snapshot used to roll back on checksum failure; the loader gives pagedata a fresh
            // array rather than writing into the old one, so the snapshot's pages stay intact.
            _SCRAMBLER_DATA Previous_ScramblerData = ScramblerData;

            FileInfo f_Info = new FileInfo(path);
            long l_Size = f_Info.Length;
            intlength = (int)l_Size;

            FileStream f_stream = System.IO.File.OpenRead(path);
            BinaryReader b_reader = new BinaryReader(f_stream);

            // The whole file is read into memory at once, with its length narrowed to int for
            // ReadBytes.
            file_byte_Array = b_reader.ReadBytes(intlength);
            b_reader.Close();
            f_stream.Close();

            // BitConverter decodes in the machine's native byte order, so the file's multi-byte
            // fields are read in that order.
            ScramblerData.TimeOfScrambling = System.DateTime.FromBinary(System.BitConverter.ToInt64(file_byte_Array, data_pointer));
            data_pointer += sizeof(Int64);
            ScramblerData.TimeOfAssembly = System.DateTime.FromBinary(System.BitConverter.ToInt64(file_byte_Array, data_pointer));
            data_pointer += sizeof(Int64);
            ScramblerData.length_of_SoftwareVersion = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);

            ScramblerData.SoftwareVersion = "";
            // A zero or negative length leaves the string empty, and the offset moves only past
            // the length field.
            if (ScramblerData.length_of_SoftwareVersion > 0)
            {
                byte[] b_software_version = new byte[ScramblerData.length_of_SoftwareVersion];

                // If the file is shorter than a declared length, ConstrainedCopy throws and the
                // exception leaves the method with ScramblerData partly overwritten, because
                // rollback happens only on checksum mismatch.
                System.Array.ConstrainedCopy(file_byte_Array, data_pointer, b_software_version, 0, ScramblerData.length_of_SoftwareVersion);
                // ASCII decoding turns any byte above 0x7F into '?'.
                ScramblerData.SoftwareVersion = System.Text.Encoding.ASCII.GetString(b_software_version);
                data_pointer += ScramblerData.length_of_SoftwareVersion;
            }

            ScramblerData.length_of_AllowedDestination = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);

            ScramblerData.AllowedDestination = "";
            if (ScramblerData.length_of_AllowedDestination > 0)
            {
                byte[] b_allowed_destination = new byte[ScramblerData.length_of_AllowedDestination];
                System.Array.ConstrainedCopy(file_byte_Array, data_pointer, b_allowed_destination, 0, ScramblerData.length_of_AllowedDestination);
                ScramblerData.AllowedDestination = System.Text.Encoding.ASCII.GetString(b_allowed_destination);
                data_pointer += ScramblerData.length_of_AllowedDestination;
            }

            ScramblerData.length_of_comments = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);
            ScramblerData.Comments = "";
            if (ScramblerData.length_of_comments > 0)
            {
                byte[] b_comments = new byte[ScramblerData.length_of_comments];
                System.Array.ConstrainedCopy(file_byte_Array, data_pointer, b_comments, 0, ScramblerData.length_of_comments);
                ScramblerData.Comments = System.Text.Encoding.ASCII.GetString(b_comments);
                data_pointer += ScramblerData.length_of_comments;
            }

            ScramblerData.number_of_pages = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);

            // number_of_pages alone sets how many page records are read.
            ScramblerData.pagedata = new _PAGEDATA[ScramblerData.number_of_pages];

            for (int l1 = 0; l1 < ScramblerData.number_of_pages; l1++)
            {
                // Page number is a single byte here, so each record takes 1 + 256 = 257 bytes.
                ScramblerData.pagedata[l1].page_number = file_byte_Array[data_pointer];
                data_pointer += sizeof(Byte);

                ScramblerData.pagedata[l1].page_data_bytes = new byte[FLASH_PAGE_SIZE];

                for (int l3 = 0; l3 < FLASH_PAGE_SIZE; l3++)
                {
                    ScramblerData.pagedata[l1].page_data_bytes[l3] = file_byte_Array[data_pointer];
                    data_pointer += sizeof(Byte);
                }
            }

            // The checksum is read at the offset after the last page, while the computed CRC
            // covers the file up to its last four bytes; the two line up only when the file ends
            // right after the stored checksum.
            ScramblerData.CRC32_checksum = System.BitConverter.ToUInt32(file_byte_Array, data_pointer);

            UInt32 calculated_checksum = CRC32.crc32(file_byte_Array, 0, file_byte_Array.Length - sizeof(UInt32), 0);

            if (ScramblerData.CRC32_checksum != calculated_checksum)
            {
                ScramblerData = Previous_ScramblerData;
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Same layout as load_file_for_bootloader except each page number is a two-byte UInt16,
        /// making each record 258 bytes; with 2 pages starting at offset 37 the CRC sits at 553.
        /// </summary>
        public bool load_file_for_bootloader_IP_Card(String path)
        {
            byte[] file_byte_Array;
            int intlength;

            int data_pointer = 0;
            _SCRAMBLER_DATA Previous_ScramblerData = ScramblerData;

            FileInfo f_Info = new FileInfo(path);
            long l_Size = f_Info.Length;
            intlength = (int)l_Size;

            FileStream f_stream = System.IO.File.OpenRead(path);
            BinaryReader b_reader = new BinaryReader(f_stream);

            file_byte_Array = b_reader.ReadBytes(intlength);
            b_reader.Close();
            f_stream.Close();

            ScramblerData.TimeOfScrambling = System.DateTime.FromBinary(System.BitConverter.ToInt64(file_byte_Array, data_pointer));
            data_pointer += sizeof(Int64);
            ScramblerData.TimeOfAssembly = System.DateTime.FromBinary(System.BitConverter.ToInt64(file_byte_Array, data_pointer));
            data_pointer += sizeof(Int64);
            ScramblerData.length_of_SoftwareVersion = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);

            ScramblerData.SoftwareVersion = "";
            if (ScramblerData.length_of_SoftwareVersion > 0)
            {
                byte[] b_software_version = new byte[ScramblerData.length_of_SoftwareVersion];

                System.Array.ConstrainedCopy(file_byte_Array, data_pointer, b_software_version, 0, ScramblerData.length_of_SoftwareVersion);
                ScramblerData.SoftwareVersion = System.Text.Encoding.ASCII.GetString(b_software_version);
                data_pointer += ScramblerData.length_of_SoftwareVersion;
            }

            ScramblerData.length_of_AllowedDestination = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);

            ScramblerData.AllowedDestination = "";
            if (ScramblerData.length_of_AllowedDestination > 0)
            {
                byte[] b_allowed_destination = new byte[ScramblerData.length_of_AllowedDestination];
                System.Array.ConstrainedCopy(file_byte_Array, data_pointer, b_allowed_destination, 0, ScramblerData.length_of_AllowedDestination);
                ScramblerData.AllowedDestination = System.Text.Encoding.ASCII.GetString(b_allowed_destination);
                data_pointer += ScramblerData.length_of_AllowedDestination;
            }

            ScramblerData.length_of_comments = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);
            ScramblerData.Comments = "";
            if (ScramblerData.length_of_comments > 0)
            {
                byte[] b_comments = new byte[ScramblerData.length_of_comments];
                System.Array.ConstrainedCopy(file_byte_Array, data_pointer, b_comments, 0, ScramblerData.length_of_comments);
                ScramblerData.Comments = System.Text.Encoding.ASCII.GetString(b_comments);
                data_pointer += ScramblerData.length_of_comments;
            }

            ScramblerData.number_of_pages = System.BitConverter.ToInt32(file_byte_Array, data_pointer);
            data_pointer += sizeof(Int32);

            ScramblerData.pagedata = new _PAGEDATA[ScramblerData.number_of_pages];

            for (int l1 = 0; l1 < ScramblerData.number_of_pages; l1++)
            {
                // Two-byte page number read in native byte order, advancing the offset by 2 before
                // the page bytes.
                ScramblerData.pagedata[l1].page_number = System.BitConverter.ToUInt16(file_byte_Array, data_pointer);

                data_pointer += sizeof(UInt16);

                ScramblerData.pagedata[l1].page_data_bytes = new byte[FLASH_PAGE_SIZE];

                for (int l3 = 0; l3 < FLASH_PAGE_SIZE; l3++)
                {
                    ScramblerData.pagedata[l1].page_data_bytes[l3] = file_byte_Array[data_pointer];
                                                    
                    data_pointer += sizeof(Byte);
                }
            }

            ScramblerData.CRC32_checksum = System.BitConverter.ToUInt32(file_byte_Array, data_pointer);

            UInt32 calculated_checksum = CRC32.crc32(file_byte_Array, 0, file_byte_Array.Length - sizeof(UInt32), 0);

            if (ScramblerData.CRC32_checksum != calculated_checksum)
            {
                ScramblerData = Previous_ScramblerData;
                return (false);
            }

            return (true);
        }
    }
}
