/*
 * Lets the user view and edit sixteen on/off remote permissions held in the shared serial object's
 * Network_Permissions_IP_Card record. Opening the dialog or pressing Get sends a read request over
 * the default serial port, then repaints every caption and checkbox from that record. Each
 * checkbox click flips the matching flag in the record, and Set sends the record as it then
 * stands. The record, not the checkboxes, is what gets written, so the two must stay in step.
 */
using System;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_Network_Permissions_IP_Card: Form
    {
        //  Formvariable
        public Class_SerCom_FogCannon SerCom;
        public Class_SetupDataHandler SetupDataHandler;
        public Class_Language Language;

        //  Konstruktor
        public Form_Network_Permissions_IP_Card(Class_SerCom_FogCannon Cl_SerCom, Class_SetupDataHandler SD)
        {
            InitializeComponent();
            //  Initialiser variable
            SerCom = Cl_SerCom;
            // SetupDataHandler must be assigned before the next line, which hands it to
            // Class_Language so captions follow the chosen language.
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
        }

        /// <summary>
        /// Shown fires after Load, so the captions and boxes are painted a second time once the
        /// window is visible; repeating the call only repaints from the same record.
        /// </summary>
        private void Form_Network_Permissions_IP_Card_Shown(object sender, EventArgs e)
        {
            Opsæt_Formtekst();
        }

        /// <summary>
        /// Sets every caption through Translate_Text under the "Form_NetPerm_IPCard" section, then
        /// copies the sixteen flags from the shared record into the checkboxes. It reads the
        /// record, not the device, so it shows the device's values only when it runs after a read
        /// request.
        /// </summary>
        private void Opsæt_Formtekst()
        {
            //  Opsæt formtekst i det valgte sprog
            this.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Network Permissions for IPCard");

            //  Opsæt knappernes tekst i det valgte sprog
            button_Get.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Get");
            button_Set.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Set");

            // Opsæt tekst i checkbox
            checkBox_Perm_0.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Change of Network Settings");
            checkBox_Perm_1.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Test Shot");
            checkBox_Perm_2.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Announce Feature");
            checkBox_Perm_3.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Change of Blocking mode");
            checkBox_Perm_4.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Flashload");
            checkBox_Perm_5.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Change of Password");
            checkBox_Perm_6.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Relay Test");
            checkBox_Perm_7.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Machine Reset");
            checkBox_Perm_8.Text = Language.Translate_Text("Form_NetPerm_IPCard", "");
            checkBox_Perm_9.Text = Language.Translate_Text("Form_NetPerm_IPCard", "");
            checkBox_Perm_10.Text = Language.Translate_Text("Form_NetPerm_IPCard", "");
            checkBox_Perm_11.Text = Language.Translate_Text("Form_NetPerm_IPCard", "");
            checkBox_Perm_12.Text = Language.Translate_Text("Form_NetPerm_IPCard", "");
            checkBox_Perm_13.Text = Language.Translate_Text("Form_NetPerm_IPCard", "");
            checkBox_Perm_14.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Connection to Protect IntelliCloud");
            checkBox_Perm_15.Text = Language.Translate_Text("Form_NetPerm_IPCard", "Allow Change of Network Permisions");

            // Setting Checked in code raises CheckedChanged but not Click, so this copy never
            // triggers the toggle handlers below. Each box maps to the record field with the same
            // index, both here and in the Click handlers, so a change to one mapping must be made
            // in both places.
            checkBox_Perm_0.Checked = SerCom.Network_Permissions_IP_Card.Perm_0_Net_Settings;
            checkBox_Perm_1.Checked = SerCom.Network_Permissions_IP_Card.Perm_1_Test_Shot;
            checkBox_Perm_2.Checked = SerCom.Network_Permissions_IP_Card.Perm_2_Announce;
            checkBox_Perm_3.Checked = SerCom.Network_Permissions_IP_Card.Perm_3_Blocking;
            checkBox_Perm_4.Checked = SerCom.Network_Permissions_IP_Card.Perm_4_Flashload;
            checkBox_Perm_5.Checked = SerCom.Network_Permissions_IP_Card.Perm_5_Password;
            checkBox_Perm_6.Checked = SerCom.Network_Permissions_IP_Card.Perm_6_Net_Permissions;
            checkBox_Perm_7.Checked = SerCom.Network_Permissions_IP_Card.Perm_7;
            checkBox_Perm_8.Checked = SerCom.Network_Permissions_IP_Card.Perm_8;
            checkBox_Perm_9.Checked = SerCom.Network_Permissions_IP_Card.Perm_9;
            checkBox_Perm_10.Checked = SerCom.Network_Permissions_IP_Card.Perm_10;
            checkBox_Perm_11.Checked = SerCom.Network_Permissions_IP_Card.Perm_11;
            checkBox_Perm_12.Checked = SerCom.Network_Permissions_IP_Card.Perm_12;
            checkBox_Perm_13.Checked = SerCom.Network_Permissions_IP_Card.Perm_13;
            checkBox_Perm_14.Checked = SerCom.Network_Permissions_IP_Card.Perm_14;
            checkBox_Perm_15.Checked = SerCom.Network_Permissions_IP_Card.Perm_15;
        }

        /// <summary>
        /// Load runs before the window appears; the read request goes out first so that
        /// Opsæt_Formtekst paints the record after the request rather than before it.
        /// </summary>
        private void Form_Network_Permissions_IP_Card_Load(object sender, EventArgs e)
        {
            // The port name comes from the application settings, not from the setup handler.
            SerCom.Send_Get_Network_Permissions_IP_Card(Properties.Settings.Default.DefaultComport);
            Opsæt_Formtekst();
        }

        private void button_Get_Click(object sender, EventArgs e)
        {
            // Repeats the Load sequence so the user can re-read while the dialog is open; the
            // checkboxes are repainted from the record after the request.
            SerCom.Send_Get_Network_Permissions_IP_Card(Properties.Settings.Default.DefaultComport);
            Opsæt_Formtekst();
        }

        private void button_Set_Click(object sender, EventArgs e)
        {
            // Nothing is read from the checkboxes here; the send uses the record as it stands, so
            // it relies on the Click handlers having kept the record in step with what is shown.
            SerCom.Send_Set_Network_Permissions_IP_Card(Properties.Settings.Default.DefaultComport);
        }

        /// <summary>
        /// Each handler inverts its flag instead of copying Checked, because a click also toggles
        /// the box. For example, if the flag is false and the box is unticked, one click leaves the
        /// box ticked and the flag true. This holds only while box and flag start out equal, which
        /// Opsæt_Formtekst ensures.
        /// </summary>
        private void checkBox_Perm_0_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_0_Net_Settings = !SerCom.Network_Permissions_IP_Card.Perm_0_Net_Settings;
        }

        private void checkBox_Perm_1_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_1_Test_Shot = !SerCom.Network_Permissions_IP_Card.Perm_1_Test_Shot;
        }

        private void checkBox_Perm_2_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_2_Announce = !SerCom.Network_Permissions_IP_Card.Perm_2_Announce;
        }

        private void checkBox_Perm_3_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_3_Blocking = !SerCom.Network_Permissions_IP_Card.Perm_3_Blocking;
        }

        private void checkBox_Perm_4_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_4_Flashload = !SerCom.Network_Permissions_IP_Card.Perm_4_Flashload;
        }

        private void checkBox_Perm_5_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_5_Password = !SerCom.Network_Permissions_IP_Card.Perm_5_Password;
        }

        private void checkBox_Perm_6_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_6_Net_Permissions = !SerCom.Network_Permissions_IP_Card.Perm_6_Net_Permissions;
        }

        private void checkBox_Perm_7_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_7 = !SerCom.Network_Permissions_IP_Card.Perm_7;
        }

        private void checkBox_Perm_8_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_8 = !SerCom.Network_Permissions_IP_Card.Perm_8;
        }

        private void checkBox_Perm_9_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_9 = !SerCom.Network_Permissions_IP_Card.Perm_9;
        }

        private void checkBox_Perm_10_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_10 = !SerCom.Network_Permissions_IP_Card.Perm_10;
        }

        private void checkBox_Perm_11_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_11 = !SerCom.Network_Permissions_IP_Card.Perm_11;
        }

        private void checkBox_Perm_12_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_12 = !SerCom.Network_Permissions_IP_Card.Perm_12;
        }

        private void checkBox_Perm_13_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_13 = !SerCom.Network_Permissions_IP_Card.Perm_13;
        }

        private void checkBox_Perm_14_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_14 = !SerCom.Network_Permissions_IP_Card.Perm_14;
        }

        /// <summary>
        /// The last of the sixteen handlers; each is wired to its own box's Click event, not to
        /// CheckedChanged.
        /// </summary>
        private void checkBox_Perm_15_Click(object sender, EventArgs e)
        {
            SerCom.Network_Permissions_IP_Card.Perm_15 = !SerCom.Network_Permissions_IP_Card.Perm_15;
        }
    }
}
