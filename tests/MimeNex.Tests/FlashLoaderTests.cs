/*
 * Exercises firmware file loading for the flash loader. Files are written by PffFile into a
 * temporary folder for each test and read either directly by the scrambler or by the flash-loader
 * form, which picks the stored path from the selected device. The constructor clears every stored
 * flash path and points the default port at a name inside that folder that is never created, so
 * each test starts with no remembered file. Dispose removes the folder. The last test replaces
 * that port with one from the environment and expects the flash to report success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MimeNex.Tests
{
    public class FlashLoaderTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a fresh instance for each test, so each test gets its own folder and the
        /// tests cannot see each other's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mimenex-flash-" + Guid.NewGuid().ToString("N"));
        private readonly Class_SetupDataHandler sd = new Class_SetupDataHandler();

        public FlashLoaderTests()
        {
            Directory.CreateDirectory(dir);
            // All four flash paths are emptied so that the form only finds a stored file when a
            // test sets one after this point.
            Properties.Settings.Default.IntelliBox_Flash_File_Path = "";
            Properties.Settings.Default.IP_Card_Flash_File_Path = "";
            Properties.Settings.Default.MultiCard_Flash_File_Path = "";
            Properties.Settings.Default.UniBusCard_Flash_File_Path = "";
            // This file name inside the test folder is never created, so nothing here is a real
            // port unless a test sets another one.
            Properties.Settings.Default.DefaultComport = Path.Combine(dir, "no-such-port");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes a firmware file with the given version text and page numbers. twoBytePageNumbers
        /// selects the layout read by the IP-card reader and used for UniBus cards, and badCrc
        /// makes the file fail its check.
        /// </summary>
        private string Pff(string name, bool twoBytePageNumbers, string version, ushort[] pages, bool badCrc = false)
        {
            return PffFile.Write(Path.Combine(dir, name), twoBytePageNumbers, version, pages, badCrc);
        }

        /// <summary>
        /// The same setup data handler goes into every object, and the fog cannon object is passed
        /// both to the IntelliBox object and to the form, so they all share it.
        /// </summary>
        private Form_Flashloader_IntelliBox NewForm()
        {
            var fc = new Class_SerCom_FogCannon(sd);
            var ib = new Class_SerCom_IntelliBox_IPCard(sd, new Class_LAN_Data(), new Class_Endpoint_Data_Handler(sd), fc);
            return new Form_Flashloader_IntelliBox(ib, sd, fc);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void A_File_That_Fails_Its_Crc_Leaves_The_Last_Good_File_Loaded(bool ipCardReader)
        {
            string good = Pff("good.pff", ipCardReader, "good", new ushort[] { 1, 2 });
            string bad = Pff("bad.pff", ipCardReader, "rejected", new ushort[] { 7, 8, 9 }, badCrc: true);
            var scrambler = new Class_AtmelHexScrambler();
            // The same flag picks both the file layout and the reader that matches it, so each
            // reader is only tested against its own format.
            Func<string, bool> load = ipCardReader ? (Func<string, bool>)scrambler.load_file_for_bootloader_IP_Card : scrambler.load_file_for_bootloader;

            Assert.True(load(good));
            // The rejected file has three pages and its own version text, so any part of it that
            // leaked into ScramblerData would break one of the asserts below.
            Assert.False(load(bad));

            Assert.Equal("good", scrambler.ScramblerData.SoftwareVersion);
            Assert.Equal(2, scrambler.ScramblerData.number_of_pages);
            Assert.Equal(new ushort[] { 1, 2 }, scrambler.ScramblerData.pagedata.Select(p => p.page_number));
            // Byte 255 of the second page checks that the page contents, not just the headers, are
            // still those of the good file.
            Assert.Equal(2, scrambler.ScramblerData.pagedata[1].page_data_bytes[255]);
        }

        [Fact]
        public void Opening_The_Form_For_A_UniBus_Card_Reads_Its_Stored_File_With_Two_Byte_Page_Numbers()
        {
            Properties.Settings.Default.Selected_Device = "UniBusCard";
            // Page 600 does not fit in one byte, so it only reads back as 600 if the two-byte
            // layout is used for the UniBus card. Both settings are set before the form is built
            // because the form loads the stored file without being shown.
            Properties.Settings.Default.UniBusCard_Flash_File_Path = Pff("fw_unibuscard.pff", true, "UB 1.2", new ushort[] { 3, 600 });
            using (var dialogs = new ModalDialogs())
            using (Form_Flashloader_IntelliBox form = NewForm())
            {
                // Loading a valid stored file must not raise any message box or file dialog.
                Assert.Empty(dialogs.Seen);
                Assert.Equal("UB 1.2", form.DataScrambler.ScramblerData.SoftwareVersion);
                Assert.Equal(new ushort[] { 3, 600 }, form.DataScrambler.ScramblerData.pagedata.Select(p => p.page_number));
            }
        }

        [Theory]
        [InlineData("MultiCard", "fw_multicard.pff", false)]
        [InlineData("UniBusCard", "fw_unibuscard.pff", true)]
        [InlineData("IPCard", "fw_ipcard.pff", true)]
        public void Program_With_No_Stored_File_Keeps_And_Loads_The_Chosen_File_For_The_Selected_Device(string device, string name, bool twoBytePageNumbers)
        {
            Properties.Settings.Default.Selected_Device = device;
            string file = Pff(name, twoBytePageNumbers, device + " 2.0", new ushort[] { 4, 5, 6 });
            using (var dialogs = new ModalDialogs())
            using (Form_Flashloader_IntelliBox form = NewForm())
            {
                form.Show();
                // Letting the form's startup messages run and then clearing Seen means only the
                // dialogs caused by the Program click get counted.
                ModalDialogs.Pump(300);
                dialogs.Seen.Clear();
                // This path is the answer given to the file dialog opened by Program.
                dialogs.FileToOpen = file;

                ((Button)form.Controls.Find("button_Program", true)[0]).PerformClick();

                // With no stored file, the first dialog must be the one that asks for a file.
                Assert.Equal("Open", dialogs.Seen.FirstOrDefault());
                // Picks the setting for the tested device. IPCard falls through to the IP card
                // path.
                string stored = device == "MultiCard" ? Properties.Settings.Default.MultiCard_Flash_File_Path
                    : device == "UniBusCard" ? Properties.Settings.Default.UniBusCard_Flash_File_Path
                    : Properties.Settings.Default.IP_Card_Flash_File_Path;
                Assert.Equal(file, stored);
                Assert.Equal(device + " 2.0", form.DataScrambler.ScramblerData.SoftwareVersion);
                Assert.Equal(new ushort[] { 4, 5, 6 }, form.DataScrambler.ScramblerData.pagedata.Select(p => p.page_number));
                form.Close();
            }
        }

        [Fact]
        public void Program_For_A_UniBus_Card_With_A_Stored_File_Flashes_It_Without_Asking_For_The_IP_Cards_File()
        {
            Properties.Settings.Default.Selected_Device = "UniBusCard";
            Properties.Settings.Default.UniBusCard_Flash_File_Path = Pff("fw_unibuscard.pff", true, "UB 3.0", new ushort[] { 1, 600 });
            // The port is taken from the FOGCANNON_PORT environment variable, so this test needs a
            // device that answers there.
            Properties.Settings.Default.DefaultComport = Environment.GetEnvironmentVariable("FOGCANNON_PORT");
            using (var dialogs = new ModalDialogs())
            using (Form_Flashloader_IntelliBox form = NewForm())
            {
                form.Show();
                ModalDialogs.Pump(300);
                dialogs.Seen.Clear();

                ((Button)form.Controls.Find("button_Program", true)[0]).PerformClick();

                // The IP card path staying empty and no dialog appearing show that only the UniBus
                // card's stored file was used.
                Assert.Equal("", Properties.Settings.Default.IP_Card_Flash_File_Path);
                Assert.Empty(dialogs.Seen);
                Assert.Contains("Success", form.Controls.Find("textBox_Programmer_Messages", true)[0].Text);
                form.Close();
            }
        }
    }
}
