/*
 * Drives the main window and its screens as a user would, against device connections taken from
 * the environment through Devices. ModalDialogs answers the modal screens those actions open,
 * through Handle or by closing them. Port and device choices live in Properties.Settings.Default,
 * which persists between tests, so each test sets the ones it depends on. Tests that read the
 * endpoint file delete Endpoint_Data.xml first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MimeNex.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// xUnit creates a class instance per test, so each test gets its own main window.
        /// </summary>
        private readonly Form_Main main = new Form_Main();

        private static TextBox Box(Form form, string name)
        {
            // Searches nested controls too; with no match the [0] index throws.
            return (TextBox)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void The_Chosen_Port_And_Device_Are_Saved_And_Used_By_The_Fog_Cannon_Commands()
        {
            main.Select_Comport(Devices.FogCannon);
            main.Select_Device("FogCannon");
            // Reload rereads the saved settings and drops unsaved changes, so the asserts hold
            // only if the selections were saved.
            Properties.Settings.Default.Reload();

            Assert.Equal(Devices.FogCannon, Properties.Settings.Default.DefaultComport);
            Assert.Equal("FogCannon", Properties.Settings.Default.Selected_Device);
            Assert.True(main.SerCom_FogCannon.HentSoftwareVersion(Properties.Settings.Default.DefaultComport, true));
        }

        [Fact]
        public void An_Endpoint_Typed_On_The_Fly_Selects_LAN_With_The_Default_PIN()
        {
            // Starts on the fog cannon port so a switch to LAN shows in the settings afterwards.
            main.Select_Comport(Devices.FogCannon);
            // The test expects the on-the-fly entry to replace this password with the default PIN,
            // which the later Log_On then uses.
            main.SetupDataHandler.Password = System.Text.Encoding.ASCII.GetBytes("5555555555");
            using (var form = new Form_Endpoint_OnTheFly(main.SetupDataHandler, main.Endpoint_Data_Handler))
            {
                form.Show();
                Box(form, "textBox_Endpoint").Text = Devices.Lan;
                // Enter arrives as a KeyPress of '\r', the way the form sees a typed Enter; the
                // using block then disposes the form.
                Ui.Type(Box(form, "textBox_Endpoint"), "\r");
            }

            Assert.Equal("LAN", Properties.Settings.Default.DefaultComport);
            Assert.Equal(Devices.Lan, main.SetupDataHandler.Selected_IP_Endpoint);
            main.Select_Device("IPCard");
            Assert.True(main.SerCom_IntelliBox.OpenComPort("LAN"));
            Assert.True(main.SerCom_IntelliBox.Log_On("LAN"));
            // Closes the connection so the port is free for later tests.
            main.SerCom_IntelliBox.CloseComport();
        }

        /// <summary>
        /// The master password opens Endpoint_Data.xml; Enter in a saved entry's endpoint box
        /// selects it for LAN with that entry's PIN. A wrong master password loads nothing.
        /// </summary>
        [Fact]
        public void A_Saved_Endpoint_Is_Loaded_With_The_Master_Password_And_Selected_With_Its_PIN()
        {
            // Deleting first makes the encrypted file below the only one the load can read.
            File.Delete("Endpoint_Data.xml");
            main.Endpoint_Data_Handler.Encryption_Password = "master";
            main.Endpoint_Data_Handler.Endpoint_Data.Endpoint_List = new[] { new Class_Endpoint_Struct { Identification_String = "Stand-in", Endpoint = Devices.Lan, Password = "4321000000" } };
            main.Endpoint_Data_Handler.AES_Encrypt_Endpoint_File();
            // Empties the in-memory list so Indlæs_Endpoints has to fill it from the file.
            main.Endpoint_Data_Handler.Endpoint_Data = new Class_Endpoint_Data();
            // The handler captures this variable, so changing it later changes what the next
            // password prompt gets.
            string master = "wrong";

            using (var dialogs = new ModalDialogs())
            {
                // Password prompts get the current master password and Enter, and the edit screen
                // gets Enter in its endpoint box. Returning false leaves any other dialog to
                // ModalDialogs, which closes it and records its text.
                dialogs.Handle = form =>
                {
                    if (form is Form_Encryption_Password)
                        Ui.Type(form, master + "\r");
                    else if (form is Form_Endpoint_Edit)
                        Ui.Type(Box(form, "textBox_Endpoint"), "\r");
                    else
                        return false;
                    return true;
                };
                // With the wrong master password the load returns false, and its message box is
                // recorded.
                Assert.False(main.Indlæs_Endpoints());
                Assert.Contains(dialogs.Seen, text => text.StartsWith("Wrong password"));

                master = "master";
                Assert.True(main.Indlæs_Endpoints());
                Assert.Equal("Stand-in", main.Endpoint_Data_Handler.Endpoint_Data.Endpoint_List.Single().Identification_String);

                // Back on the fog cannon port, so selecting the saved entry visibly switches to
                // LAN.
                main.Select_Comport(Devices.FogCannon);
                // Opens the edit screen for the first entry, which the handler answers with Enter,
                // selecting it.
                main.Rediger_Endpoint(0);
            }

            Assert.Equal("LAN", Properties.Settings.Default.DefaultComport);
            Assert.Equal(Devices.Lan, main.SetupDataHandler.Selected_IP_Endpoint);
            // The password bytes are the ASCII of the entry's ten-digit PIN.
            Assert.Equal("4321000000", System.Text.Encoding.ASCII.GetString(main.SetupDataHandler.Password));
        }

        /// <summary>
        /// Add Endpoint... adds an empty entry that Update saves with the rest: the list read anew
        /// is sorted, and Enter in the added entry's endpoint box lets the IP card answer through it.
        /// </summary>
        [Fact]
        public void Added_Endpoints_Are_Saved_Sorted_And_One_Is_Selected_For_LAN()
        {
            File.Delete("Endpoint_Data.xml");
            // IPCard is chosen so the IP Card menu's ping goes to the card.
            main.Select_Device("IPCard");
            // Set anew by each Edit call before the menu click. The handler answers every password
            // prompt itself and passes all other screens to it.
            Func<Form, bool> edit = null;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = form =>
                {
                    if (!(form is Form_Encryption_Password))
                        return edit(form);
                    Ui.Type(form, "Depot#42\r");
                    return true;
                };
                // Builds a script for the edit screen, then opens it from a Connection menu entry
                // and calls Check after the click returns. A null identification means select the
                // entry, not change it.
                void Edit(string entry, string identification, string endpoint)
                {
                    var script = new ScreenScript();
                    edit = script.For<Form_Endpoint_Edit>(f =>
                    {
                        if (identification == null)
                        {
                            Ui.Type(Box(f, "textBox_Endpoint"), "\r");
                            return;
                        }
                        Box(f, "textBox_Identification").Text = identification;
                        Box(f, "textBox_Endpoint").Text = endpoint;
                        // Update stores the typed identification and endpoint; the file written
                        // then holds all entries.
                        ScreenScript.Find<Button>(f, "button_Update").PerformClick();
                    });
                    Ui.Click(main, "Connection", entry);
                    script.Check();
                }

                Assert.True(main.Indlæs_Endpoints());
                // With an empty list the Connection menu shows this entry, which is edited into
                // the first endpoint.
                Edit("   No Data! ()", "Gate house", "10.9.8.7:4001");
                Edit("Add Endpoint...", "Depot stand-in", Devices.Lan);
                Edit("Add Endpoint...", "Archive", "10.0.0.99:4001");
                // Clears memory and loads again, so the menu is built only from what was written
                // to the file.
                main.Endpoint_Data_Handler.Endpoint_Data = new Class_Endpoint_Data();
                Assert.True(main.Indlæs_Endpoints());
                ToolStripMenuItem menu_Connection = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First();
                menu_Connection.ShowDropDown();
                // Entries read "   identification (endpoint)". The leading-spaces filter leaves
                // out items like "Add Endpoint...". Added as Gate, Depot, Archive, they are
                // expected back in alphabetical order.
                Assert.Equal(new[] { "   Archive (10.0.0.99:4001)", "   Depot stand-in (" + Devices.Lan + ")", "   Gate house (10.9.8.7:4001)" },
                             menu_Connection.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).Where(t => t.StartsWith("   ")));

                // Enter in the Depot entry's endpoint box selects it for LAN.
                Edit("   Depot stand-in (" + Devices.Lan + ")", null, null);
                dialogs.Seen.Clear();
                Ui.Click(main, "IP Card", "LAN: Ping");
                // The ping must raise exactly one message, with this text.
                Assert.Equal(new[] { "104" }, dialogs.Seen);
            }
        }

        [Fact]
        public void A_Wrong_PIN_Opens_The_Password_Dialog_And_The_PIN_Typed_There_Logs_On()
        {
            Devices.Use("LAN", "IntelliBox");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            // A PIN the device should refuse, so the log-on has to ask for one.
            main.SetupDataHandler.Password = System.Text.Encoding.ASCII.GetBytes("9999999999");
            int asked = 0;
            using (var dialogs = new ModalDialogs())
            {
                dialogs.Handle = form =>
                {
                    if (!(form is Form_Password))
                        return false;
                    asked++;
                    // Types the PIN into the entry code box, then Enter to confirm it.
                    Ui.Type(Box(form, "textBox_EntryCode"), "1234000000\r");
                    return true;
                };
                Assert.True(main.SerCom_IntelliBox.OpenComPort("LAN"));
                Assert.True(main.SerCom_IntelliBox.Log_On("LAN"));
                main.SerCom_IntelliBox.CloseComport();
            }

            Assert.Equal(1, asked);
            // The typed PIN replaces the refused one in the setup data.
            Assert.Equal("1234000000", System.Text.Encoding.ASCII.GetString(main.SetupDataHandler.Password));
        }

        /// <summary>
        /// Data logging and the remote-signal monitor only read the fog cannon's fields: the main
        /// window's poll fills them, and marks a failed read.
        /// </summary>
        [Fact]
        public void The_Poll_Fills_The_Fog_Cannon_Fields_And_Marks_A_Failed_Read()
        {
            Devices.Use(Devices.FogCannon, "FogCannon");
            main.Start_Poll();
            // The poll runs only while the message loop is pumped.
            ModalDialogs.Pump(1500);
            main.Stop_Poll();

            Assert.False(main.SerCom_FogCannon.ComFejl);
            Assert.Equal(311, main.SerCom_FogCannon.SoftwareVersion_int);
            Assert.True(main.SerCom_FogCannon.AnalogData.AC_Spænding > 0);
            // Remote data is expected to be flagged as fresh after the poll.
            Assert.True(main.SerCom_FogCannon.New_Remote_Data_Ready);

            using (var silent = new PtyPair())
            {
                // A second poll on the PtyPair's Program end, with the test expecting ComFejl to
                // mark the failed read.
                Devices.Use(silent.Program, "FogCannon");
                main.Start_Poll();
                ModalDialogs.Pump(2500);
                main.Stop_Poll();
            }
            Assert.True(main.SerCom_FogCannon.ComFejl);
        }

        [Fact]
        public void Over_LAN_The_Poll_Reads_The_Remote_Flags_From_The_IP_Card()
        {
            Devices.Use("LAN", "IPCard");
            main.SetupDataHandler.Selected_IP_Endpoint = Devices.Lan;
            Assert.True(main.SerCom_IntelliBox.OpenComPort("LAN"));
            Assert.True(main.SerCom_IntelliBox.Send_Set_Blocking_Mode_Request_IP_Card("LAN", 1));
            // Closed again so the poll can open the LAN connection itself.
            main.SerCom_IntelliBox.CloseComport();

            main.Start_Poll();
            ModalDialogs.Pump(1000);
            main.Stop_Poll();
            // The blocked state set on the card arrives in the fog cannon's status fields.
            Assert.True(main.SerCom_FogCannon.Status_Data.REM_BLOCKED);

            Assert.True(main.SerCom_IntelliBox.OpenComPort("LAN"));
            // Clears the blocking mode again so the card is not left blocked for other tests.
            Assert.True(main.SerCom_IntelliBox.Send_Set_Blocking_Mode_Request_IP_Card("LAN", 0));
            main.SerCom_IntelliBox.CloseComport();
        }

        [Fact]
        public void The_Units_Attached_To_The_IntelliBox_Are_Listed_By_Address_And_Alias()
        {
            Devices.Use(Devices.IntelliBox, "IntelliBox");
            main.Hent_Enheder();

            // Units with serial number 0 are left out as empty slots.
            var units = main.SerCom_IntelliBox.statiske_enheds_data.Where(u => u.serie_nummer != 0).ToArray();
            Assert.True(units.Length >= 2);
            ToolStripMenuItem menu_Units = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Text == "Units");
            // Each unit is one item, "address - alias", in the same order as the unit data.
            Assert.Equal(units.Select(u => u.network_adress + " - " + u.alias_text), menu_Units.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        }
    }
}
