using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;

namespace MimeNex.Tests
{
    /// <summary>
    /// The IntelliBox, MultiCard and LAN IP card jobs (J20-J28 of jobs.md), run the way the main
    /// window runs them, against the device stand-in. A screen is opened from its menu and
    /// answered step by step from the dialogs' timer (see Open); message boxes end up in
    /// dialogs.Seen.
    /// </summary>
    public class IntelliBoxJobTests : IDisposable
    {
        private const string NoContact = "No contact to FogCannon, command not Supported or command not allowed by settings";
        private readonly Form_Main main = new Form_Main();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mimenex-ibjobs-" + Guid.NewGuid().ToString("N"));
        private ModalDialogs dialogs;
        /// <summary>What the user types into an Interaction.InputBox; null presses Cancel.</summary>
        private string inputBoxAnswer;

        public IntelliBoxJobTests()
        {
            Directory.CreateDirectory(dir);
            Properties.Settings.Default.IntelliBox_Flash_File_Path = "";
            Properties.Settings.Default.MultiCard_Flash_File_Path = "";
            Properties.Settings.Default.IP_Card_Flash_File_Path = "";
            Properties.Settings.Default.UniBusCard_Flash_File_Path = "";
        }

        public void Dispose()
        {
            foreach (string file in Directory.GetFiles(dir))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(dir, true);
        }

        // ---------------- J20 fog generator report ----------------

        [Fact]
        public void J20_The_Report_Of_A_Unit_Is_Built_On_Open_Refreshed_And_Saved_Read_Only()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string file = Path.Combine(dir, "report.txt");
            string report = null, refreshed = null;
            using (Dialogs())
            {
                main.Hent_Enheder();
                Open<Form_Report_IntelliBox>(Menu("IntelliBox", "Units", Unit(1), "Report"),
                    f => Report(f).Contains("CheckSum:"),
                    f => { report = Report(f); Box(f, "textBox_ReportText").Text = ""; return true; },
                    Run(f => Click(f, "button_RefreshReport")),
                    f => { refreshed = Report(f); dialogs.FileToOpen = file; return true; },
                    Run(f => Click(f, "button_SaveReport")));
            }

            Assert.StartsWith("System Report for Fog generator Connected to IntelliBox.", report);
            Assert.Contains("IntelliBox software version: IntelliBox V3.12", report);
            Assert.Contains("Circuitboard Serial Number: 0000100234", report);
            Assert.Contains("Device: Protect Culu2 EU Software Version:  311", report);
            Assert.Contains("Fog Cannon Alias:  Hall A", report);
            Assert.Equal(300, Lines(report).SkipWhile(l => l != "Log Content:").Count(l => Regex.IsMatch(l, @"^\d+(\t|$)")));
            Assert.Matches(@"\r\nCheckSum:\d+$", refreshed);
            Assert.Equal(refreshed, File.ReadAllText(file));
            Assert.True((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0);
        }

        /// <summary>
        /// A unit that is not in the unit list read before (its board was changed since) still
        /// gets its report, with no alias and no RF info.
        /// </summary>
        [Fact]
        public void The_Report_Of_A_Unit_Missing_From_The_Unit_List_Has_No_Alias_And_No_RF_Info()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string report = null;
            using (Dialogs())
            {
                main.Hent_Enheder();
                Array.Clear(main.SerCom_IntelliBox.statiske_enheds_data, 0, main.SerCom_IntelliBox.statiske_enheds_data.Length);
                Open<Form_Report_IntelliBox>(Menu("IntelliBox", "Units", Unit(1), "Report"),
                    f => (report = Report(f)).Contains("CheckSum:"));
                Assert.Empty(dialogs.Seen);
            }

            Assert.Contains("Circuitboard Serial Number: 0000100234", report);
            Assert.Contains("Fog Cannon Alias:  \r\n", report);
            Assert.Contains("No RF info available for communication with this unit.", report);
        }

        /// <summary>
        /// With any device other than "IntelliBox" the report asks the IP card over LAN: its own
        /// software, serial and location, no RF section, and the replies read one byte earlier
        /// (the dip-switch log of fog generator 1 starts with dips 2 and 3 on, 500000 s before
        /// the stand-in's start time).
        /// </summary>
        [Fact]
        public void Over_LAN_The_Report_Reads_The_Fog_Generator_Through_Its_IP_Card()
        {
            Devices.Use("LAN", "IPCard");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            string report = null;
            using (Dialogs())
            {
                Open<Form_Report_IntelliBox>(Menu("IP Card", "LAN: Report"),
                    f => (report = Report(f)).Contains("CheckSum:"));
            }

            Assert.StartsWith("System Report for Fog generator Connected to IPCard.", report);
            Assert.Contains("IPCard software version: IPCard V2.14", report);
            Assert.Contains("Serial Number: 20100234", report);
            Assert.Matches(@"Location Identification: \S", report);
            Assert.Contains("Device: Protect Culu2 EU Software Version:  311", report);
            Assert.DoesNotContain("RF-Info:", report);
            string dipLog = Lines(report).SkipWhile(l => l != "Pos\tTime\t\tDipSetting").ElementAt(1);
            Assert.Matches(@"^0\t0002956789\t\?\?\? - +ON - +ON - +OFF - ", dipLog);
        }

        /// <summary>
        /// A test shot started on unit 2 shows in unit 2's report: its own alias and generator,
        /// the pump running, and the newest log entry first, at about now; older entries than a
        /// restart are marked as uncertain.
        /// </summary>
        [Fact]
        public void A_Test_Shot_On_A_Unit_Shows_First_In_That_Units_Report_Log()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string report = null;
            using (Dialogs())
            {
                main.Hent_Enheder();
                Ui.Click(main, "IntelliBox", "Units", Unit(2), "Test Fire Start");
                Open<Form_Report_IntelliBox>(Menu("IntelliBox", "Units", Unit(2), "Report"),
                    f => (report = Report(f)).Contains("CheckSum:"));
                Ui.Click(main, "IntelliBox", "Units", Unit(2), "Test Fire Stop");
                Assert.Equal(new[] { "Done", "Done" }, dialogs.Seen);
            }

            Assert.Contains("Circuitboard Serial Number: 0000100567", report);
            Assert.Contains("Device: Protect Focus EU Software Version:  180", report);
            Assert.Contains("Fog Cannon Alias:  " + Unit(2).Substring(4), report);
            Assert.Contains("Pump Active: True", report);
            string[] log = Lines(report).SkipWhile(l => l != "Log Content:").Where(l => l.Split('\t').Length == 5).ToArray();
            string[] newest = log[0].Split('\t');
            Assert.Equal(new[] { "80", "Test Shot activated" }, newest.Skip(3));
            DateTime when = DateTime.ParseExact(newest[2], "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange(when, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(1));
            int restart = Array.FindIndex(log, l => l.EndsWith("\tDevice Restart"));
            Assert.DoesNotContain(log.Take(restart + 1), l => l.Split('\t')[2].StartsWith("?-"));
            Assert.All(log.Skip(restart + 1), l => Assert.StartsWith("?-", l.Split('\t')[2]));
            Assert.Contains("- - - - -  Timeline Broken - - - - -", report);
        }

        // ---------------- J21 status monitor ----------------

        [Fact]
        public void J21_The_Status_Monitor_Shows_The_IntelliBox_Info_And_Its_Polled_State()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string info = null, state = null, supply = null, clock = null, lifetime = null;
            using (Dialogs())
            {
                Open<Form_IntelliBox_Status_Monitor>(Menu("IntelliBox", "Status Monitor"),
                    f => (state = Text(f, "textBox_SystemState")) != "",
                    f =>
                    {
                        info = Text(f, "textBox_IntelliBox_Info");
                        supply = Text(f, "textBox_SupplyVoltage");
                        clock = Text(f, "textBox_RTC");
                        lifetime = Text(f, "textBox_Lifetime");
                        return true;
                    });
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal("Software Version: IntelliBox V3.12\r\nSerial Number: 40012345", info);
            Assert.Equal("System Enabled", state);
            Assert.Equal("27.30 Volt", supply);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), clock.Substring(0, 10));
            Assert.DoesNotContain("Time setting lost", clock);
            // The IntelliBox's own counter is split without the fog generators' clock correction.
            TimeSpan split = TimeSpan.FromSeconds(uint.Parse(Regex.Match(lifetime, @"= (\d+) Seconds").Groups[1].Value));
            Assert.EndsWith("Equivalent to: 0 Y, " + split.Days + " D, " + split.Hours + " H, " + split.Minutes + " M, " + split.Seconds + " S", lifetime);
        }

        // ---------------- J22 remote desktop ----------------

        [Fact]
        public void J22_The_Remote_Desktop_Shows_The_Units_Display_And_Sends_Its_Keys()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string[] start = null, menu = null;
            byte startLines = 0, menuLines = 0;
            using (Dialogs())
            {
                Open<Form_Remote_Desktop>(Menu("IntelliBox", "Remote Desktop"),
                    Press("button_Esc", "PROTECT INTELLIBOX"),
                    f => { start = Display(f); startLines = Underlines(f); return true; },
                    Press("button_OK", "MENU"),
                    f => { menu = Display(f); menuLines = Underlines(f); return true; },
                    Press("button_Esc", "PROTECT INTELLIBOX"));
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal("State: ENABLED", start[2]);
            Assert.Equal("ENTER = menu", start[5]);
            Assert.Equal(0x01, startLines & 7);
            Assert.StartsWith(">Backlight", menu[1]);
            Assert.Equal(0x05, menuLines & 7);
        }

        /// <summary>
        /// The unit's reply drives the screen: the backlight bit greys the display, the LED mode
        /// byte picks the LED colour.
        /// </summary>
        [Fact]
        public void Remote_Desktop_Keys_Switch_The_Backlight_And_Change_The_LED()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            Color lit = Color.Empty, dark = Color.Empty, green = Color.Empty;
            using (Dialogs())
            {
                Open<Form_Remote_Desktop>(Menu("IntelliBox", "Remote Desktop"),
                    Press("button_Esc", "PROTECT INTELLIBOX"),
                    Press("button_OK", ">Backlight: ON"),
                    f => { lit = Box(f, "textBox_Display_Tekst").BackColor; green = Led(f); return true; },
                    Press("button_OK", ">Backlight: OFF"),
                    f => { dark = Box(f, "textBox_Display_Tekst").BackColor; return true; },
                    Press("button_OK", ">Backlight: ON"),
                    Press("button_Down", ">LED: GREEN ON"),
                    Press("button_Left", ">LED: RED ON"),
                    f => Led(f) == Color.Red,
                    Press("button_Right", ">LED: GREEN ON"),
                    Press("button_Esc", "PROTECT INTELLIBOX"));
            }

            Assert.Equal(Color.White, lit);
            Assert.Equal(Color.LightGray, dark);
            Assert.Equal(Color.LightGreen, green);
        }

        // ---------------- J23 location text ----------------

        [Fact]
        public void J23_The_Location_Text_Entered_Is_Sent_And_Offered_Next_Time()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string before = null, after = null;
            using (Dialogs())
            {
                Open<Form_InputBox_IntelliBox_Lokations_ID>(Menu("IntelliBox", "Location Text..."),
                    Activated,
                    f => { before = Text(f, "textBox_Location_ID"); return Enter(f, "Hall 7, north wing"); });
                Open<Form_InputBox_IntelliBox_Lokations_ID>(Menu("IntelliBox", "Location Text..."),
                    Activated,
                    f => { after = Text(f, "textBox_Location_ID"); return Enter(f, before); });
                Assert.Equal(new[] { "Done", "Done" }, dialogs.Seen);
            }

            Assert.NotEqual("", before);
            Assert.Equal("Hall 7, north wing", after);
        }

        /// <summary>
        /// More than 42 characters are refused and the box stays open; Esc then leaves it without
        /// sending anything.
        /// </summary>
        [Fact]
        public void A_Location_Text_Over_42_Characters_Is_Refused_And_Esc_Sends_Nothing()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            bool open = false;
            string kept = null;
            using (Dialogs())
            {
                Open<Form_InputBox_IntelliBox_Lokations_ID>(Menu("IntelliBox", "Location Text..."),
                    f => { Box(f, "textBox_Location_ID").Text = new string('x', 43); return true; },
                    Run(f => Ui.Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Enter))),
                    Activated,
                    f => { kept = Text(f, "textBox_Location_ID"); open = f.Visible; Ui.Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Escape)); return true; });
                Assert.Equal(new[] { "IntelliBox Location cannot be longer than 42 characters" }, dialogs.Seen);
            }

            Assert.True(open);
            // The box, active again after the message, keeps the text to be shortened.
            Assert.Equal(new string('x', 43), kept);
        }

        // ---------------- J22, J27: a port that does not open ----------------

        /// <summary>
        /// A screen whose serial port does not open says so and closes, and nothing of it keeps
        /// running: no poll thread, no update timer.
        /// </summary>
        [Theory]
        [InlineData("MultiCard Monitor", "timer_UpdateValues")]
        [InlineData("Remote Desktop", "timer_Opdater")]
        public void A_Screen_Whose_Port_Does_Not_Open_Closes_With_Nothing_Left_Running(string screen, string updateTimer)
        {
            Devices.Use(Path.Combine(dir, "no-such-port"), "MultiCard");
            Form shown = null;
            using (Dialogs())
            {
                dialogs.Handle = f => (f is Form_MultiCard_Monitor || f is Form_Remote_Desktop) && (shown = f) != null;
                Ui.Click(main, "IntelliBox", screen);
                ModalDialogs.Pump(700);
                Assert.StartsWith("The selected Comport is not available", Assert.Single(dialogs.Seen));
            }

            Assert.False(shown.Visible);
            System.Threading.Thread poll = (System.Threading.Thread)Field(shown, "Thread_Opdater");
            Assert.Equal(System.Threading.ThreadState.Unstarted, poll.ThreadState);
            Assert.False(((System.Windows.Forms.Timer)Field(shown, updateTimer)).Enabled);
        }

        // ---------------- J24 alias text ----------------

        [Fact]
        public void J24_A_Set_Alias_Shows_In_The_Next_Unit_List()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            using (Dialogs())
            {
                main.Hent_Enheder();
                string alias = Unit(2).Substring(4);
                inputBoxAnswer = "Lager 2";
                Ui.Click(main, "IntelliBox", "Units", Unit(2), "Set Alias...");
                Ui.Click(main, "IntelliBox", "Read Units");
                string listed = Unit(2);
                inputBoxAnswer = alias;
                Ui.Click(main, "IntelliBox", "Units", Unit(2), "Set Alias...");
                Ui.Click(main, "IntelliBox", "Read Units");

                Assert.Equal(new[] { "InputBox", "Done", "InputBox", "Done" }, dialogs.Seen);
                Assert.Equal("2 - Lager 2", listed);
                Assert.Equal("2 - " + alias, Unit(2));
            }
        }

        /// <summary>
        /// An alias over 21 characters is refused without being sent; Cancel sends nothing.
        /// </summary>
        [Fact]
        public void An_Alias_Over_21_Characters_Is_Refused_And_Cancel_Sends_Nothing()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            using (Dialogs())
            {
                main.Hent_Enheder();
                string entry = Unit(1);
                inputBoxAnswer = new string('y', 22);
                Ui.Click(main, "IntelliBox", "Units", entry, "Set Alias...");
                inputBoxAnswer = null;
                Ui.Click(main, "IntelliBox", "Units", entry, "Set Alias...");
                Ui.Click(main, "IntelliBox", "Read Units");

                Assert.Equal(new[] { "InputBox", NoContact, "InputBox" }, dialogs.Seen);
                Assert.Equal(entry, Unit(1));
            }
        }

        // ---------------- J25 unit commands through an IntelliBox ----------------

        [Fact]
        public void J25_The_Unit_Commands_And_The_IntelliBox_Debug_Show_Their_Result()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            using (Dialogs())
            {
                main.Hent_Enheder();
                foreach (string command in new[] { "Announce", "Un-Announce", "Test Fire Start", "Test Fire Stop" })
                {
                    Ui.Click(main, "IntelliBox", "Units", Unit(2), command);
                }
                Ui.Click(main, "IntelliBox", "Debug");

                Assert.Equal(new[] { "Done", "Done", "Done", "Done", "4660" }, dialogs.Seen);
            }
        }

        // ---------------- J26 IP card commands over LAN ----------------

        [Fact]
        public void J26_The_IP_Card_Commands_Over_LAN_Show_Their_Result()
        {
            Devices.Use("LAN", "IPCard");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            using (Dialogs())
            {
                foreach (string command in new[] { "Ping", "Announce", "Un-Announce", "Test Fire Start", "Test Fire Stop", "Machine Reset", "Debug" })
                {
                    Ui.Click(main, "IP Card", "LAN: " + command);
                }

                Assert.Equal(new[] { "104", "Done", "Done", "Done", "Done", "Done", "2069" }, dialogs.Seen);
            }
        }

        [Fact]
        public void A_LAN_Command_To_An_Endpoint_That_Refuses_The_Connection_Reports_It()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Devices.Use("LAN", "IPCard");
            main.SetupDataHandler.Selected_IP_Endpoint = "127.0.0.1:" + port;
            using (Dialogs())
            {
                Ui.Click(main, "IP Card", "LAN: Announce");

                Assert.Equal(new[] { "The selected Network Endpoint, is not available.", NoContact }, dialogs.Seen);
            }
        }

        // ---------------- J27 MultiCard monitor ----------------

        [Fact]
        public void J27_The_MultiCard_Monitor_Shows_The_Cards_Software()
        {
            Devices.Use(Devices.IntelliBox, "MultiCard");
            string shown = null;
            using (Dialogs())
            {
                Open<Form_MultiCard_Monitor>(Menu("IntelliBox", "MultiCard Monitor"),
                    f => (shown = Text(f, "textBox_System_Information")).Length > "Software Version: ".Length);
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal("Software Version: IntelliBox V3.12", shown);
        }

        // ---------------- J28 flash loader ----------------

        [Fact]
        public void J28_An_IntelliBox_Is_Programmed_From_Its_Pff_File_And_The_Checksum_Shown()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            Properties.Settings.Default.IntelliBox_Flash_File_Path = Pff("fw_intellibox.pff", false, "IB 4.2", 3, 7);
            string version = null, comments = null, bootloader = null, messages = null;
            using (Dialogs())
            {
                Open<Form_Flashloader_IntelliBox>(Menu("Flash Loader"),
                    f => { version = Text(f, "textBox_Programmer_SoftwareVersion"); comments = Text(f, "textBox_Programmer_Comments"); return true; },
                    Run(f => Click(f, "button_Program")),
                    f => { bootloader = Text(f, "textBox_BootLoader_Version"); messages = Text(f, "textBox_Programmer_Messages"); return true; });
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal("IB 4.2", version);
            Assert.Equal("test image", comments);
            Assert.Equal("IntelliBox Bootloader V9.01 (stand-in)", bootloader);
            Assert.Matches(@"Success - Programmed ?2 Pages", messages);
            Assert.EndsWith("Checksum:0x" + Checksum(3, 7), messages);
        }

        /// <summary>
        /// Esc during a MultiCard run over LAN stops it after the current page and tells the user;
        /// the next Program starts afresh (from the bootloader the unit was left in) and completes.
        /// </summary>
        [Fact]
        public void Esc_Stops_A_MultiCard_Run_Over_LAN_And_The_Next_Run_Completes()
        {
            Devices.Use("LAN", "MultiCard");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            Properties.Settings.Default.MultiCard_Flash_File_Path = Pff("fw_multicard.pff", false, "MC 1.1", 1, 2);
            string stopped = null, completed = null;
            using (Dialogs())
            {
                Open<Form_Flashloader_IntelliBox>(Menu("Flash Loader"),
                    Run(f => Click(f, "button_Program"),
                        f => Text(f, "textBox_Programmer_Messages") == "Using password to unlock",
                        f => Ui.Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Escape))),
                    f => { stopped = Text(f, "textBox_Programmer_Messages"); return true; },
                    Run(f => Click(f, "button_Program")),
                    f => { completed = Text(f, "textBox_Programmer_Messages"); return true; });
                Assert.Equal(new[] { "Programming stopped by user!\r\nProgramming was NOT performed properly!\r\nReprogramming with propper software must be done before use!" }, dialogs.Seen);
            }

            Assert.Equal("Programming aborted by user!", stopped);
            Assert.EndsWith("Checksum:0x" + Checksum(1, 2), completed);
        }

        /// <summary>
        /// An IP card is programmed through the fog cannon's relay: pages below 512 in its
        /// bootloader, the checksum read there, pages from 512 on through the restarted
        /// application.
        /// </summary>
        [Fact]
        public void An_IP_Card_Is_Programmed_Through_The_Relay_With_The_Checksum_Of_Its_Internal_Pages()
        {
            Devices.Use(Devices.FogCannon, "IPCard");
            Properties.Settings.Default.IP_Card_Flash_File_Path = Pff("fw_ipcard.pff", true, "IPC 3.0", 4, 600);
            string bootloader = null, messages = null;
            using (Dialogs())
            {
                Open<Form_Flashloader_IntelliBox>(Menu("Flash Loader"),
                    Run(f => Click(f, "button_Program")),
                    f => { bootloader = Text(f, "textBox_BootLoader_Version"); messages = Text(f, "textBox_Programmer_Messages"); return true; });
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal("IPCard Bootloader V1.07 (stand-in)", bootloader);
            Assert.Matches(@"Success - Programmed ?2 Pages", messages);
            Assert.EndsWith("Checksum:0x" + Checksum(4), messages);
        }

        /// <summary>
        /// Esc during the IP card's pages does not stop that run: it ends with its success text.
        /// </summary>
        [Fact]
        public void Esc_During_The_Pages_Of_An_IP_Card_Run_Leaves_Its_Success_Text()
        {
            Devices.Use(Devices.FogCannon, "IPCard");
            Properties.Settings.Default.IP_Card_Flash_File_Path = Pff("fw_ipcard.pff", true, "IPC 3.1", Enumerable.Range(0, 17).Select(p => (ushort)p).ToArray());
            string messages = null;
            using (Dialogs())
            {
                Open<Form_Flashloader_IntelliBox>(Menu("Flash Loader"),
                    Run(f => Click(f, "button_Program"),
                        f => Text(f, "textBox_Programmer_Messages").StartsWith("Programming internal page"),
                        f => Ui.Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Escape))),
                    f => { messages = Text(f, "textBox_Programmer_Messages"); return true; });
                Assert.Empty(dialogs.Seen);
            }

            Assert.Matches(@"Success - Programmed ?17 Pages", messages);
        }

        /// <summary>
        /// A refused file (here a bad CRC) is not kept as the stored path, so Program asks for a file.
        /// </summary>
        [Fact]
        public void A_Refused_Flash_File_Is_Not_Kept_So_Program_Asks_For_A_File()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string bad = PffFile.Write(Path.Combine(dir, "fw_intellibox.pff"), false, "IB 4.3", new ushort[] { 3 }, badCrc: true);
            string[] seen = null;
            using (Dialogs())
            {
                Open<Form_Flashloader_IntelliBox>(Menu("Flash Loader"),
                    f => f.Text == "Flashloader IntelliBox",
                    f => { dialogs.Seen.Clear(); dialogs.FileToOpen = bad; return true; },
                    Run(f => Click(f, "button_Select_Flash_File")),
                    f => { dialogs.FileToOpen = null; return true; },
                    Run(f => Click(f, "button_Program")),
                    f => { seen = dialogs.Seen.ToArray(); return true; });
            }

            Assert.Equal("", Properties.Settings.Default.IntelliBox_Flash_File_Path);
            Assert.Equal(new[] { "Open", "Selected Flash File corrupt or wrong format!", "Open", "Bad File Name!" }, seen.Take(4));
        }

        /// <summary>
        /// A file whose name is for another device is refused when Program asks for one.
        /// </summary>
        [Fact]
        public void A_Flash_File_For_Another_Device_Is_Refused()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            string other = Pff("fw_multicard.pff", false, "MC 1.1", 5);
            string[] refusal = null;
            using (Dialogs())
            {
                dialogs.FileToOpen = other;
                Open<Form_Flashloader_IntelliBox>(Menu("Flash Loader"),
                    f => f.Text == "Flashloader IntelliBox",
                    f => { dialogs.Seen.Clear(); return true; },
                    Run(f => Click(f, "button_Program")),
                    f => { refusal = dialogs.Seen.ToArray(); return true; });
            }

            Assert.Equal(new[] { "Open", "Selected Flash File is not for the seleted target!" }, refusal);
        }

        // ---------------- helpers ----------------

        private ModalDialogs Dialogs()
        {
            dialogs = new ModalDialogs();
            dialogs.Handle = Answer;
            return dialogs;
        }

        /// <summary>
        /// Answers Mono's Interaction.InputBox (a plain Form with a TextBox, OK and Cancel) with
        /// inputBoxAnswer.
        /// </summary>
        private bool Answer(Form form)
        {
            if (form.GetType() != typeof(Form))
            {
                return false;
            }
            dialogs.Seen.Add("InputBox");
            if (inputBoxAnswer != null)
            {
                form.Controls.OfType<TextBox>().Single().Text = inputBoxAnswer;
            }
            form.Controls.OfType<Button>().Single(b => b.Text == (inputBoxAnswer != null ? "OK" : "Cancel")).PerformClick();
            return true;
        }

        /// <summary>
        /// Clicks the main window's menu entry and answers the modal screen T it opens: on each
        /// tick of the dialogs' timer the current step runs, and the next one follows once it
        /// returned true. After the last step the screen is closed. A step may not block or open
        /// a dialog itself (the timer does not tick inside its own tick): Run defers such work.
        /// </summary>
        private void Open<T>(string[] menu, params Func<T, bool>[] steps) where T : Form
        {
            int step = 0;
            string stuck = null;
            DateTime end = DateTime.Now.AddSeconds(45);
            dialogs.Handle = form =>
            {
                if (Answer(form))
                {
                    return true;
                }
                if (!(form is T screen))
                {
                    return false;
                }
                if (step < steps.Length && DateTime.Now > end)
                {
                    stuck = typeof(T).Name + " stuck at step " + step + ": " + string.Join(" | ", All(screen).OfType<TextBox>().Select(t => t.Text));
                    step = steps.Length;
                }
                else if (step < steps.Length && steps[step](screen))
                {
                    step++;
                }
                if (step == steps.Length && screen.Visible)
                {
                    screen.Close();
                }
                return true;
            };
            try
            {
                Ui.Click(main, menu);
            }
            finally
            {
                dialogs.Handle = Answer;
            }
            Assert.True(stuck == null, stuck);
            Assert.True(step == steps.Length, typeof(T).Name + " closed at step " + step);
        }

        /// <summary>
        /// A step that runs the action from the message loop (so that the dialogs it opens are
        /// answered) and is done when the action has returned. While it runs, the first of
        /// "whenShown" that holds runs "then" once (e.g. a key pressed in the middle of a run).
        /// </summary>
        private static Func<Form, bool> Run(Action<Form> action, Func<Form, bool> whenShown = null, Action<Form> then = null)
        {
            int state = 0;
            return f =>
            {
                if (state == 0)
                {
                    state = 1;
                    f.BeginInvoke((Action)(() => { action(f); state = 3; }));
                }
                else if (state == 1 && whenShown != null && whenShown(f))
                {
                    state = 2;
                    then(f);
                }
                return state == 3;
            };
        }

        /// <summary>
        /// A remote-desktop step: presses the button until the display shows the text. A key goes
        /// to the unit with the next exchange, so the next press waits until the key was taken
        /// and the display changed.
        /// </summary>
        private Func<Form, bool> Press(string button, string shown)
        {
            string pressedAt = null;
            return f =>
            {
                string display = Text(f, "textBox_Display_Tekst");
                if (display.Contains(shown))
                {
                    return true;
                }
                if (main.SerCom_IntelliBox.Remote_Desktop_Data.Key_Pressed == 0 && display != pressedAt)
                {
                    pressedAt = display;
                    Click(f, button);
                }
                return false;
            };
        }

        /// <summary>
        /// The step a window manager does when a dialog comes up or gets the focus back: activate
        /// it. Xvfb has none.
        /// </summary>
        private static bool Activated(Form f)
        {
            Ui.Raise(f, "OnActivated", EventArgs.Empty);
            return true;
        }

        /// <summary>Types the text into the location box and presses Enter, which closes it.</summary>
        private static bool Enter(Form f, string text)
        {
            Box(f, "textBox_Location_ID").Text = text;
            Ui.Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            return true;
        }

        private static string[] Menu(params string[] path) => path;

        /// <summary>The unit list entry "address - alias" of the unit at the address.</summary>
        private string Unit(int address)
        {
            ToolStripMenuItem intelliBox = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "IntelliBox");
            ToolStripMenuItem units = intelliBox.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Units");
            return units.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).Single(t => t.StartsWith(address + " - "));
        }

        private string Pff(string name, bool twoBytePageNumbers, string version, params ushort[] pages)
        {
            return PffFile.Write(Path.Combine(dir, name), twoBytePageNumbers, version, pages);
        }

        /// <summary>The stand-in's checksum of the pages (each filled with its number's low byte), as shown.</summary>
        private static string Checksum(params int[] pages) => pages.Sum(p => 256 * (p & 0xFF)).ToString("X8");

        private static Control Box(Form form, string name) => form.Controls.Find(name, true)[0];

        private static string Text(Form form, string name) => Box(form, name).Text;

        private static void Click(Form form, string name) => ((Button)Box(form, name)).PerformClick();

        private static string Report(Form form) => Text(form, "textBox_ReportText");

        private static string[] Lines(string text) => text.Split(new[] { "\r\n" }, StringSplitOptions.None);

        private static string[] Display(Form form) => Lines(Text(form, "textBox_Display_Tekst"));

        private static object Field(Form form, string name) => form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static Color Led(Form form) => ((OvalShape)Field(form, "ovalShape_LED")).FillColor;

        private static byte Underlines(Form form) => ((CustomPaintTextBox)Field(form, "customUnderlines")).Lines_To_Draw;

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                {
                    yield return child;
                }
            }
        }
    }
}
