/*
 * Drives the main window's Fog Cannon menu end to end. Each test picks a port and device with
 * Devices.Use, clicks a menu entry with Ui.Click, and answers the modal screens and message boxes
 * through ModalDialogs. ScreenScript runs test code inside a modal screen on that screen's own
 * message loop and then closes it. Check() afterwards reports either an exception from that code
 * or a screen that never appeared. Results are read from the screen's controls, the entries
 * recorded in Seen, the written files, and the status and log data of the fog cannon object.
 * Several tests change Properties.Settings; a new main window is built for each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MimeNex.Tests
{
    /// <summary>
    /// Answers a screen that the main window opens modally: the script runs once on the screen's
    /// own message loop (posted, not inside the ModalDialogs tick, so the message boxes and file
    /// dialogs it raises are answered as well), then the screen is closed. Check() after the menu
    /// click rethrows what the script threw, or fails when the screen never showed.
    /// </summary>
    internal sealed class ScreenScript
    {
        /// <summary>
        /// The exception is captured with ExceptionDispatchInfo so that Check can rethrow it on the
        /// test thread with its original stack trace.
        /// </summary>
        private ExceptionDispatchInfo failure;
        /// <summary>
        /// Set only when the script finished without throwing. Check uses it to tell that a screen
        /// never appeared.
        /// </summary>
        private bool ran;

        /// <summary>
        /// The returned handler is for ModalDialogs.Handle. It returns false for any other form
        /// type so those forms fall through to other handling. The captured started flag makes sure
        /// the script is posted only once, even though the handler is called again and again.
        /// </summary>
        public Func<Form, bool> For<T>(Action<T> script) where T : Form
        {
            bool started = false;
            return form =>
            {
                if (!(form is T screen))
                    return false;
                // BeginInvoke needs a created handle, and the script expects a visible screen, so
                // the handler waits for both before posting.
                if (!started && screen.IsHandleCreated && screen.Visible)
                {
                    started = true;
                    screen.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            script(screen);
                            ran = true;
                        }
                        catch (Exception e)
                        {
                            failure = ExceptionDispatchInfo.Capture(e);
                        }
                        finally
                        {
                            // The screen is closed even when the script throws, so the modal loop
                            // ends and the menu click can return.
                            screen.Close();
                        }
                    }));
                }
                // Returns true even after the script has been posted, so later calls keep claiming
                // this screen and no other handler acts on it.
                return true;
            };
        }

        public void Check()
        {
            // A failure is rethrown before the ran check, so a script that threw reports its own
            // exception instead of "did not show".
            failure?.Throw();
            Assert.True(ran, "the screen did not show");
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws when the name is missing or appears more than once, so a renamed
            // control fails the test here.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Presses OK in a message box whose text starts with the given text.</summary>
        public static bool PressOk(Form form, string textStart)
        {
            // Reads the private msgbox_text field by reflection. A form without that field gives
            // null and returns false, which lets callers chain this with || ahead of another
            // handler.
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (!(text?.GetValue(form) is string shown) || !shown.StartsWith(textStart))
                return false;
            // The message box must have exactly one button captioned OK.
            form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            return true;
        }
    }

    /// <summary>
    /// Jobs J6-J11: the fog cannon's own screens and commands on its serial port, started from the
    /// main window's Fog Cannon menu against the device stand-in (fog generator 1: firmware 311,
    /// serial 100234, dips 2 and 3 on).
    /// </summary>
    public class FogCannonJobTests
    {
        private const string Done = "Done";
        /// <summary>
        /// The text shown when a command is refused or gets no answer. J10 expects it for pump data
        /// with a field of the wrong length.
        /// </summary>
        private const string NoContact = "No contact to FogCannon, command not Supported or command not allowed by settings";

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own main window. Tests
        /// also call its SerCom_FogCannon directly.
        /// </summary>
        private readonly Form_Main main = new Form_Main();
        private readonly ScreenScript screen = new ScreenScript();

        private static string[] Lines(string file)
        {
            // ReadWrite and Delete sharing let the file be read while the logger may still hold it
            // open.
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
            {
                // Empty entries are dropped, so a trailing line break is not counted as a row.
                return reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>J6: the report is built on open, Refresh builds it anew, Save writes the shown text read-only.</summary>
        [Fact]
        public void J6_System_Report_Is_Built_On_Open_Refreshed_And_Saved_As_A_Read_Only_Text_File()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            string file = Path.Combine(Path.GetTempPath(), "mimenex-report-" + Guid.NewGuid().ToString("N") + ".txt");
            string opened = null, refreshed = null;
            try
            {
                using (var dialogs = new ModalDialogs { FileToOpen = file })
                {
                    dialogs.Handle = screen.For<Form_Report>(report =>
                    {
                        TextBox text = ScreenScript.Find<TextBox>(report, "textBox_ReportText");
                        opened = text.Text;
                        ModalDialogs.Pump(1100); // the report's time line moves on by a second
                        ScreenScript.Find<Button>(report, "button_RefreshReport").PerformClick();
                        refreshed = text.Text;
                        ScreenScript.Find<Button>(report, "button_SaveReport").PerformClick();
                    });
                    Ui.Click(main, "Fog Cannon", "System Report");
                    screen.Check();
                    // Only the Save dialog may appear, and it is answered with the temporary file.
                    Assert.Equal(new[] { "Save" }, dialogs.Seen);
                }

                Assert.StartsWith("System Report for Fog generator.", opened);
                Assert.Contains("Circuitboard Serial Number: 0000100234\r\n", opened);
                Assert.Contains("Device: Protect Culu2 EU Software Version:  311 \r\n", opened);
                Assert.Contains("This Fog Setting means:", opened);
                // $ anchors the checksum to the very end of the report text.
                Assert.Matches(@"CheckSum:\d+$", opened);
                // The refreshed report must differ because the time line moved on during the pause
                // above, which shows that Refresh rebuilt the text.
                Assert.NotEqual(opened, refreshed);
                Assert.Contains("Device: Protect Culu2 EU Software Version:  311 \r\n", refreshed);
                // The saved file equals the refreshed text, so Save writes what is shown after the
                // refresh.
                Assert.Equal(refreshed, File.ReadAllText(file));
                Assert.True(File.GetAttributes(file).HasFlag(FileAttributes.ReadOnly));
            }
            finally
            {
                if (File.Exists(file))
                {
                    // The read-only flag is cleared first because File.Delete refuses read-only
                    // files.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
            }
        }

        /// <summary>A fog cannon that does not answer gives the troubleshooting text, not a partial report.</summary>
        [Fact]
        public void A_System_Report_From_A_Fog_Cannon_That_Does_Not_Answer_Shows_The_Troubleshooting_Text()
        {
            string shown = null;
            using (var silent = new PtyPair())
            using (var dialogs = new ModalDialogs())
            {
                // Points the program at silent.Program. Nothing in this test answers on the other
                // end.
                Devices.Use(silent.Program, "FogCannon");
                dialogs.Handle = screen.For<Form_Report>(report => shown = ScreenScript.Find<TextBox>(report, "textBox_ReportText").Text);
                Ui.Click(main, "Fog Cannon", "System Report");
                screen.Check();
            }

            Assert.StartsWith("Failed to collect data from fog machine!\r\n", shown);
            // No checksum line shows that no partial report was appended after the failure text.
            Assert.DoesNotContain("CheckSum:", shown);
        }

        /// <summary>A language whose text file is missing shows the English texts, not blank ones.</summary>
        [Fact]
        public void A_Language_Without_Its_Text_File_Shows_The_English_Texts()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            // A language with no text file. The finally block puts the setting back so later tests
            // use the default texts.
            Properties.Settings.Default.Selected_Language = "Dansk";
            string shown = null;
            try
            {
                using (var dialogs = new ModalDialogs())
                {
                    dialogs.Handle = screen.For<Form_Report>(report => shown = ScreenScript.Find<TextBox>(report, "textBox_ReportText").Text);
                    Ui.Click(main, "Fog Cannon", "System Report");
                    screen.Check();
                }
            }
            finally
            {
                Properties.Settings.Default.Selected_Language = "";
                // Removes Language Debug.txt from the start-up folder so the file does not remain
                // after the test.
                File.Delete(Path.Combine(Application.StartupPath, "Language Debug.txt"));
            }

            Assert.StartsWith("System Report for Fog generator.\r\n", shown);
            Assert.Contains("Circuitboard Serial Number: 0000100234\r\n", shown);
        }

        /// <summary>
        /// Enables logging with only channel 1 on, captions "Inlet" and "Outlet", a 0.2 s interval
        /// formatted with the current culture, and the given data file.
        /// </summary>
        private static void Use_Thermocouple_Logger(string file)
        {
            Properties.Settings.Default.Pico_Logging_Enabled = true;
            Properties.Settings.Default.Pico_logging_Channel_Enable_1 = true;
            Properties.Settings.Default.Pico_logging_Channel_Enable_2 = false;
            Properties.Settings.Default.Pico_logging_Channel_Enable_3 = false;
            Properties.Settings.Default.Pico_logging_Channel_Enable_4 = false;
            Properties.Settings.Default.Pico_logging_Channel_Enable_5 = false;
            Properties.Settings.Default.Pico_logging_Channel_Enable_6 = false;
            Properties.Settings.Default.Pico_logging_Channel_Enable_7 = false;
            Properties.Settings.Default.Pico_logging_Channel_Enable_8 = false;
            Properties.Settings.Default.Pico_logging_Channel_Enable_Cold_Junction = false;
            Properties.Settings.Default.Pico_Log_Channel_Caption_1 = "Inlet";
            Properties.Settings.Default.Pico_Log_Channel_Caption_2 = "Outlet";
            Properties.Settings.Default.Pico_Logging_Default_Logging_Interval = 0.2f.ToString();
            Properties.Settings.Default.Pico_Logging_Data_File_Name = file;
        }

        /// <summary>
        /// J7: the CSV is chosen on the screen and kept, channel 2 is enabled there; Start writes the
        /// header with the channel names and a row each interval with the polled fog values and the
        /// TC-08 readings; Stop ends the recording.
        /// </summary>
        [Fact]
        public void J7_Data_Logging_Records_The_Polled_Fog_Values_And_The_Enabled_Thermocouples_Under_Their_Names()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            string file = Path.Combine(Path.GetTempPath(), "mimenex-log-" + Guid.NewGuid().ToString("N") + ".csv");
            // The stored file lies in a folder that does not exist, so the file chosen on the
            // screen is the only one that can be written. The assert after the screen closes
            // checks that this choice replaced the setting.
            Use_Thermocouple_Logger(Path.Combine(Path.GetTempPath(), "mimenex-no-such-dir", "earlier.csv"));
            int stopped = 0;
            try
            {
                using (var dialogs = new ModalDialogs { FileToOpen = file })
                {
                    dialogs.Handle = screen.For<Form_Data_Logging>(logging =>
                    {
                        ScreenScript.Find<Button>(logging, "button_File_Select").PerformClick();
                        // Channel 2 is enabled through the check box's click handler, so the
                        // screen's own reaction to the click runs.
                        Ui.Raise(ScreenScript.Find<CheckBox>(logging, "checkBox_Channel_Enable_2"), "OnClick", EventArgs.Empty);
                        TextBox t2 = ScreenScript.Find<TextBox>(logging, "textBox_T2");
                        // Waits up to 5 s until T2 shows 22.0˚C and the fluid level 2350 has been
                        // polled, so the first row already holds device values.
                        ModalDialogs.Pump(5000, () => t2.Text == 22f.ToString("0.0") + "˚C" && main.SerCom_FogCannon.væskestand == 2350);
                        Button startStop = ScreenScript.Find<Button>(logging, "button_Start_Stop_Logging");
                        startStop.PerformClick();
                        // Recording for 700 ms at a 0.2 s interval should give several rows. The
                        // asserts below need the header plus at least two rows.
                        ModalDialogs.Pump(700);
                        startStop.PerformClick();
                        ModalDialogs.Pump(300);
                        // Rows are counted right after Stop, and then 500 ms more are let pass.
                        // The assert after the screen closes checks that no row was added in that
                        // time.
                        stopped = Lines(file).Length;
                        ModalDialogs.Pump(500);
                    });
                    Ui.Click(main, "Fog Cannon", "Data Logging");
                    screen.Check();
                    Assert.Equal(new[] { "Save" }, dialogs.Seen);
                }

                Assert.Equal(file, Properties.Settings.Default.Pico_Logging_Data_File_Name);
                string[] lines = Lines(file);
                Assert.Equal(stopped, lines.Length);
                // The 12 device columns are followed by one column per enabled channel, named by
                // its caption: 14 columns with channels 1 and 2 on.
                Assert.Equal("SampleNumber;TimeStamp;HeaterTemperature;BoardTemperature;PumpActive;InitialTempDropDetected;CurrentPumpSpeed;FogTime;Fluid_Level;BatteryVoltage;HeatOnPct;AvgHeatingPower;Inlet;Outlet", lines[0]);
                Assert.True(lines.Length >= 3);
                for (int row = 1; row < lines.Length; row++)
                {
                    string[] f = lines[row].Split(';');
                    Assert.Equal(14, f.Length);
                    // The sample number in column 0 equals the row index, counting from 1.
                    Assert.Equal(row.ToString(), f[0]);
                    // Column 1, the timestamp, and columns 4 to 6 are not checked. Columns 2 and 3
                    // hold heater and board temperatures 236.0 and 24.0, and columns 7 to 11 hold
                    // fog time 22, fluid level 2350, battery voltage 27.12, heat-on 35 and power
                    // 452.
                    Assert.Equal(new[] { 236f.ToString("0.0"), 24f.ToString("0.0") }, f.Skip(2).Take(2));
                    Assert.Equal(new[] { "22", "2350", 27.12f.ToString("0.00"), "35", 452f.ToString() }, f.Skip(7).Take(5));
                    Assert.Equal(new[] { 21f.ToString("0.0"), 22f.ToString("0.0") }, f.Skip(12));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>J7: closing the screen while it records, answering OK, stops the recording.</summary>
        [Fact]
        public void J7_Closing_Data_Logging_While_It_Records_Stops_The_Recording()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            string file = Path.Combine(Path.GetTempPath(), "mimenex-log-" + Guid.NewGuid().ToString("N") + ".csv");
            Use_Thermocouple_Logger(file);
            try
            {
                using (var dialogs = new ModalDialogs())
                {
                    // The script only starts the recording and waits. ScreenScript then closes the
                    // screen while it is still recording.
                    Func<Form, bool> script = screen.For<Form_Data_Logging>(logging =>
                    {
                        ScreenScript.Find<Button>(logging, "button_Start_Stop_Logging").PerformClick();
                        ModalDialogs.Pump(700);
                    });
                    // The message raised by closing during a recording is answered with OK first.
                    // Any other form goes on to the screen script.
                    dialogs.Handle = form => ScreenScript.PressOk(form, "Datarecording is running!") || script(form);
                    Ui.Click(main, "Fog Cannon", "Data Logging");
                    screen.Check();
                }
                ModalDialogs.Pump(300);
                int closed = Lines(file).Length;
                // After closing there must be at least the header and one row.
                Assert.True(closed >= 2);
                ModalDialogs.Pump(1500);
                // No row is added in the 1.5 s that follow, so closing stopped the recording.
                Assert.Equal(closed, Lines(file).Length);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// J7: while the fog cannon does not answer, a row has empty device fields and the
        /// thermocouple value stays under its name.
        /// </summary>
        [Fact]
        public void J7_While_The_Fog_Cannon_Does_Not_Answer_The_Thermocouple_Stays_Under_Its_Name()
        {
            string file = Path.Combine(Path.GetTempPath(), "mimenex-log-" + Guid.NewGuid().ToString("N") + ".csv");
            // Only channel 1 is enabled, so each row has 12 device fields plus Inlet: 13 columns.
            Use_Thermocouple_Logger(file);
            try
            {
                using (var silent = new PtyPair())
                using (var dialogs = new ModalDialogs())
                {
                    Devices.Use(silent.Program, "FogCannon");
                    dialogs.Handle = screen.For<Form_Data_Logging>(logging =>
                    {
                        TextBox t1 = ScreenScript.Find<TextBox>(logging, "textBox_T1");
                        // The recording starts only once T1 shows its 21.0˚C reading, so every row
                        // carries the thermocouple value.
                        ModalDialogs.Pump(5000, () => t1.Text == 21f.ToString("0.0") + "˚C");
                        Button startStop = ScreenScript.Find<Button>(logging, "button_Start_Stop_Logging");
                        startStop.PerformClick();
                        ModalDialogs.Pump(500);
                        startStop.PerformClick();
                    });
                    Ui.Click(main, "Fog Cannon", "Data Logging");
                    screen.Check();
                }

                string[] lines = Lines(file);
                Assert.EndsWith(";AvgHeatingPower;Inlet", lines[0]);
                Assert.True(lines.Length >= 2);
                foreach (string row in lines.Skip(1))
                {
                    string[] f = row.Split(';');
                    Assert.Equal(13, f.Length);
                    // Columns 2 to 11 are the device fields that follow the sample number and
                    // timestamp. All of them stay empty while the fog cannon is silent.
                    Assert.All(f.Skip(2).Take(10), field => Assert.Equal("", field));
                    Assert.Equal(21f.ToString("0.0"), f[12]);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>J7: a data file that can no longer be written stops the recording and says why.</summary>
        [Fact]
        public void J7_A_Data_File_That_Can_No_Longer_Be_Written_Stops_The_Recording_And_Says_Why()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            string folder = Path.Combine(Path.GetTempPath(), "mimenex-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Use_Thermocouple_Logger(Path.Combine(folder, "log.csv"));
            string shown = null;
            using (var dialogs = new ModalDialogs())
            {
                Func<Form, bool> script = screen.For<Form_Data_Logging>(logging =>
                {
                    Button startStop = ScreenScript.Find<Button>(logging, "button_Start_Stop_Logging");
                    startStop.PerformClick();
                    ModalDialogs.Pump(300);
                    // The folder is deleted while the recording runs, so the next write to the
                    // data file fails.
                    Directory.Delete(folder, true);
                    // Waits up to 3 s until the button is back to "Start" and a dialog has
                    // appeared.
                    ModalDialogs.Pump(3000, () => startStop.Text == "Start" && dialogs.Seen.Count > 0);
                    shown = startStop.Text;
                });
                dialogs.Handle = form => ScreenScript.PressOk(form, "Datarecording is running!") || script(form);
                Ui.Click(main, "Fog Cannon", "Data Logging");
                screen.Check();
                // Exactly one dialog appears, and its text names the folder of the failed file.
                Assert.Contains(folder, Assert.Single(dialogs.Seen));
            }

            Assert.Equal("Start", shown);
        }

        /// <summary>J7: a log interval that is not a number is refused and writes no file.</summary>
        [Fact]
        public void J7_A_Bad_Log_Interval_Is_Refused_Without_Writing_The_Data_File()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            string file = Path.Combine(Path.GetTempPath(), "mimenex-log-" + Guid.NewGuid().ToString("N") + ".csv");
            Use_Thermocouple_Logger(file);
            try
            {
                using (var dialogs = new ModalDialogs())
                {
                    dialogs.Handle = screen.For<Form_Data_Logging>(logging =>
                    {
                        // "fast" is not a number, so Start must be refused.
                        ScreenScript.Find<TextBox>(logging, "textBox_LogInterval").Text = "fast";
                        ScreenScript.Find<Button>(logging, "button_Start_Stop_Logging").PerformClick();
                    });
                    Ui.Click(main, "Fog Cannon", "Data Logging");
                    screen.Check();
                    // The refusal is the only dialog, and the missing file shows that nothing was
                    // written before the check.
                    Assert.Equal(new[] { "Bad Log Interval" }, dialogs.Seen);
                }
                Assert.False(File.Exists(file));
            }
            finally
            {
                // The file should not exist here. File.Delete does nothing for a missing file.
                File.Delete(file);
            }
        }

        /// <summary>
        /// J8: while the remote-signal monitor is open the main window polls the fog cannon, and the
        /// monitor shows the remote flags: a blocked machine shows "System Blocked" in red. Serial
        /// and LAN (the IP card's total status) reach it by different polls.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J8_Remote_Signal_Monitor_Shows_A_Blocked_Machine(bool lan)
        {
            // The device is the IP card in both cases. The port is either the serial port or
            // "LAN", and the LAN endpoint is picked for the second case.
            Devices.Use(lan ? "LAN" : Devices.FogCannon, "IPCard");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            // The fog cannon is blocked over its serial port before the monitor opens. The finally
            // block sets it back to 0 so later tests do not meet a blocked machine.
            Assert.True(main.SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Devices.FogCannon, 1));
            string shown = null;
            Color blocked = Color.Empty;
            try
            {
                using (var dialogs = new ModalDialogs())
                {
                    dialogs.Handle = screen.For<Form_FogCannon_RemoteSignals>(monitor =>
                    {
                        TextBox text = ScreenScript.Find<TextBox>(monitor, "textBox_Remote_Signals");
                        // Waits up to 3 s for the main window's polls to bring the blocked flag to
                        // the monitor.
                        ModalDialogs.Pump(3000, () => text.Text.Contains("System Blocked"));
                        shown = text.Text;
                        blocked = ScreenScript.Find<Button>(monitor, "button_Blocked").BackColor;
                    });
                    Ui.Click(main, "Fog Cannon", "Remote Signals");
                    screen.Check();
                    Assert.Empty(dialogs.Seen);
                }
            }
            finally
            {
                main.SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Devices.FogCannon, 0);
            }

            Assert.Contains("System Blocked\r\n", shown);
            Assert.Contains("NOT Disabled\r\n", shown);
            Assert.Equal(Color.Red, blocked);
        }

        /// <summary>
        /// J9: each relay button tests its own relay: serially with "TestRly" and the button's mask,
        /// over LAN through the IP card (130). The fog cannon's status then shows just that relay on.
        /// </summary>
        [Theory]
        [InlineData(false, "button_Fluid")]
        [InlineData(false, "button_Fault")]
        [InlineData(false, "button_Smoke")]
        [InlineData(true, "button_Fault")]
        public void J9_Relay_Test_Switches_On_The_Relay_Of_The_Pressed_Button(bool lan, string button)
        {
            Devices.Use(lan ? "LAN" : Devices.FogCannon, "IPCard");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            bool read = false;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_FogCannon_RelayTest>(relays =>
                {
                    ScreenScript.Find<Button>(relays, button).PerformClick();
                    // The status is read inside the script, right after the click, while the relay
                    // is still on.
                    read = main.SerCom_FogCannon.Hent_Status(Devices.FogCannon); // the relay stays on for a few seconds
                });
                Ui.Click(main, "Fog Cannon", "Relay Test");
                screen.Check();
                Assert.Empty(dialogs.Seen);
            }

            Assert.True(read);
            Class_SerCom_FogCannon.Status_Struktur status = main.SerCom_FogCannon.Status_Data;
            // Exactly the pressed button's relay must be on, and the other two off.
            Assert.Equal(new[] { button == "button_Fluid", button == "button_Fault", button == "button_Smoke" },
                         new[] { status.Rly_Fluid, status.Rly_Fault, status.Rly_Smoke });
        }

        /// <summary>
        /// J10: every fog cannon command without a screen, from the menu; the main window shows what
        /// each returned. Pump data are typed in the input box: three fields of 3 (or 2) characters,
        /// anything else is refused without being sent.
        /// </summary>
        [Fact]
        public void J10_Fog_Cannon_Commands_Without_A_Screen_Show_Their_Results()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            // Each row holds a menu entry, the text typed into its input box (null when it has
            // none), and the single dialog text expected. "70" has two characters where Set Pump
            // Data 1 takes three, so that row expects the refusal. Set Pump Data 2 takes
            // two-character fields.
            var commands = new (string entry, string input, string result)[]
            {
                ("Insert Log Marker", null, Done),
                ("Start Test Shot", null, Done),
                ("Stop Test Shot", null, Done),
                ("Announce", null, Done),
                ("Un-Announce", null, Done),
                ("Set Pump Data 1...", "070!110!140", Done),
                ("Set Pump Data 1...", "70!110!140", NoContact),
                ("Set Pump Data 2...", "11!22!33", Done),
                ("Log Update", null, Done),
                ("Debug", null, "0 - 90\r\n1 - 0\r\n2 - 0\r\n3 - 0\r\n"),
                ("Ping Extension Card", null, Done),
                ("Debug Extension Card", null, "192.168.1.50\r\n3\r\n0\r\n1\r\n104\r\n1\r\n0\r\n42"),
                ("Reset CPU", null, Done),
            };
            using (var dialogs = new ModalDialogs())
            {
                foreach ((string entry, string input, string result) in commands)
                {
                    dialogs.Seen.Clear();
                    // Fills the input box's single TextBox and presses OK. For commands without
                    // input, or forms without a TextBox, it returns false so the dialog goes to
                    // ModalDialogs' own handling and is listed in Seen.
                    dialogs.Handle = form =>
                    {
                        if (input == null || !form.Controls.OfType<TextBox>().Any())
                            return false;
                        form.Controls.OfType<TextBox>().Single().Text = input;
                        form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        return true;
                    };
                    Ui.Click(main, "Fog Cannon", entry);
                    // The entry is kept in both tuples so a failing row names its command.
                    Assert.Equal((entry, result), (entry, dialogs.Seen.SingleOrDefault()));
                }
            }
        }

        /// <summary>
        /// The marker, test shot and relay test each add their event to the fog cannon's log, read
        /// back newest first; Clear Log Data empties the log.
        /// </summary>
        [Fact]
        public void Marker_Test_Shot_And_Relay_Test_Add_Their_Events_To_The_Log_And_Clear_Log_Empties_It()
        {
            string port = Devices.FogCannon;
            Devices.Use(port, "FogCannon");
            Class_SerCom_FogCannon fc = main.SerCom_FogCannon;
            using (var dialogs = new ModalDialogs())
            {
                Ui.Click(main, "Fog Cannon", "Clear Log Data");
                Assert.True(fc.HentTider(port) && fc.HentLogdata(port));
                // After Clear Log Data every slot's Tidspunkt is uint.MaxValue, which the asserts
                // below treat as an empty slot.
                Assert.All(fc.Log_Data, slot => Assert.Equal(uint.MaxValue, slot.Tidspunkt));

                Ui.Click(main, "Fog Cannon", "Insert Log Marker");
                Ui.Click(main, "Fog Cannon", "Start Test Shot");
                Ui.Click(main, "Fog Cannon", "Stop Test Shot");
                // The relay test is run directly here. The four Done entries come from Clear Log
                // Data and the three menu clicks after it, since the direct call adds none.
                Assert.True(fc.Test_Kip_Relay(port, 4));
                Assert.Equal(Enumerable.Repeat(Done, 4), dialogs.Seen);
            }
            Assert.True(fc.HentTider(port) && fc.HentLogdata(port));

            // Newest first: the relay test (23), Stop and Start Test Shot (both 80), then the
            // marker (84). The slots after these four are still empty.
            Assert.Equal(new byte[] { 23, 80, 80, 84 }, fc.Log_Data.Take(4).Select(slot => slot.Event_Nummer));
            Assert.All(fc.Log_Data.Skip(4), slot => Assert.Equal(uint.MaxValue, slot.Tidspunkt));
            // The first line of FullLogString is skipped as its header. The next four
            // tab-separated lines start with indexes 3 down to 0 and end with the event text.
            string[] listed = fc.FullLogString.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Take(4).ToArray();
            Assert.Equal(new[] { "3", "2", "1", "0" }, listed.Select(line => line.Split('\t')[0]));
            Assert.Equal(new[] { "Relay Test Request by Service interface", "Test Shot activated", "Test Shot activated", "Marker Inserted Via Service Interface" },
                         listed.Select(line => line.Split('\t').Last()));
        }

        /// <summary>J11: the four fluid-container log readouts, each shown as text (usage lifetimes with the clock correction of the firmware read first).</summary>
        [Theory]
        [InlineData("Fluid Log Info", "Fluid Log Serial Number: 70100234\r\nFluid Log Software Version: FluidLog V1.03\r\nLifetime Total: ", "Nbr. of Reboots: 12\r\n")]
        [InlineData("Fluid Usage Log", "Index: 0\r\nFogCannon Serial Number: 100234\r\nLifetime: ", "Index: 1\r\nFogCannon Serial Number: 100345\r\nLifetime: 81234 = 0 Y, 0 D, 22 H, 33 M, 54 S\r\n",
                    "Nbr. of Fog Releases: 12\r\n", "Index: 10\r\nEmpty\r\n - - - - - - - - - - - - - - - - \r\n")]
        [InlineData("Fluid Usage Pattern", "Pos:\tFC_Index:\tFluid Used:\r\n0\t1\t\t40\r\n1\t2\t\t53\r\n", "22\t3\t\t326\r\n23\t - \t\t - \r\n", "71\t - \t\t - \r\n")]
        [InlineData("Fluid Log Debug Data", "0 - 2\r\n1 - ", "\r\n37 - ")]
        public void J11_Fluid_Container_Log_Readouts_Show_The_Chip_Data(string entry, string start, params string[] parts)
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            using (var dialogs = new ModalDialogs())
            {
                // Each readout must show exactly one dialog. Its text must begin with start and
                // contain every part given.
                Ui.Click(main, "Fog Cannon", entry);

                string shown = Assert.Single(dialogs.Seen);
                Assert.StartsWith(start, shown);
                Assert.All(parts, part => Assert.Contains(part, shown));
            }
        }
    }
}
