/*
 * Shows and edits the network settings held in SerCom.Network_Settings_IP_Card: each address is
 * four decimal byte boxes, and the MAC is shown in hex. Load and the Get button send a get request
 * on the default port and then call Opsæt_Formtekst, which translates the captions and copies the
 * mode, addresses and MAC from that shared object into the controls. The mode checkboxes write
 * mode straight into it and redraw. The Set button parses every octet back into the shared arrays,
 * stopping at the first bad entry, and sends only when all of them parse. The form keeps no copy
 * of the settings of its own.
 */
namespace MimeNex
{
    using System;
    using System.Windows.Forms;

    public partial class Form_IPCard_Network_Settings : Form
    {
        /// <summary>
        /// Supplied by the caller and shared; Network_Settings_IP_Card on it is the one place the
        /// form reads settings from and writes them to.
        /// </summary>
        public Class_SerCom_FogCannon SerCom;

        public Class_SetupDataHandler SetupDataHandler;

        /// <summary>
        /// Built in the constructor from SetupDataHandler; every caption and the error message go
        /// through its Translate_Text, keyed by this form's name.
        /// </summary>
        public Class_Language Language;

        /// <summary>
        /// Dispose releases this only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each address group has four boxes, one decimal octet each; the suffix matches the array
        /// index, and box 0 is leftmost (x=19), box 3 rightmost (x=112).
        /// </summary>
        private GroupBox groupBox_IP_Address;
        private TextBox textBox_IP_Address_0;
        private TextBox textBox_IP_Address_3;
        private TextBox textBox_IP_Address_2;
        private TextBox textBox_IP_Address_1;
        private GroupBox groupBox_Subnet_Mask;
        private TextBox textBox_Subnet_3;
        private TextBox textBox_Subnet_2;
        private TextBox textBox_Subnet_1;
        private TextBox textBox_Subnet_0;
        private GroupBox groupBox_Gateway;
        private TextBox textBox_Gateway_3;
        private TextBox textBox_Gateway_2;
        private TextBox textBox_Gateway_1;
        private TextBox textBox_Gateway_0;
        private GroupBox groupBox_DNS_1;
        private TextBox textBox_DNS_1_3;
        private TextBox textBox_DNS_1_2;
        private TextBox textBox_DNS_1_1;
        private TextBox textBox_DNS_1_0;
        private GroupBox groupBox_DNS_2;
        private TextBox textBox_DNS_2_3;
        private TextBox textBox_DNS_2_2;
        private TextBox textBox_DNS_2_1;
        private TextBox textBox_DNS_2_0;
        private GroupBox groupBox_MAC_Address;
        /// <summary>
        /// Shown as six hex pairs joined by hyphens; button_Set_Click never reads this box back.
        /// </summary>
        private TextBox textBox_MAC_Addresse;
        private GroupBox groupBox_Network_Mode;
        /// <summary>
        /// The two checkboxes act as a pair only because their click handlers rewrite mode and
        /// Opsæt_Formtekst then sets both Checked values from it.
        /// </summary>
        private CheckBox checkBox_DHCP;
        private CheckBox checkBox_Fixed;
        private Button button_Get;
        private Button button_Set;

        public Form_IPCard_Network_Settings(Class_SerCom_FogCannon Cl_SerCom, Class_SetupDataHandler SD)
        {
            InitializeComponent();
            SerCom = Cl_SerCom;
            SetupDataHandler = SD;
            // Must follow the SetupDataHandler assignment, because it reads that field; swapping
            // the two lines would pass null.
            Language = new Class_Language(SetupDataHandler);
        }
        /// <summary>
        /// Reapplies translated captions and reloads every value from Network_Settings_IP_Card, so
        /// it is also the form's general refresh after any change to mode or after a get request.
        /// </summary>
        public void Opsæt_Formtekst()
        {
            Text = Language.Translate_Text("Form_IPCard_Network_Settings", "IPCard Net. Settings");
            groupBox_Network_Mode.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "Network Mode");
            groupBox_DNS_1.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "DNS 1");
            groupBox_DNS_2.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "DNS 2");
            groupBox_Gateway.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "Gateway");
            groupBox_IP_Address.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "IP Address");
            groupBox_MAC_Address.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "MAC Address");
            groupBox_Subnet_Mask.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "Subnet Mask");
            checkBox_DHCP.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "DHCP");
            checkBox_Fixed.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "Fixed");
            button_Get.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "Get");
            button_Set.Text = Language.Translate_Text("Form_IPCard_Network_Settings", "Set and Restart");

            // Only bit 0 of mode is tested. For example, mode 3 has bit 0 set, so DHCP is checked;
            // mode 2 clears it, so Fixed is checked.
            if (((SerCom.Network_Settings_IP_Card.mode) & 0x01) == 0x01)
            {
                checkBox_DHCP.Checked = true;
                checkBox_Fixed.Checked = false;
            }
            else
            {
                checkBox_DHCP.Checked = false;
                checkBox_Fixed.Checked = true;
            }

            // If reading any element throws, the fill stops at that element, and the boxes not yet
            // reached keep whatever text they had before.
            try
            {
                textBox_IP_Address_0.Text = SerCom.Network_Settings_IP_Card.IP_Adress[0].ToString();
                textBox_IP_Address_1.Text = SerCom.Network_Settings_IP_Card.IP_Adress[1].ToString();
                textBox_IP_Address_2.Text = SerCom.Network_Settings_IP_Card.IP_Adress[2].ToString();
                textBox_IP_Address_3.Text = SerCom.Network_Settings_IP_Card.IP_Adress[3].ToString();
                textBox_Subnet_0.Text = SerCom.Network_Settings_IP_Card.SubnetMask[0].ToString();
                textBox_Subnet_1.Text = SerCom.Network_Settings_IP_Card.SubnetMask[1].ToString();
                textBox_Subnet_2.Text = SerCom.Network_Settings_IP_Card.SubnetMask[2].ToString();
                textBox_Subnet_3.Text = SerCom.Network_Settings_IP_Card.SubnetMask[3].ToString();
                textBox_Gateway_0.Text = SerCom.Network_Settings_IP_Card.Gateway[0].ToString();
                textBox_Gateway_1.Text = SerCom.Network_Settings_IP_Card.Gateway[1].ToString();
                textBox_Gateway_2.Text = SerCom.Network_Settings_IP_Card.Gateway[2].ToString();
                textBox_Gateway_3.Text = SerCom.Network_Settings_IP_Card.Gateway[3].ToString();
                textBox_DNS_1_0.Text = SerCom.Network_Settings_IP_Card.DNS_1[0].ToString();
                textBox_DNS_1_1.Text = SerCom.Network_Settings_IP_Card.DNS_1[1].ToString();
                textBox_DNS_1_2.Text = SerCom.Network_Settings_IP_Card.DNS_1[2].ToString();
                textBox_DNS_1_3.Text = SerCom.Network_Settings_IP_Card.DNS_1[3].ToString();
                textBox_DNS_2_0.Text = SerCom.Network_Settings_IP_Card.DNS_2[0].ToString();
                textBox_DNS_2_1.Text = SerCom.Network_Settings_IP_Card.DNS_2[1].ToString();
                textBox_DNS_2_2.Text = SerCom.Network_Settings_IP_Card.DNS_2[2].ToString();
                textBox_DNS_2_3.Text = SerCom.Network_Settings_IP_Card.DNS_2[3].ToString();
                // X2 gives two uppercase hex digits per byte, so bytes 0, 26, 255, 1, 2, 3 show as
                // 00-1A-FF-01-02-03.
                textBox_MAC_Addresse.Text = SerCom.Network_Settings_IP_Card.MAC_Adresse[0].ToString("X2") +
                    "-" + SerCom.Network_Settings_IP_Card.MAC_Adresse[1].ToString("X2") +
                    "-" + SerCom.Network_Settings_IP_Card.MAC_Adresse[2].ToString("X2") +
                    "-" + SerCom.Network_Settings_IP_Card.MAC_Adresse[3].ToString("X2") +
                    "-" + SerCom.Network_Settings_IP_Card.MAC_Adresse[4].ToString("X2") +
                    "-" + SerCom.Network_Settings_IP_Card.MAC_Adresse[5].ToString("X2");
            }
            catch { }
        }

        private void Form_IPCard_Network_Settings_Load(object sender, EventArgs e)
        {
            // The get request is sent before the fill, so Opsæt_Formtekst shows whatever
            // Network_Settings_IP_Card holds once that call returns.
            SerCom.Send_Get_Network_Settings_IP_Card(Properties.Settings.Default.DefaultComport);
            Opsæt_Formtekst();
        }
        private void Form_IPCard_Network_Settings_Shown(object sender, EventArgs e)
        {
            // Runs again after the form is first displayed, so values that reached
            // Network_Settings_IP_Card after Load are picked up.
            Opsæt_Formtekst();
        }
        /// <summary>
        /// The click has already toggled Checked. Setting mode and redrawing puts both boxes back
        /// in step, so clicking Fixed when it is already checked leaves it checked.
        /// </summary>
        private void checkBox_Fixed_Click(object sender, EventArgs e)
        {
            SerCom.Network_Settings_IP_Card.mode = 0;
            Opsæt_Formtekst();
        }

        /// <summary>
        /// Mirror of the Fixed handler. Mode 1 sets bit 0, which Opsæt_Formtekst reads as DHCP, so
        /// a second click on a checked DHCP box leaves it checked.
        /// </summary>
        private void checkBox_DHCP_Click(object sender, EventArgs e)
        {
            SerCom.Network_Settings_IP_Card.mode = 1;
            Opsæt_Formtekst();
        }

        /// <summary>
        /// Same sequence as Load: request the settings, then redraw from the shared object.
        /// </summary>
        private void button_Get_Click(object sender, EventArgs e)
        {
            SerCom.Send_Get_Network_Settings_IP_Card(Properties.Settings.Default.DefaultComport);
            Opsæt_Formtekst();
        }

        /// <summary>
        /// Octets are parsed in order: IP, subnet, gateway, DNS 1, DNS 2. Each one is written to
        /// the shared arrays as soon as it parses. A failure shows the message, focuses the bad box
        /// and returns, so earlier octets stay changed in memory but nothing is sent. Mode is not
        /// read here; it was already set by the checkbox handlers.
        /// </summary>
        private void button_Set_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToByte parses decimal 0 to 255. For example, "300" throws
                // OverflowException and "" or "1.5" throws FormatException; either one lands in
                // the catch below.
                SerCom.Network_Settings_IP_Card.IP_Adress[0] = Convert.ToByte(textBox_IP_Address_0.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_IP_Address_0.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.IP_Adress[1] = Convert.ToByte(textBox_IP_Address_1.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_IP_Address_1.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.IP_Adress[2] = Convert.ToByte(textBox_IP_Address_2.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_IP_Address_2.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.IP_Adress[3] = Convert.ToByte(textBox_IP_Address_3.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_IP_Address_3.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.SubnetMask[0] = Convert.ToByte(textBox_Subnet_0.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Subnet_0.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.SubnetMask[1] = Convert.ToByte(textBox_Subnet_1.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Subnet_1.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.SubnetMask[2] = Convert.ToByte(textBox_Subnet_2.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Subnet_2.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.SubnetMask[3] = Convert.ToByte(textBox_Subnet_3.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Subnet_3.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.Gateway[0] = Convert.ToByte(textBox_Gateway_0.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Gateway_0.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.Gateway[1] = Convert.ToByte(textBox_Gateway_1.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Gateway_1.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.Gateway[2] = Convert.ToByte(textBox_Gateway_2.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Gateway_2.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.Gateway[3] = Convert.ToByte(textBox_Gateway_3.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_Gateway_3.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_1[0] = Convert.ToByte(textBox_DNS_1_0.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_1_0.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_1[1] = Convert.ToByte(textBox_DNS_1_1.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_1_1.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_1[2] = Convert.ToByte(textBox_DNS_1_2.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_1_2.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_1[3] = Convert.ToByte(textBox_DNS_1_3.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_1_3.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_2[0] = Convert.ToByte(textBox_DNS_2_0.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_2_0.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_2[1] = Convert.ToByte(textBox_DNS_2_1.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_2_1.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_2[2] = Convert.ToByte(textBox_DNS_2_2.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_2_2.Focus();
                return;
            }
            try
            {
                SerCom.Network_Settings_IP_Card.DNS_2[3] = Convert.ToByte(textBox_DNS_2_3.Text);
            }
            catch
            {
                MessageBox.Show(Language.Translate_Text("Form_IPCard_Network_Settings", "Bad Value entered"));
                textBox_DNS_2_3.Focus();
                return;
            }
            // Reached only when all twenty octets parsed. The set request goes out first, then the
            // second request, both on the default port.
            SerCom.Send_Set_Network_Settings_IP_Card(Properties.Settings.Default.DefaultComport);
            SerCom.Send_Flashloder_Mode_Request_IP_Card(Properties.Settings.Default.DefaultComport);
        }
    }
}
