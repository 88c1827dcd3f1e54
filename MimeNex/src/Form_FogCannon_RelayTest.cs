/*
 * Relay test dialog for the fog cannon: each of three buttons asks the connected unit to switch
 * one relay and, on success, briefly tints that button green. The route depends on the
 * DefaultComport setting. The exact string "LAN" sends the request through the IntelliBox link the
 * caller passes in, and any other value is used as the port name for a FogCannon serial object
 * that the constructor creates. Texts are replaced with translations when the form is first shown,
 * and the three click handlers differ only in their button and the number they send.
 */
using System;
using System.Windows.Forms;

namespace MimeNex
{

    public partial class Form_FogCannon_RelayTest : Form
    {
        /// <summary>
        /// These four fields are static, so every instance of this form shares them; each
        /// constructor call overwrites them with its own arguments and a new serial object.
        /// </summary>
        public static Class_SetupDataHandler SetupDataHandler;
        public static Class_SerCom_FogCannon SerCom_FogCannon;
        public static Class_LAN_Data Client_Data;
        public static Class_SerCom_IntelliBox_IPCard SerCom_IntelliBox;
        /// <summary>
        /// Created in the constructor from the setup data and used for every visible text and
        /// message.
        /// </summary>
        public Class_Language Language;

        public Form_FogCannon_RelayTest(Class_SetupDataHandler SD, Class_LAN_Data CD, Class_SerCom_IntelliBox_IPCard SI)
        {
            InitializeComponent();

            SetupDataHandler = SD;
            // Language is created from SetupDataHandler, so the assignment above has to come
            // first.
            Language = new Class_Language(SetupDataHandler);

            Client_Data = CD;
            SerCom_IntelliBox = SI;

            // Each form builds its own serial object from the same setup data; only the non-LAN
            // branch of the click handlers uses it.
            SerCom_FogCannon = new Class_SerCom_FogCannon(SetupDataHandler);
        }

        private void Form_FogCannon_RelayTest_Shown(object sender, EventArgs e)
        {
            // Translation runs at Shown, after InitializeComponent has set the designer's English
            // texts, and replaces them.
            Opsæt_Formtekst();
        }

        private void Opsæt_Formtekst()
        {
            this.Text = Language.Translate_Text("Form_FogCannon_RelayTest", "RelayTest");
            // Every key is looked up under the "Form_FogCannon_RelayTest" section, and each key is
            // the English text itself.
            label1.Text = Language.Translate_Text("Form_FogCannon_RelayTest", "Test relays by pressing buttons below");
            label2.Text = Language.Translate_Text("Form_FogCannon_RelayTest", "Relay status will change for two seconds");
            button_Fault.Text = Language.Translate_Text("Form_FogCannon_RelayTest", "Fault");
            button_Fluid.Text = Language.Translate_Text("Form_FogCannon_RelayTest", "Fluid");
            button_Smoke.Text = Language.Translate_Text("Form_FogCannon_RelayTest", "Smoke");
        }


        private void button_Fluid_Click(object sender, EventArgs e)
        {
            // This is a case-sensitive string comparison, so only exactly "LAN" takes the
            // IntelliBox route; any other value, null included, goes to the serial branch.
            if (MimeNex.Properties.Settings.Default.DefaultComport == "LAN")
            {
                // Log-on is tried up to five times and the loop stops at the first true result;
                // the relay request below is sent after the loop either way.
                for (int i = 0; i < 5; i++)
                {
                    if (SerCom_IntelliBox.Log_On(MimeNex.Properties.Settings.Default.DefaultComport))
                    {
                        break;
                    }
                }
                // Each handler sends its own number in both branches: 1 here, 2 for Fault and 4
                // for Smoke.
                if (SerCom_IntelliBox.Send_Machine_Relay_Test_Request_IP_Card(MimeNex.Properties.Settings.Default.DefaultComport, 1) == true)
                {
                    button_Fluid.BackColor = System.Drawing.Color.LightGreen;
                    // DoEvents paints the green before Sleep blocks the UI thread for 1500 ms.
                    // Without it, both colour changes would be painted only after the handler
                    // returns, so the green would never be seen.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1500);
                    // The button ends LightGray, whatever colour it showed before the click.
                    button_Fluid.BackColor = System.Drawing.Color.LightGray;
                    Application.DoEvents();
                }
                else
                {
                    // Any false reply gives this one message, translated from the "Main" section,
                    // and the button colour is left unchanged.
                    MessageBox.Show(this, Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                }
            }
            else
            {
                // The setting value itself is passed as the serial port name.
                if (SerCom_FogCannon.Test_Kip_Relay(MimeNex.Properties.Settings.Default.DefaultComport, 1) == true)
                {
                    button_Fluid.BackColor = System.Drawing.Color.LightGreen;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1500);
                    button_Fluid.BackColor = System.Drawing.Color.LightGray;
                    Application.DoEvents();
                }
                else
                {
                    MessageBox.Show(this, Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                }
            }
        }

        /// <summary>
        /// Same flow as the Fluid handler, with relay number 2 and the Fault button.
        /// </summary>
        private void button_Fault_Click(object sender, EventArgs e)
        {
            if (MimeNex.Properties.Settings.Default.DefaultComport == "LAN")
            {
                for (int i = 0; i < 5; i++)
                {
                    if (SerCom_IntelliBox.Log_On(MimeNex.Properties.Settings.Default.DefaultComport))
                    {
                        break;
                    }
                }
                if (SerCom_IntelliBox.Send_Machine_Relay_Test_Request_IP_Card(MimeNex.Properties.Settings.Default.DefaultComport, 2) == true)
                {
                    button_Fault.BackColor = System.Drawing.Color.LightGreen;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1500);
                    button_Fault.BackColor = System.Drawing.Color.LightGray;
                    Application.DoEvents();
                }
                else
                {
                    MessageBox.Show(this, Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                }
            }
            else
            {
                if (SerCom_FogCannon.Test_Kip_Relay(MimeNex.Properties.Settings.Default.DefaultComport, 2) == true)
                {
                    button_Fault.BackColor = System.Drawing.Color.LightGreen;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1500);
                    button_Fault.BackColor = System.Drawing.Color.LightGray;
                    Application.DoEvents();
                }
                else
                {
                    MessageBox.Show(this, Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                }
            }
        }

        /// <summary>
        /// Same flow again, with relay number 4 and the Smoke button.
        /// </summary>
        private void button_Smoke_Click(object sender, EventArgs e)
        {
            if (MimeNex.Properties.Settings.Default.DefaultComport == "LAN")
            {
                for (int i = 0; i < 5; i++)
                {
                    if (SerCom_IntelliBox.Log_On(MimeNex.Properties.Settings.Default.DefaultComport))
                    {
                        break;
                    }
                }
                if (SerCom_IntelliBox.Send_Machine_Relay_Test_Request_IP_Card(MimeNex.Properties.Settings.Default.DefaultComport, 4) == true)
                {
                    button_Smoke.BackColor = System.Drawing.Color.LightGreen;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1500);
                    button_Smoke.BackColor = System.Drawing.Color.LightGray;
                    Application.DoEvents();
                }
                else
                {
                    MessageBox.Show(this, Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                }
            }
            else
            {
                if (SerCom_FogCannon.Test_Kip_Relay(MimeNex.Properties.Settings.Default.DefaultComport, 4) == true)
                {
                    button_Smoke.BackColor = System.Drawing.Color.LightGreen;
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1500);
                    button_Smoke.BackColor = System.Drawing.Color.LightGray;
                    Application.DoEvents();
                }
                else
                {
                    MessageBox.Show(this, Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                }
            }
        }
    }

}
