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
        public Class_SetupDataHandler SetupDataHandler = new Class_SetupDataHandler();
        public Class_Endpoint_Data_Handler Endpoint_Data_Handler;
        public Class_LAN_Data LAN_Data = new Class_LAN_Data();
        public Class_SerCom_FogCannon SerCom_FogCannon;
        public Class_SerCom_IntelliBox_IPCard SerCom_IntelliBox;
        public Class_Language Language;

        private MenuStrip menuStrip_Main;
        private ToolStripMenuItem menu_Connection;
        private ToolStripMenuItem menu_Device;
        private Label label_Status;

        /// <summary>
        /// The IntelliBox object is made last: its constructor resets SetupDataHandler.Password to
        /// the default, so a saved endpoint's PIN is applied only after it exists.
        /// </summary>
        public Form_Main()
        {
            Endpoint_Data_Handler = new Class_Endpoint_Data_Handler(SetupDataHandler);
            SerCom_FogCannon = new Class_SerCom_FogCannon(SetupDataHandler);
            SerCom_IntelliBox = new Class_SerCom_IntelliBox_IPCard(SetupDataHandler, LAN_Data, Endpoint_Data_Handler, SerCom_FogCannon);
            Language = new Class_Language(SetupDataHandler);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            menuStrip_Main = new MenuStrip();
            menu_Connection = new ToolStripMenuItem(Language.Translate_Text("Main", "Connection"));
            menu_Device = new ToolStripMenuItem(Language.Translate_Text("Main", "Device"));
            label_Status = new Label();

            menu_Connection.DropDownOpening += menu_Connection_DropDownOpening;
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

            menuStrip_Main.Items.AddRange(new ToolStripItem[] { menu_Connection, menu_Device });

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
        /// Shows the chosen connection and device under the menu.
        /// </summary>
        void Opdater_Status()
        {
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
            menu_Connection.DropDownItems.Clear();
            foreach (string Portname in SerialPort.GetPortNames())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Portname);
                item.Checked = Portname == Properties.Settings.Default.DefaultComport;
                item.Click += (s, a) => Select_Comport(Portname);
                menu_Connection.DropDownItems.Add(item);
            }
            menu_Connection.DropDownItems.Add(Language.Translate_Text("Main", "Other port..."), null, (s, a) =>
            {
                string Portname = Interaction.InputBox(Language.Translate_Text("Main", "Serial port name:"), Text, Properties.Settings.Default.DefaultComport);
                if (Portname != "")
                    Select_Comport(Portname);
            });
            menu_Connection.DropDownItems.Add(new ToolStripSeparator());
            menu_Connection.DropDownItems.Add(Language.Translate_Text("Main", "LAN endpoint..."), null, (s, a) =>
            {
                new Form_Endpoint_OnTheFly(SetupDataHandler, Endpoint_Data_Handler).ShowDialog();
                Opdater_Status();
            });
        }

        public void Select_Comport(string Portname)
        {
            Properties.Settings.Default.DefaultComport = Portname;
            Properties.Settings.Default.Save();
            Opdater_Status();
        }

        public void Select_Device(string Device)
        {
            Properties.Settings.Default.Selected_Device = Device;
            Properties.Settings.Default.Save();
            Opdater_Status();
        }
    }
}
