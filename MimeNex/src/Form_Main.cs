/*
 * Builds the main window's menus and sends each choice to a fog cannon command, to an IntelliBox
 * or IP card command over a short-lived link, or to a screen that gets the shared objects. The
 * connection comes from the saved DefaultComport setting, read again on each use through Port:
 * "LAN" takes the IP card path, and any other value is treated as a serial port name. Commands
 * that go through the IntelliBox object open the link and log on with Forbind_IntelliBox, run, and
 * then close with CloseComport. Screens that only read the fog cannon's fields run between
 * Start_Poll and Stop_Poll, which share Thread_Poll and Poll_Run with a background loop. Saved
 * endpoints appear in the Connection menu only after Indlæs_Endpoints has decrypted them with the
 * master password.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MimeNex
{
    /// <summary>
    /// The main window. It makes the shared objects once and hands the same ones to every screen
    /// it opens from its menu. The Connection and Device menus choose what the screens talk to.
    /// </summary>
    public class Form_Main : Form
    {
        /// <summary>
        /// These field initializers run before the constructor body, so every object built there
        /// gets these same instances.
        /// </summary>
        public Class_SetupDataHandler SetupDataHandler = new Class_SetupDataHandler();
        public Class_Endpoint_Data_Handler Endpoint_Data_Handler;
        public Class_LAN_Data LAN_Data = new Class_LAN_Data();
        /// <summary>
        /// This object is also handed to the IntelliBox object's constructor, so both work with one
        /// fog cannon instance.
        /// </summary>
        public Class_SerCom_FogCannon SerCom_FogCannon;
        public Class_SerCom_IntelliBox_IPCard SerCom_IntelliBox;
        public Class_Language Language;

        private MenuStrip menuStrip_Main;
        private ToolStripMenuItem menu_Connection;
        private ToolStripMenuItem menu_Device;
        private ToolStripMenuItem menu_FogCannon;
        private ToolStripMenuItem menu_IPCard;
        private ToolStripMenuItem menu_IntelliBox;
        private ToolStripMenuItem menu_Units;
        private Label label_Status;

        /// <summary>
        /// Null until Start_Poll first runs, and Stop_Poll joins it, so Stop_Poll must only follow
        /// a Start_Poll.
        /// </summary>
        private System.Threading.Thread Thread_Poll;
        /// <summary>
        /// Volatile so that the loop on the poll thread sees the false that Stop_Poll writes from
        /// the UI thread.
        /// </summary>
        private volatile bool Poll_Run;
        /// <summary>
        /// Set only by Indlæs_Endpoints. It decides whether the Connection menu lists the saved
        /// endpoints.
        /// </summary>
        private bool Endpoints_Indlæst;

        /// <summary>
        /// The IntelliBox object is made last: its constructor resets SetupDataHandler.Password to
        /// the default, so a saved endpoint's PIN is applied only after it exists.
        /// </summary>
        public Form_Main()
        {
            Endpoint_Data_Handler = new Class_Endpoint_Data_Handler(SetupDataHandler);
            SerCom_FogCannon = new Class_SerCom_FogCannon(SetupDataHandler);
            SerCom_IntelliBox = new Class_SerCom_IntelliBox_IPCard(SetupDataHandler, LAN_Data, Endpoint_Data_Handler, SerCom_FogCannon);
            // Language must exist before InitializeComponent, because every menu caption is
            // translated there and a null Language would throw on the first caption.
            Language = new Class_Language(SetupDataHandler);
            InitializeComponent();
        }

        /// <summary>
        /// The click lambdas read Port only when they run, so a new connection choice applies to
        /// later clicks without rebuilding the menus.
        /// </summary>
        private void InitializeComponent()
        {
            menuStrip_Main = new MenuStrip();
            menu_Connection = new ToolStripMenuItem(Language.Translate_Text("Main", "Connection"));
            menu_Device = new ToolStripMenuItem(Language.Translate_Text("Main", "Device"));
            menu_FogCannon = new ToolStripMenuItem(Language.Translate_Text("Main", "Fog Cannon"));
            menu_IPCard = new ToolStripMenuItem(Language.Translate_Text("Main", "IP Card"));
            menu_IntelliBox = new ToolStripMenuItem(Language.Translate_Text("Main", "IntelliBox"));
            label_Status = new Label();

            menu_Connection.DropDownOpening += menu_Connection_DropDownOpening;
            // A placeholder, so the menu opens and DropDownOpening fills in the ports.
            menu_Connection.DropDownItems.Add("-");
            foreach (string Device in new string[] { "IntelliBox", "IPCard", "UniBusCard", "MultiCard", "FogCannon" })
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Device);
                item.Click += (s, e) => Select_Device(Device);
                menu_Device.DropDownItems.Add(item);
            }
            menu_Device.DropDownOpening += (s, e) =>
            {
                foreach (ToolStripMenuItem item in menu_Device.DropDownItems)
                    item.Checked = item.Text == Properties.Settings.Default.Selected_Device;
            };

            Punkt(menu_FogCannon, "System Report", () => new Form_Report(SerCom_FogCannon, SetupDataHandler).ShowDialog(this));
            Punkt(menu_FogCannon, "Data Logging", () => Vis_Med_Poll(new Form_Data_Logging(SerCom_FogCannon)));
            Punkt(menu_FogCannon, "Remote Signals", () => Vis_Med_Poll(new Form_FogCannon_RemoteSignals(SerCom_FogCannon, SetupDataHandler)));
            Punkt(menu_FogCannon, "Relay Test", Vis_RelayTest);
            Punkt(menu_FogCannon, "Blocking Mode", Vis_BlockingMode);
            menu_FogCannon.DropDownItems.Add(new ToolStripSeparator());
            Punkt(menu_FogCannon, "Insert Log Marker", () => Vis_Resultat("Insert Log Marker", SerCom_FogCannon.IndsætLogMarker(Port)));
            Punkt(menu_FogCannon, "Reset CPU", () => Vis_Resultat("Reset CPU", SerCom_FogCannon.ResetCPU(Port)));
            Punkt(menu_FogCannon, "Start Test Shot", () => Vis_Resultat("Start Test Shot", SerCom_FogCannon.StartTestShot(Port)));
            Punkt(menu_FogCannon, "Stop Test Shot", () => Vis_Resultat("Stop Test Shot", SerCom_FogCannon.StopTestShot(Port)));
            Punkt(menu_FogCannon, "Clear Log Data", () => Vis_Resultat("Clear Log Data", SerCom_FogCannon.SletLogdata(Port)));
            Punkt(menu_FogCannon, "Announce", () => Vis_Resultat("Announce", SerCom_FogCannon.Announce(Port)));
            Punkt(menu_FogCannon, "Un-Announce", () => Vis_Resultat("Un-Announce", SerCom_FogCannon.UnAnnounce(Port)));
            Punkt(menu_FogCannon, "Set Pump Data 1...", () => Send_PumpData("Set Pump Data 1", "080!120!150", (a, b, c) => SerCom_FogCannon.SetPumpData1(Port, a, b, c)));
            Punkt(menu_FogCannon, "Set Pump Data 2...", () => Send_PumpData("Set Pump Data 2", "10!20!30", (a, b, c) => SerCom_FogCannon.SetPumpData2(Port, a, b, c)));
            Punkt(menu_FogCannon, "Log Update", () => Vis_Resultat("Log Update", SerCom_FogCannon.HentLogUpdate(Port)));
            Punkt(menu_FogCannon, "Debug", () => Vis_Resultat("Debug", SerCom_FogCannon.FogCannon_Debug_To_string(Port)));
            Punkt(menu_FogCannon, "Ping Extension Card", () => Vis_Resultat("Ping Extension Card", SerCom_FogCannon.PingExtensionCard(Port)));
            Punkt(menu_FogCannon, "Debug Extension Card", () => Vis_Resultat("Debug Extension Card", SerCom_FogCannon.DebugExtensionCard(Port)));
            menu_FogCannon.DropDownItems.Add(new ToolStripSeparator());
            Punkt(menu_FogCannon, "Fluid Log Info", () => Vis_Resultat("Fluid Log Info", SerCom_FogCannon.I2C_Dunk_Get_FluidLog_Info(Port)));
            Punkt(menu_FogCannon, "Fluid Usage Log", () =>
            {
                // The lifetimes are split with the clock correction of the fog cannon's firmware.
                SerCom_FogCannon.HentSoftwareVersion(Port, false);
                Vis_Resultat("Fluid Usage Log", SerCom_FogCannon.I2C_Dunk_Get_UsageLog(Port));
            });
            Punkt(menu_FogCannon, "Fluid Usage Pattern", () => Vis_Resultat("Fluid Usage Pattern", SerCom_FogCannon.I2C_Dunk_Get_Fluid_Usage_Pattern(Port)));
            Punkt(menu_FogCannon, "Fluid Log Debug Data", () => Vis_Resultat("Fluid Log Debug Data", SerCom_FogCannon.I2C_Dunk_Get_Debug_Data(Port)));

            Punkt(menu_IPCard, "Monitor", () => new Form_IPCard_Monitor(SerCom_FogCannon, SetupDataHandler).ShowDialog(this));
            Punkt(menu_IPCard, "Network Settings", () => new Form_IPCard_Network_Settings(SerCom_FogCannon, SetupDataHandler).ShowDialog(this));
            Punkt(menu_IPCard, "Network Permissions", () => new Form_Network_Permissions_IP_Card(SerCom_FogCannon, SetupDataHandler).ShowDialog(this));
            Punkt(menu_IPCard, "Password", () => new Form_Password_IPCard(SerCom_FogCannon, SetupDataHandler).ShowDialog(this));
            Punkt(menu_IPCard, "Location ID", () => new Form_Location_ID(SerCom_FogCannon, SetupDataHandler).ShowDialog(this));
            Punkt(menu_IPCard, "API Setup", () => new Form_IPCard_API_Setup(SerCom_FogCannon, SetupDataHandler).ShowDialog(this));
            Punkt(menu_IPCard, "UniBus Card Status", Vis_UniBusCard_Status);
            menu_IPCard.DropDownItems.Add(new ToolStripSeparator());
            Punkt(menu_IPCard, "LAN: Ping", () => Kør_IntelliBox("LAN: Ping", p => SerCom_IntelliBox.Send_PING_IP_Card(p)));
            Punkt(menu_IPCard, "LAN: Announce", () => Kør_IntelliBox("LAN: Announce", p => SerCom_IntelliBox.Send_Machine_Announce_Request_IP_Card(p)));
            Punkt(menu_IPCard, "LAN: Un-Announce", () => Kør_IntelliBox("LAN: Un-Announce", p => SerCom_IntelliBox.Send_Machine_Un_Announce_Request_IP_Card(p)));
            Punkt(menu_IPCard, "LAN: Test Fire Start", () => Kør_IntelliBox("LAN: Test Fire Start", p => SerCom_IntelliBox.Send_Machine_TestFire_Start_Request_IP_Card(p)));
            Punkt(menu_IPCard, "LAN: Test Fire Stop", () => Kør_IntelliBox("LAN: Test Fire Stop", p => SerCom_IntelliBox.Send_Machine_Testfire_Stop_Request_IP_Card(p)));
            Punkt(menu_IPCard, "LAN: Machine Reset", () => Kør_IntelliBox("LAN: Machine Reset", p => SerCom_IntelliBox.Send_Machine_Reset_Request_IP_Card(p)));
            Punkt(menu_IPCard, "LAN: Debug", () => Kør_IntelliBox("LAN: Debug", p => SerCom_IntelliBox.Send_Debug_Request_IP_Card(p)));
            Punkt(menu_IPCard, "LAN: Report", () => new Form_Report_IntelliBox(SerCom_IntelliBox, 0, SetupDataHandler).ShowDialog(this));

            Punkt(menu_IntelliBox, "Status Monitor", Vis_IntelliBox_Status_Monitor);
            Punkt(menu_IntelliBox, "Remote Desktop", () => new Form_Remote_Desktop(SerCom_IntelliBox, SetupDataHandler).ShowDialog(this));
            Punkt(menu_IntelliBox, "Location Text...", Send_IntelliBox_Location);
            Punkt(menu_IntelliBox, "Debug", () => Kør_IntelliBox("Debug", p => SerCom_IntelliBox.Send_IntelliBox_Debug_Request(p)));
            Punkt(menu_IntelliBox, "MultiCard Monitor", () => new Form_MultiCard_Monitor(SerCom_IntelliBox, SetupDataHandler).ShowDialog(this));
            menu_IntelliBox.DropDownItems.Add(new ToolStripSeparator());
            Punkt(menu_IntelliBox, "Read Units", Hent_Enheder);
            menu_Units = Punkt(menu_IntelliBox, "Units", () => { });

            ToolStripMenuItem menu_Flashloader = new ToolStripMenuItem(Language.Translate_Text("Main", "Flash Loader"));
            menu_Flashloader.Click += (s, e) => new Form_Flashloader_IntelliBox(SerCom_IntelliBox, SetupDataHandler, SerCom_FogCannon).ShowDialog(this);

            menuStrip_Main.Items.AddRange(new ToolStripItem[] { menu_Connection, menu_Device, menu_FogCannon, menu_IPCard, menu_IntelliBox, menu_Flashloader });

            label_Status.Dock = DockStyle.Fill;
            label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            Controls.Add(label_Status);
            Controls.Add(menuStrip_Main);
            MainMenuStrip = menuStrip_Main;
            ClientSize = new System.Drawing.Size(640, 200);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MimeNex";
            Opdater_Status();
        }

        /// <summary>
        /// Read from the settings on every access, so a port picked in the Connection menu takes
        /// effect on the next command.
        /// </summary>
        string Port
        {
            get { return Properties.Settings.Default.DefaultComport; }
        }

        /// <summary>
        /// Translates the caption under the "Main" section and returns the item, so a caller can
        /// keep it and fill it later, as menu_Units is filled by Hent_Enheder.
        /// </summary>
        ToolStripMenuItem Punkt(ToolStripMenuItem Menu, string Tekst, Action Handling)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Language.Translate_Text("Main", Tekst));
            item.Click += (s, e) => Handling();
            Menu.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// Shows what a command with no screen returned: its text or value, or for a yes/no result
        /// whether the device answered.
        /// </summary>
        void Vis_Resultat(string Kommando, object Svar)
        {
            // Results that are not bool are shown as their ToString text. A bool true becomes
            // "Done", and false becomes one combined message, because false cannot tell no contact
            // from a refused or unsupported command.
            string Tekst = Svar.ToString();
            if (Svar is bool)
            {
                Tekst = (bool)Svar ? Language.Translate_Text("Main", "Done") : Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings");
            }
            // The command name is translated too and used as the box caption.
            MessageBox.Show(this, Tekst, Language.Translate_Text("Main", Kommando));
        }

        /// <summary>
        /// Shows the UniBus card's status values, one a line; the lifetime is the card's own counter.
        /// </summary>
        void Vis_UniBusCard_Status()
        {
            // The status fields are read only after the request succeeds. A failure shows the
            // general no-contact message instead.
            if (!SerCom_FogCannon.Send_Get_Status_UniBusCard(Port))
            {
                Vis_Resultat("UniBus Card Status", false);
                return;
            }
            Class_SerCom_FogCannon._UniBusCard_Status Status = SerCom_FogCannon.UniBusCard_Status;
            // The lifetime is shown raw and as converted by ToYDHMS_NoCor_String. Byte arrays go
            // through BitConverter.ToString, which writes dash-separated hex pairs, so {0x01,
            // 0xA0} shows as "01-A0". The voltage format "#0.0" turns 12.34 into "12.3".
            string Tekst = Language.Translate_Text("Main", "Lifetime:") + " " + Status.lifetime_counter + " = " + SerCom_FogCannon.ToYDHMS_NoCor_String(Status.lifetime_counter) + "\r\n"
                + Language.Translate_Text("Main", "Supply Voltage:") + " " + Status.supply_voltage.ToString("#0.0") + " V\r\n"
                + Language.Translate_Text("Main", "IO Bits:") + " " + BitConverter.ToString(Status.IO_Bits) + "\r\n"
                + Language.Translate_Text("Main", "Remote System Control Data:") + " " + BitConverter.ToString(Status.Remote_system_control_data) + "\r\n"
                + Language.Translate_Text("Main", "Remote Smoke Time Override:") + " " + Status.Remote_Smoke_Time_Override + "\r\n"
                + Language.Translate_Text("Main", "State Flags:") + " " + BitConverter.ToString(Status.State_Flags);
            // The dip lines are added only when DipStatusValid is set. "X4" pads to four hex
            // digits, so 261 shows as "0x0105".
            if (Status.DipStatusValid)
            {
                Tekst += "\r\n" + Language.Translate_Text("Main", "Program Dips:") + " 0x" + Status.Program_Dips.ToString("X4") + "\r\n"
                    + Language.Translate_Text("Main", "Address Dips:") + " " + Status.Address_Dips;
            }
            MessageBox.Show(this, Tekst, Language.Translate_Text("Main", "UniBus Card Status"));
        }

        void Send_PumpData(string Kommando, string Eksempel, Func<string, string, string, bool> Send)
        {
            // The box starts filled with the example. "080!120!150" splits into "080", "120" and
            // "150", which are passed to Send as unparsed strings.
            string[] Værdier = Interaction.InputBox(Language.Translate_Text("Main", "Three values separated by '!', for example") + " " + Eksempel, Language.Translate_Text("Main", Kommando), Eksempel).Split('!');
            // Any other count sends nothing. That includes "1!2" and the empty string InputBox
            // returns on Cancel, which splits into a single element.
            if (Værdier.Length == 3)
            {
                Vis_Resultat(Kommando, Send(Værdier[0], Værdier[1], Værdier[2]));
            }
        }

        /// <summary>
        /// Opens the IntelliBox or IP card link on the chosen connection and logs on. The caller
        /// closes it again with CloseComport.
        /// </summary>
        bool Forbind_IntelliBox()
        {
            // OpenComPort can either return false or throw. A throw shows its message first, and
            // both cases report false to the caller.
            try
            {
                if (!SerCom_IntelliBox.OpenComPort(Port))
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                return false;
            }
            // If the log-on fails, the link is closed here, so a caller only has to close it after
            // a true result.
            if (SerCom_IntelliBox.Log_On(Port))
            {
                return true;
            }
            SerCom_IntelliBox.CloseComport();
            return false;
        }

        void Kør_IntelliBox(string Kommando, Func<string, object> Handling)
        {
            if (!Forbind_IntelliBox())
            {
                Vis_Resultat(Kommando, false);
                return;
            }
            // The action gets the current Port as its argument. The link is closed before the
            // result is shown, so it does not stay open while the message box waits.
            object Svar = Handling(Port);
            SerCom_IntelliBox.CloseComport();
            Vis_Resultat(Kommando, Svar);
        }

        /// <summary>
        /// Data logging and the remote-signal monitor only read the fog cannon's fields, so the
        /// poll below runs while one of them is open.
        /// </summary>
        void Vis_Med_Poll(Form Skærm)
        {
            // ShowDialog blocks until the screen closes, so polling covers exactly the time the
            // screen is open.
            Start_Poll();
            Skærm.ShowDialog(this);
            Stop_Poll();
        }

        /// <summary>
        /// On a serial port the fog cannon is polled directly: the version once, then status,
        /// analog values and fluid about every 500 ms, with ComFejl set when a read fails. Over LAN
        /// the IP card's total status gives the remote flags, after its machine info.
        /// </summary>
        public void Start_Poll()
        {
            // Port is copied once, so the loop keeps using the same connection even if the setting
            // changes while it runs.
            string Portname = Port;
            if (Portname == "LAN")
            {
                // A failed LAN connect is not reported here. Poll_Run is still set for LAN
                // whatever Forbind_IntelliBox returned.
                if (Forbind_IntelliBox())
                    SerCom_IntelliBox.Send_Machine_Info_Request_IP_Card(Portname);
            }
            else if (SerCom_FogCannon.OpenComPort(Portname))
            {
                // ComFejl is set when the firmware version cannot be read on the newly opened
                // port.
                SerCom_FogCannon.ComFejl = !SerCom_FogCannon.HentSoftwareVersion(Portname, true);
            }
            else
            {
                SerCom_FogCannon.ComFejl = true;
            }
            // On a serial port the loop runs only if the port is open after the attempt. After a
            // failed open, Poll_Run is false and the thread ends without polling.
            Poll_Run = Portname == "LAN" || SerCom_FogCannon.AktivComport.IsOpen;
            Thread_Poll = new System.Threading.Thread(() =>
            {
                while (Poll_Run)
                {
                    if (Portname == "LAN")
                    {
                        SerCom_IntelliBox.Send_Machine_Total_Status_Request_IP_Card(Portname);
                    }
                    else
                    {
                        // The && operators stop at the first failure, so if Hent_Status fails, the
                        // analog and fluid reads are skipped that round and ComFejl becomes true.
                        SerCom_FogCannon.ComFejl = !(SerCom_FogCannon.Hent_Status(Portname) && SerCom_FogCannon.HentAnaloge(Portname) && SerCom_FogCannon.HentFluid(Portname));
                    }
                    // The sleep follows each round, so the period is 500 ms plus the time the
                    // reads take.
                    System.Threading.Thread.Sleep(500);
                }
            });
            // A background thread does not keep the process alive when the window closes.
            Thread_Poll.IsBackground = true;
            Thread_Poll.Start();
        }

        public void Stop_Poll()
        {
            // Clearing the flag before Join lets the loop finish its current round and exit, so
            // Join can wait up to one round of reads plus the 500 ms sleep.
            Poll_Run = false;
            Thread_Poll.Join();
            // Which link to close is chosen from Port as it reads now.
            if (Port == "LAN")
                SerCom_IntelliBox.CloseComport();
            else
                SerCom_FogCannon.CloseComport();
        }

        /// <summary>
        /// Over LAN the relay test sends through the IP card, whose endpoint OpenComPort sets.
        /// </summary>
        void Vis_RelayTest()
        {
            // Over a serial port no link is opened here, and only a LAN link is closed after the
            // screen.
            if (Port == "LAN" && !Forbind_IntelliBox())
                return;
            new Form_FogCannon_RelayTest(SetupDataHandler, LAN_Data, SerCom_IntelliBox).ShowDialog(this);
            if (Port == "LAN")
                SerCom_IntelliBox.CloseComport();
        }

        /// <summary>
        /// The blocking screen shows the blocked flag only when the firmware version is known.
        /// </summary>
        void Vis_BlockingMode()
        {
            // The firmware version is fetched first, through the IP card's machine info over LAN
            // or straight from the fog cannon otherwise.
            if (Port == "LAN")
            {
                if (!Forbind_IntelliBox())
                    return;
                SerCom_IntelliBox.Send_Machine_Info_Request_IP_Card(Port);
            }
            else
            {
                SerCom_IntelliBox.SerCom_FogCannon.HentSoftwareVersion(Port, false);
            }
            new Form_BlockingMode(SetupDataHandler, LAN_Data, SerCom_IntelliBox).ShowDialog(this);
            if (Port == "LAN")
                SerCom_IntelliBox.CloseComport();
        }

        /// <summary>
        /// The status monitor shows the unit's ID and serial number but never asks for them.
        /// </summary>
        void Vis_IntelliBox_Status_Monitor()
        {
            if (!Forbind_IntelliBox())
                return;
            SerCom_IntelliBox.Send_Unit_Info_Request(Port);
            // The link is closed before the monitor opens, so the monitor screen runs with no link
            // held open by this method.
            SerCom_IntelliBox.CloseComport();
            new Form_IntelliBox_Status_Monitor(SerCom_IntelliBox, SetupDataHandler).ShowDialog(this);
        }

        void Send_IntelliBox_Location()
        {
            if (!Forbind_IntelliBox())
                return;
            // The current location is read first so the input box starts with it. The link stays
            // open while the box is shown.
            SerCom_IntelliBox.Send_Unit_Info_Request(Port);
            Form_InputBox_IntelliBox_Lokations_ID Input = new Form_InputBox_IntelliBox_Lokations_ID(SetupDataHandler);
            Input.InputString = SerCom_IntelliBox.IntelliBox_Data.Unit_Location_string;
            Input.ShowDialog(this);
            // Escape, or closing the box any other way, leaves Enter_Pressed false and sends
            // nothing. The link is closed in every case below.
            if (Input.Enter_Pressed)
            {
                Vis_Resultat("Location Text", SerCom_IntelliBox.Send_Set_IntelliBox_Location_ID(Input.InputString, Port));
            }
            SerCom_IntelliBox.CloseComport();
        }

        /// <summary>
        /// Reads the units attached to the IntelliBox and lists them by address and alias. The
        /// IntelliBox report looks its unit up in the same list.
        /// </summary>
        public void Hent_Enheder()
        {
            // The menu is cleared first, so a failed read leaves Units empty rather than showing
            // old entries.
            menu_Units.DropDownItems.Clear();
            if (!Forbind_IntelliBox())
                return;
            bool Svar = SerCom_IntelliBox.Send_Static_Slave_Status_Request(Port);
            SerCom_IntelliBox.CloseComport();
            if (!Svar)
            {
                Vis_Resultat("Read Units", false);
                return;
            }
            foreach (Class_SerCom_IntelliBox_IPCard._STATISKE_ENHEDS_DATA Enhed in SerCom_IntelliBox.statiske_enheds_data)
            {
                // Entries with serial number 0 are skipped and get no menu.
                if (Enhed.serie_nummer == 0)
                    continue;
                // This copy is captured by the lambdas below, so each unit's items send to that
                // unit's address.
                byte Adresse = Enhed.network_adress;
                ToolStripMenuItem menu_Enhed = new ToolStripMenuItem(Adresse.ToString() + " - " + Enhed.alias_text);
                Punkt(menu_Enhed, "Report", () => new Form_Report_IntelliBox(SerCom_IntelliBox, Adresse, SetupDataHandler).ShowDialog(this));
                Punkt(menu_Enhed, "Set Alias...", () =>
                {
                    // An empty answer, which Cancel also gives, sends nothing.
                    string Alias = Interaction.InputBox(Language.Translate_Text("Main", "Alias text:"), Text, "");
                    if (Alias != "")
                        Kør_IntelliBox("Set Alias", p => SerCom_IntelliBox.Send_Set_AliasText_Request(Adresse, Alias, p));
                });
                Punkt(menu_Enhed, "Announce", () => Kør_IntelliBox("Announce", p => SerCom_IntelliBox.Send_Machine_Announce_Request(Adresse, p)));
                Punkt(menu_Enhed, "Un-Announce", () => Kør_IntelliBox("Un-Announce", p => SerCom_IntelliBox.Send_Machine_Un_Announce_Request(Adresse, p)));
                Punkt(menu_Enhed, "Test Fire Start", () => Kør_IntelliBox("Test Fire Start", p => SerCom_IntelliBox.Send_Machine_Start_Testfire_Request(Adresse, p)));
                Punkt(menu_Enhed, "Test Fire Stop", () => Kør_IntelliBox("Test Fire Stop", p => SerCom_IntelliBox.Send_Machine_Stop_Testfire_Request(Adresse, p)));
                menu_Units.DropDownItems.Add(menu_Enhed);
            }
        }

        /// <summary>
        /// Shows the chosen connection and device under the menu.
        /// </summary>
        void Opdater_Status()
        {
            // For LAN the selected endpoint string is added after the word LAN.
            string Connection = Properties.Settings.Default.DefaultComport;
            if (Connection == "LAN")
                Connection += " " + SetupDataHandler.Selected_IP_Endpoint;
            label_Status.Text = Language.Translate_Text("Main", "Connection:") + " " + Connection + "\r\n" +
                                Language.Translate_Text("Main", "Device:") + " " + Properties.Settings.Default.Selected_Device;
        }

        /// <summary>
        /// Lists the serial ports anew each time the menu opens, with one entry for a port name
        /// typed by hand (such as a pty) and the LAN choices.
        /// </summary>
        private void menu_Connection_DropDownOpening(object sender, EventArgs e)
        {
            // Everything is rebuilt on each opening, including removing the placeholder added in
            // InitializeComponent.
            menu_Connection.DropDownItems.Clear();
            foreach (string Portname in SerialPort.GetPortNames())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Portname);
                // The saved port gets the check mark.
                item.Checked = Portname == Properties.Settings.Default.DefaultComport;
                item.Click += (s, a) => Select_Comport(Portname);
                menu_Connection.DropDownItems.Add(item);
            }
            menu_Connection.DropDownItems.Add(Language.Translate_Text("Main", "Other port..."), null, (s, a) =>
            {
                // The typed name is used as given. An empty answer, such as from Cancel, changes
                // nothing.
                string Portname = Interaction.InputBox(Language.Translate_Text("Main", "Serial port name:"), Text, Properties.Settings.Default.DefaultComport);
                if (Portname != "")
                    Select_Comport(Portname);
            });
            menu_Connection.DropDownItems.Add(new ToolStripSeparator());
            menu_Connection.DropDownItems.Add(Language.Translate_Text("Main", "LAN endpoint..."), null, (s, a) =>
            {
                new Form_Endpoint_OnTheFly(SetupDataHandler, Endpoint_Data_Handler).ShowDialog();
                // The status is redrawn afterwards to show whatever connection is now selected.
                Opdater_Status();
            });
            menu_Connection.DropDownItems.Add(Language.Translate_Text("Main", "Saved Endpoints..."), null, (s, a) =>
            {
                // After a successful load the dropdown opens again, which rebuilds it with the
                // saved entries listed.
                if (Indlæs_Endpoints())
                    menu_Connection.ShowDropDown();
            });
            if (Endpoints_Indlæst)
            {
                for (int i = 0; i < Endpoint_Data_Handler.Endpoint_Data.Endpoint_List.Length; i++)
                {
                    // The lambda captures this copy and not i, because a for-loop variable is
                    // shared by all iterations; capturing i would give every item the final value,
                    // the list length.
                    int Index = i;
                    Class_Endpoint_Struct Endpoint = Endpoint_Data_Handler.Endpoint_Data.Endpoint_List[i];
                    menu_Connection.DropDownItems.Add("   " + Endpoint.Identification_String + " (" + Endpoint.Endpoint + ")", null, (s, a) => Rediger_Endpoint(Index));
                }
                // A new entry goes at the end of the list; Update saves it with the rest.
                menu_Connection.DropDownItems.Add(Language.Translate_Text("Main", "Add Endpoint..."), null, (s, a) =>
                {
                    Class_Endpoint_Data Data = Endpoint_Data_Handler.Endpoint_Data;
                    // Array.Resize replaces Endpoint_List with a longer copy. The blank entry
                    // gives Rediger_Endpoint a valid index to edit.
                    Array.Resize(ref Data.Endpoint_List, Data.Endpoint_List.Length + 1);
                    Data.Endpoint_List[Data.Endpoint_List.Length - 1] = new Class_Endpoint_Struct { Identification_String = "", Endpoint = "", Password = "" };
                    Rediger_Endpoint(Data.Endpoint_List.Length - 1);
                });
            }
        }

        /// <summary>
        /// Asks for the master password and decrypts Endpoint_Data.xml with it.
        /// </summary>
        public bool Indlæs_Endpoints()
        {
            new Form_Encryption_Password(Endpoint_Data_Handler, SetupDataHandler).ShowDialog(this);
            // A null result means the password form was left with Escape, so nothing is decrypted.
            if (Endpoint_Data_Handler.Returned_Password == null)
                return false;
            Endpoint_Data_Handler.Encryption_Password = Endpoint_Data_Handler.Returned_Password;
            // A failed decrypt sets the flag false, which also hides any entries listed from an
            // earlier load.
            Endpoints_Indlæst = Endpoint_Data_Handler.AES_Decrypt_Endpoint_File();
            if (!Endpoints_Indlæst)
                MessageBox.Show(this, Language.Translate_Text("Main", "Wrong password, or the endpoint file cannot be read."));
            return Endpoints_Indlæst;
        }

        /// <summary>
        /// Opens one saved endpoint for editing. When Enter in its endpoint box chose a saved
        /// endpoint for LAN, that entry's PIN is the one Log_On sends.
        /// </summary>
        public void Rediger_Endpoint(int Index)
        {
            Form_Endpoint_Edit Edit = new Form_Endpoint_Edit(SetupDataHandler, Endpoint_Data_Handler);
            Edit.Endpoint_Index = Index;
            Edit.ShowDialog(this);
            // Every entry whose endpoint matches the selected one and has a PIN overwrites
            // Password, so with duplicate endpoints the last match wins. ASCII turns the PIN
            // "1234" into the bytes 0x31 0x32 0x33 0x34.
            foreach (Class_Endpoint_Struct Endpoint in Endpoint_Data_Handler.Endpoint_Data.Endpoint_List)
            {
                if (Port == "LAN" && SetupDataHandler.Selected_IP_Endpoint == Endpoint.Endpoint && !string.IsNullOrEmpty(Endpoint.Password))
                    SetupDataHandler.Password = Encoding.ASCII.GetBytes(Endpoint.Password);
            }
            Opdater_Status();
        }

        public void Select_Comport(string Portname)
        {
            // Saved at once so the choice persists, and Port returns it on the next command.
            Properties.Settings.Default.DefaultComport = Portname;
            Properties.Settings.Default.Save();
            Opdater_Status();
        }

        public void Select_Device(string Device)
        {
            // The Device menu's check marks compare their text against this saved value.
            Properties.Settings.Default.Selected_Device = Device;
            Properties.Settings.Default.Save();
            Opdater_Status();
        }
    }
}
