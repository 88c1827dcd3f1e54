/*
 * Opens the IP card and UniBus card screens from the main window's menus and checks what each
 * shows against the values the card is expected to hold. ScreenScript.For builds a handler that
 * acts on one form while it is open, and ModalDialogs records any other dialogs in Seen. Most jobs
 * Set an edited value, blank or untick the field, Get, and compare the result. They then Set the
 * original back. Blocking tests reset the blocked mode in finally, so a failed run does not leave
 * the card blocked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MimeNex.Tests
{
    /// <summary>
    /// Jobs J12-J19: the IP card and UniBus card behind the fog cannon's serial relay, started from
    /// the main window's IP Card and Fog Cannon menus against the device stand-in. Settings a test
    /// changes on the cards are set back, because other tests log on to the IP card over LAN.
    /// </summary>
    public class IPCardRelayJobTests
    {
        /// <summary>
        /// Serial jobs reach both cards through this one fog cannon port.
        /// </summary>
        private static readonly string Port = Devices.FogCannon;
        /// <summary>
        /// Each test gets a new main window, because xUnit creates a new instance per test.
        /// </summary>
        private readonly Form_Main main = new Form_Main();
        private readonly ScreenScript screen = new ScreenScript();

        private static T Find<T>(Form form, string name) where T : Control => ScreenScript.Find<T>(form, name);

        private static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

        private static string Octets(Form form, string prefix)
        {
            return string.Join(".", Enumerable.Range(0, 4).Select(i => Find<TextBox>(form, prefix + i).Text));
        }

        /// <summary>
        /// Returns the card's mode byte, which the tests compare with APPLICATION_MODE or
        /// BOOTLOADER_MODE.
        /// </summary>
        private static byte Ping(Form_Main window) => window.SerCom_FogCannon.Send_PING_IP_Card(Port);

        /// <summary>J12: the monitor polls the card and shows its software, serial number, supply and dips.</summary>
        [Fact]
        public void J12_IP_Card_Monitor_Shows_The_Cards_Info_Supply_Voltage_And_Dip_Switches()
        {
            Devices.Use(Port, "IPCard");
            string info = null, supply = null, dips = null;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_IPCard_Monitor>(monitor =>
                {
                    TextBox supplyBox = Find<TextBox>(monitor, "textBox_SupplyVoltage");
                    // Waits up to 3000 ms for the supply box. Formatting 24.2f with "#0.0" under
                    // the current culture keeps the decimal separator the same as the form's.
                    ModalDialogs.Pump(3000, () => supplyBox.Text == 24.2f.ToString("#0.0") + "V");
                    info = Find<TextBox>(monitor, "textBox_Unit_Info").Text;
                    supply = supplyBox.Text;
                    dips = Find<TextBox>(monitor, "textBox_Dips").Text;
                });
                Ui.Click(main, "IP Card", "Monitor");
                screen.Check();
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal("Software Version: \r\nIPCard V2.14\r\nSerial Number: 20100234", info);
            Assert.Equal(24.2f.ToString("#0.0") + "V", supply);
            // Ten dips: the first and third are ON, the other eight OFF.
            Assert.Equal(" ON - OFF -  ON - OFF - OFF - OFF - OFF - OFF - OFF - OFF", dips);
        }

        /// <summary>
        /// J13: the screen shows the card's network settings; Set and Restart sends the edited ones
        /// and restarts the card (it answers from its bootloader), which comes back with them: a new
        /// main window's screen reads them from the card.
        /// </summary>
        [Fact]
        public void J13_Network_Settings_Are_Shown_And_Set_And_The_Card_Restarts_With_Them()
        {
            Devices.Use(Port, "IPCard");
            string ip = null, mask = null, gateway = null, dns1 = null, mac = null, dns2 = null, reread = null;
            bool fixedAddress = false;
            byte afterSet, back;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_IPCard_Network_Settings>(net =>
                {
                    ip = Octets(net, "textBox_IP_Address_");
                    mask = Octets(net, "textBox_Subnet_");
                    gateway = Octets(net, "textBox_Gateway_");
                    dns1 = Octets(net, "textBox_DNS_1_");
                    mac = Find<TextBox>(net, "textBox_MAC_Addresse").Text;
                    fixedAddress = Find<CheckBox>(net, "checkBox_Fixed").Checked && !Find<CheckBox>(net, "checkBox_DHCP").Checked;
                    // DNS 2 flips between .8 and .9, so every run writes a value different from
                    // the one the card holds, whichever value an earlier run left.
                    dns2 = Octets(net, "textBox_DNS_2_") == "10.0.0.9" ? "10.0.0.8" : "10.0.0.9";
                    string[] octets = dns2.Split('.');
                    for (int i = 0; i < 4; i++)
                        Find<TextBox>(net, "textBox_DNS_2_" + i).Text = octets[i];
                    Click(net, "button_Set");
                });
                Ui.Click(main, "IP Card", "Network Settings");
                screen.Check();

                // A Ping straight after Set must find the bootloader. Pump then polls for up to 10
                // s until the card is back in application mode.
                afterSet = Ping(main);
                ModalDialogs.Pump(10000, () => Ping(main) == Class_SerCom_FogCannon.APPLICATION_MODE);
                back = Ping(main);

                var again = new ScreenScript();
                // Reading again on a new Form_Main, with the handler switched to again, shows what
                // the card holds rather than anything the first window kept.
                dialogs.Handle = again.For<Form_IPCard_Network_Settings>(net => reread = Octets(net, "textBox_IP_Address_") + " " + Octets(net, "textBox_DNS_2_"));
                Ui.Click(new Form_Main(), "IP Card", "Network Settings");
                again.Check();
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal(("192.168.1.50", "255.255.255.0", "192.168.1.1", "192.168.1.1", "00-50-C2-4E-10-2A", true),
                         (ip, mask, gateway, dns1, mac, fixedAddress));
            Assert.Equal(Class_SerCom_FogCannon.BOOTLOADER_MODE, afterSet);
            Assert.Equal(Class_SerCom_FogCannon.APPLICATION_MODE, back);
            Assert.Equal("192.168.1.50 " + dns2, reread);
        }

        /// <summary>An address field out of 0-255 stops Set: a message, nothing sent, no restart.</summary>
        [Fact]
        public void A_Bad_Network_Address_Value_Is_Refused_Without_Sending_Or_Restarting()
        {
            Devices.Use(Port, "IPCard");
            string after = null;
            byte mode;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_IPCard_Network_Settings>(net =>
                {
                    // 256 is one past the largest octet value.
                    Find<TextBox>(net, "textBox_IP_Address_3").Text = "256";
                    Click(net, "button_Set");
                    // The Get after the refused Set must still show 192.168.1.50.
                    Click(net, "button_Get");
                    after = Octets(net, "textBox_IP_Address_");
                });
                Ui.Click(main, "IP Card", "Network Settings");
                screen.Check();
                // A mode still in application shows the card did not restart.
                mode = Ping(main);
                Assert.Equal(new[] { "Bad Value entered" }, dialogs.Seen);
            }

            Assert.Equal(Class_SerCom_FogCannon.APPLICATION_MODE, mode);
            Assert.Equal("192.168.1.50", after);
        }

        /// <summary>
        /// J14: the boxes show the card's permission word (0x003F); a box ticked and Set is what the
        /// next Get returns, even after the box was unticked again without Set.
        /// </summary>
        [Fact]
        public void J14_Network_Permissions_Are_Shown_And_A_Set_Permission_Is_Read_Back()
        {
            Devices.Use(Port, "IPCard");
            bool[] shown = null, read = null;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_Network_Permissions_IP_Card>(permissions =>
                {
                    // There are sixteen boxes, checkBox_Perm_0 to checkBox_Perm_15, one per bit of
                    // the permission word.
                    CheckBox[] boxes = Enumerable.Range(0, 16).Select(i => Find<CheckBox>(permissions, "checkBox_Perm_" + i)).ToArray();
                    shown = boxes.Select(b => b.Checked).ToArray();
                    // Tick 14 and Set, then untick it without Set. The Get must tick it again,
                    // which shows the stored word was read and not the box's state.
                    Ui.Raise(boxes[14], "OnClick", EventArgs.Empty);
                    Click(permissions, "button_Set");
                    Ui.Raise(boxes[14], "OnClick", EventArgs.Empty);
                    Click(permissions, "button_Get");
                    read = boxes.Select(b => b.Checked).ToArray();
                    // After the Get, box 14 is ticked, so this click unticks it and Set writes
                    // 0x003F back.
                    Ui.Raise(boxes[14], "OnClick", EventArgs.Empty);
                    Click(permissions, "button_Set");
                });
                Ui.Click(main, "IP Card", "Network Permissions");
                screen.Check();
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal(Enumerable.Range(0, 16).Select(i => i < 6), shown);
            // 0x003F with bit 14 added is 0x403F: boxes 0–5 and 14.
            Assert.Equal(Enumerable.Range(0, 16).Select(i => i < 6 || i == 14), read);
        }

        /// <summary>J15: the card's password is shown, a new one Set is what Get reads back (then set back).</summary>
        [Fact]
        public void J15_Card_Password_Is_Shown_And_A_New_One_Is_Read_Back()
        {
            Devices.Use(Port, "IPCard");
            string shown = null, read = null;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_Password_IPCard>(password =>
                {
                    TextBox box = Find<TextBox>(password, "textBox_Password");
                    shown = box.Text;
                    box.Text = "5678000000";
                    Click(password, "button_Set");
                    // The box is blanked to zeros, so only the Get can put 5678000000 back into
                    // it.
                    box.Text = "0000000000";
                    Click(password, "button_Get");
                    read = box.Text;
                    // Sets back the 1234000000 that the shown value expects on the next run.
                    box.Text = "1234000000";
                    Click(password, "button_Set");
                });
                Ui.Click(main, "IP Card", "Password");
                screen.Check();
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal("1234000000", shown);
            Assert.Equal("5678000000", read);
        }

        /// <summary>Only exactly ten digits are sent: a short password and one with a letter are refused.</summary>
        [Theory]
        [InlineData("123456789")]
        [InlineData("12345a7890")]
        public void A_Card_Password_That_Is_Not_Ten_Digits_Is_Refused_And_Not_Sent(string typed)
        {
            Devices.Use(Port, "IPCard");
            string read = null;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_Password_IPCard>(password =>
                {
                    TextBox box = Find<TextBox>(password, "textBox_Password");
                    box.Text = typed;
                    Click(password, "button_Set");
                    Click(password, "button_Get");
                    read = box.Text;
                });
                Ui.Click(main, "IP Card", "Password");
                screen.Check();
                // Exactly one message is expected, and the following Get shows the card still
                // holds 1234000000.
                Assert.Equal(new[] { "Bad password format!" }, dialogs.Seen);
            }

            Assert.Equal("1234000000", read);
        }

        /// <summary>
        /// J16: the location of the card Selected_Device names is shown, and a new one Set is what Get
        /// reads back (then set back); the IP card and the UniBus card each keep their own.
        /// </summary>
        [Theory]
        [InlineData("IPCard", "Stand-in fog generator")]
        [InlineData("UniBusCard", "Stand-in UniBus")]
        public void J16_Location_Id_Of_The_Selected_Card_Is_Shown_And_A_New_One_Is_Read_Back(string device, string location)
        {
            Devices.Use(Port, device);
            string shown = null, read = null;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_Location_ID>(form =>
                {
                    TextBox box = Find<TextBox>(form, "textBox_location_ID");
                    shown = box.Text;
                    box.Text = "Hall B, door 3";
                    Click(form, "button_Set");
                    // The box is emptied, so the text read afterwards can only come from the card.
                    box.Text = "";
                    Click(form, "button_Get");
                    read = box.Text;
                    // Sets back the theory's location, which is also the value expected as shown.
                    box.Text = location;
                    Click(form, "button_Set");
                });
                Ui.Click(main, "IP Card", "Location ID");
                screen.Check();
                Assert.Empty(dialogs.Seen);
            }

            Assert.Equal(location, shown);
            Assert.Equal("Hall B, door 3", read);
        }

        /// <summary>
        /// J17: the API screen shows the card's key (one decimal byte a box) and permissions; an
        /// edited key byte and a ticked permission Set are what the next Get returns (then set back).
        /// </summary>
        [Fact]
        public void J17_API_Setup_Shows_The_Key_And_Permissions_And_Set_Ones_Are_Read_Back()
        {
            Devices.Use(Port, "IPCard");
            // The names follow the order of the expected flags below, and each maps to the box
            // checkBox_<name>.
            string[] names = { "Panik_Release", "Test_Shot", "Announce", "Blocking", "Relay_test", "Reboot", "Get_Status", "Fog_Stop", "Get_System_Information", "Get_Log_Info" };
            string[] key = null;
            bool[] shown = null;
            (string, bool) read = default;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_IPCard_API_Setup>(api =>
                {
                    TextBox[] boxes = Enumerable.Range(0, 16).Select(i => Find<TextBox>(api, "textBox_Key_" + i)).ToArray();
                    CheckBox fogStop = Find<CheckBox>(api, "checkBox_Fog_Stop");
                    key = boxes.Select(b => b.Text).ToArray();
                    shown = names.Select(name => Find<CheckBox>(api, "checkBox_" + name).Checked).ToArray();
                    // The key's last byte is 49, ASCII '1'; 50 is '2', and the later write of 49
                    // puts it back.
                    boxes[15].Text = "50";
                    // Toggle Fog_Stop and Set, then toggle it back without Set; the Get must show
                    // it ticked. The toggle before the final Set unticks it again.
                    Ui.Raise(fogStop, "OnClick", EventArgs.Empty);
                    Click(api, "button_Set");
                    Ui.Raise(fogStop, "OnClick", EventArgs.Empty);
                    Click(api, "button_Get");
                    read = (boxes[15].Text, fogStop.Checked);
                    boxes[15].Text = "49";
                    Ui.Raise(fogStop, "OnClick", EventArgs.Empty);
                    Click(api, "button_Set");
                });
                Ui.Click(main, "IP Card", "API Setup");
                screen.Check();
                Assert.Empty(dialogs.Seen);
            }

            // Each key byte appears as decimal text; for example 'S' shows as "83".
            Assert.Equal(Encoding.ASCII.GetBytes("StandInKey000001").Select(b => b.ToString()), key);
            Assert.Equal(new[] { true, true, true, true, false, false, true, false, true, false }, shown);
            Assert.Equal(("50", true), read);
        }

        /// <summary>
        /// J18: with Selected_Device "IPCard" the screen shows the blocked state and Block / Un-Block
        /// (after its warning is answered OK) change it: serially through the relay (233, read back
        /// with status?), over LAN with 134 (read back with 110).
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void J18_Blocking_Mode_Shows_And_Changes_The_Blocked_State(bool lan)
        {
            // lan picks "LAN" in place of the serial port; the selected IP endpoint is set either
            // way.
            Devices.Use(lan ? "LAN" : Port, "IPCard");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            // Starts unblocked; the finally block sends mode 0 again, whatever the outcome.
            Assert.True(main.SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Port, 0));
            var states = new List<string>();
            Color blocked = Color.Empty;
            try
            {
                using (var dialogs = new ModalDialogs())
                {
                    // Records the button text after each step, waiting up to 3000 ms for each
                    // expected state.
                    Func<Form, bool> blocking = screen.For<Form_BlockingMode>(form =>
                    {
                        Button status = Find<Button>(form, "button_Status");
                        ModalDialogs.Pump(3000, () => status.Text == "UN-BLOCKED");
                        states.Add(status.Text);
                        Click(form, "button_Block");
                        ModalDialogs.Pump(3000, () => status.Text == "BLOCKED");
                        states.Add(status.Text);
                        blocked = status.BackColor;
                        Click(form, "button_Un_Block");
                        ModalDialogs.Pump(3000, () => status.Text == "UN-BLOCKED");
                        states.Add(status.Text);
                    });
                    // Thanks to ||, the blocking handler runs only when PressOk did not take the
                    // form as the "WARNING!!!" dialog and press OK.
                    dialogs.Handle = form => ScreenScript.PressOk(form, "WARNING!!!") || blocking(form);
                    Ui.Click(main, "Fog Cannon", "Blocking Mode");
                    screen.Check();
                    Assert.Empty(dialogs.Seen);
                }
            }
            finally
            {
                main.SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Port, 0);
            }

            Assert.Equal(new[] { "UN-BLOCKED", "BLOCKED", "UN-BLOCKED" }, states);
            // The colour is taken while "BLOCKED" is shown.
            Assert.Equal(Color.Red, blocked);
        }

        /// <summary>
        /// Closing the screen while Block waits for the running status poll ends the wait: the
        /// screen closes and nothing is sent.
        /// </summary>
        [Fact]
        public void Closing_Blocking_Mode_While_Block_Waits_Closes_It_Without_Blocking()
        {
            Devices.Use(Port, "IPCard");
            Assert.True(main.SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Port, 0));
            bool closed = false;
            try
            {
                using (var dialogs = new ModalDialogs())
                {
                    dialogs.Handle = screen.For<Form_BlockingMode>(form =>
                    {
                        Button status = Find<Button>(form, "button_Status");
                        ModalDialogs.Pump(3000, () => status.Text == "UN-BLOCKED");
                        // The status poll has just run; the next is 500 ms away.
                        var user = new Timer { Interval = 50 };
                        user.Tick += (s, e) => { user.Stop(); form.Close(); };
                        user.Start();
                        Click(form, "button_Block");
                        // Read as soon as PerformClick returns: a hidden form means Block's wait
                        // ended on the close.
                        closed = !form.Visible;
                    });
                    Ui.Click(main, "Fog Cannon", "Blocking Mode");
                    screen.Check();
                }
                // Status is read after the screen has gone; the REM_BLOCKED check below shows no
                // Block reached the card.
                Assert.True(main.SerCom_FogCannon.Hent_Status(Port));
            }
            finally
            {
                main.SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Port, 0);
            }

            Assert.True(closed);
            Assert.False(main.SerCom_FogCannon.Status_Data.REM_BLOCKED);
        }

        /// <summary>With another device selected the screen shows "Unknown" and Block sends nothing.</summary>
        [Fact]
        public void Blocking_Mode_Acts_Only_With_The_IP_Card_Selected()
        {
            // The fog cannon is selected rather than the IP card.
            Devices.Use(Port, "FogCannon");
            string before = null, after = null;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = screen.For<Form_BlockingMode>(form =>
                {
                    Button status = Find<Button>(form, "button_Status");
                    // There is no state change to wait for, so this is a fixed 1200 ms, longer
                    // than two 500 ms status polls.
                    ModalDialogs.Pump(1200);
                    before = status.Text;
                    Click(form, "button_Block");
                    ModalDialogs.Pump(1200);
                    after = status.Text;
                });
                Ui.Click(main, "Fog Cannon", "Blocking Mode");
                screen.Check();
                Assert.Empty(dialogs.Seen);
            }
            Assert.True(main.SerCom_FogCannon.Hent_Status(Port));

            Assert.Equal(("Unknown", "Unknown"), (before, after));
            Assert.False(main.SerCom_FogCannon.Status_Data.REM_BLOCKED);
        }

        /// <summary>J19: the UniBus card's status values are shown, the state flag following Announce / Un-Announce.</summary>
        [Fact]
        public void J19_UniBus_Card_Status_Shows_Its_Values_And_Dip_Switches()
        {
            Devices.Use(Port, "UniBusCard");
            using (var dialogs = new ModalDialogs())
            {
                foreach (string announce in new[] { "Announce", "Un-Announce" })
                {
                    // Seen is cleared on each pass, so the count of 2 covers only this pass, and
                    // index 1 holds the status text.
                    dialogs.Seen.Clear();
                    Ui.Click(main, "Fog Cannon", announce);
                    Ui.Click(main, "IP Card", "UniBus Card Status");

                    uint lifetime = main.SerCom_FogCannon.UniBusCard_Status.lifetime_counter;
                    // The expected text hard-codes "0 Y", so it only holds below one 365-day year
                    // (31536000 s). For example, 7654321 s gives 88 D, 14 H, 12 M, 1 S.
                    TimeSpan split = TimeSpan.FromSeconds(lifetime);
                    Assert.True(lifetime >= 7654321);
                    Assert.Equal(2, dialogs.Seen.Count);
                    Assert.StartsWith("Lifetime: " + lifetime + " = 0 Y, " + split.Days + " D, " + split.Hours + " H, " + split.Minutes + " M, " + split.Seconds + " S\r\nSupply Voltage: 24.2 V\r\n", dialogs.Seen[1]);
                    // The first state flag byte is 01 after Announce and 00 after Un-Announce; the
                    // rest of the text is fixed.
                    Assert.EndsWith("State Flags: " + (announce == "Announce" ? "01" : "00") + "-00\r\nProgram Dips: 0x0012\r\nAddress Dips: 3", dialogs.Seen[1]);
                }
            }
        }
    }
}
