/*
 * Shows whether a connected IPCard device reports remote blocking, and lets the user turn blocking
 * on or off. A 500 ms timer polls the device over LAN or over the serial port named in the
 * application settings, then colours the status button from the reply. The Block and Un-Block
 * handlers use a shared flag to wait until the current poll has finished. They then stop the
 * timer, send the mode command (1 blocks, 0 un-blocks) and restart polling, so the button shows
 * the new state on a later tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_BlockingMode : Form
    {
        #region Public properties

        /// <summary>
        /// These fields are static, so each constructor call overwrites them for every instance of
        /// the form; a second open dialog replaces the objects the first one uses.
        /// </summary>
        public static Class_SetupDataHandler SetupDataHandler;
        public static Class_SerCom_FogCannon SerCom_FogCannon;
        public static Class_LAN_Data Client_Data;
        public static Class_SerCom_IntelliBox_IPCard SerCom_IntelliBox;
        /// <summary>
        /// Supplies the text for the title, the buttons, the status labels and the message boxes;
        /// it is built in the constructor.
        /// </summary>
        public Class_Language Language;

        #endregion

        #region Private properties

        /// <summary>
        /// Set to true by the Block and Un-Block handlers and cleared at the end of every tick; the
        /// handlers wait while it stays true.
        /// </summary>
        private bool timer_Update_Active;

        #endregion

        #region Constructor
        // -------------------------------
        // -- Constructor ----------------
        public Form_BlockingMode(Class_SetupDataHandler SD, Class_LAN_Data CD, Class_SerCom_IntelliBox_IPCard SI)
        {
            InitializeComponent();
            SetupDataHandler = SD;
            // This must come after the line above, because it passes the static field that was
            // just assigned rather than the constructor argument.
            Language = new Class_Language(SetupDataHandler);

            Client_Data = CD;

            SerCom_IntelliBox = SI;
            // The serial link object is taken from SI, so a null SI throws here before the form
            // can be used.
            SerCom_FogCannon = SI.SerCom_FogCannon;
        }

        #endregion

        #region Form

        // --------------------------------------------------------------------
        // -- Event: At load of form
        // --------------------------------------------------------------------
        private void Form_BlockingMode_Load(object sender, EventArgs e)
        {
            // Polling starts on Load, but the first Tick comes only after the 500 ms interval, so
            // until then the status button keeps the designer text "-".
            timer1_Hent_Status.Enabled = true;
        }

        // --------------------------------------------------------------------
        // -- Event: At show of form
        // --------------------------------------------------------------------
        private void Form_BlockingMode_Shown(object sender, EventArgs e)
        {
            // Only the title and the two action buttons are translated here; the status button
            // gets its text from each tick.
            Opsæt_Formtext();

        }

        // --------------------------------------------------------------------
        // -- Opsæt formtext
        // --------------------------------------------------------------------
        void Opsæt_Formtext()
        {
            Text = Language.Translate_Text("Form_BlockingMode", "Change Blocking Mode");
            button_Block.Text = Language.Translate_Text("Form_BlockingMode", "Block");
            button_Un_Block.Text = Language.Translate_Text("Form_BlockingMode", "Un-Block");
        }

        // --------------------------------------------------------------------
        // -- Event : Get status.
        // --------------------------------------------------------------------
        private void timer1_Hent_Status_Tick(object sender, EventArgs e)
        {
            // This stays false when Selected_Device is not "IPCard", because neither branch runs,
            // so the status falls through to Unknown.
            bool succes = false;


            // ---- Hent status fra maskine ----
            if (Properties.Settings.Default.Selected_Device == "IPCard" && Properties.Settings.Default.DefaultComport == "LAN")
            {
                succes = SerCom_IntelliBox.Send_Machine_Total_Status_Request_IP_Card(Properties.Settings.Default.DefaultComport);
            }
            else if (Properties.Settings.Default.Selected_Device == "IPCard" && Properties.Settings.Default.DefaultComport != "LAN")
            {
                succes = SerCom_FogCannon.Hent_Status(Properties.Settings.Default.DefaultComport);
            }

            if(succes == true)
            {
                // The firmware check reads the version from the object that matches the link:
                // IntelliBox for LAN, FogCannon for serial. A successful reply from firmware 269
                // therefore still shows Unknown, while 270 or later shows the blocking state. In
                // both cases the flag is read from SerCom_FogCannon.Status_Data.
                if((SerCom_IntelliBox.SoftwareVersion_int >= 270 && Properties.Settings.Default.DefaultComport == "LAN") ||
                   (SerCom_FogCannon.SoftwareVersion_int >= 270 && Properties.Settings.Default.DefaultComport != "LAN")){
                    if (SerCom_FogCannon.Status_Data.REM_BLOCKED == true)
                    {
                        button_Status.Text = Language.Translate_Text("Form_BlockingMode", "BLOCKED");
                        button_Status.BackColor = Color.Red;
                    }
                    else
                    {
                        button_Status.Text = Language.Translate_Text("Form_BlockingMode", "UN-BLOCKED");
                        button_Status.BackColor = Color.LightGreen;
                    }
                }
                else
                {
                    button_Status.Text = Language.Translate_Text("Form_BlockingMode", "Unknown");
                    button_Status.BackColor = Color.LightGray;
                }
            }
            else
            {
                button_Status.Text = Language.Translate_Text("Form_BlockingMode", "Unknown");
                button_Status.BackColor = Color.LightGray;
            }

            // The flag is cleared after every outcome, whether success, failure or old firmware,
            // so a waiting button handler is always released by the next tick.
            timer_Update_Active = false;
        }

        // --------------------------------------------------------------------
        // -- Event: At closing of form
        // --------------------------------------------------------------------
        private void Form_BlockingMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disabling the timer also ends the wait loops in the button handlers, because they
            // test Enabled as well as the flag.
            timer1_Hent_Status.Enabled = false;
        }
        #endregion

        #region Buttons

        // --------------------------------------------------------------------
        // -- Event: Button Un-Block
        // --------------------------------------------------------------------
        private void button_Un_Block_Click(object sender, EventArgs e)
        {
            // Only un-blocking asks for confirmation; choosing Cancel leaves the timer and the
            // device untouched.
            if (MessageBox.Show(this, Language.Translate_Text("Form_BlockingMode", "WARNING!!!") +"\r\n"+
                                      Language.Translate_Text("Form_BlockingMode", "To prevent unintended Fog Release") + "\r\n"+
                                      Language.Translate_Text("Form_BlockingMode", "please make sure signals are as expected") + "\r\n" +
                                      Language.Translate_Text("Form_BlockingMode", "Before UN-Bloking system!!") + "\r\n\r\n" +
                                      Language.Translate_Text("Form_BlockingMode", "OK to UN-Block?"), 
                                      Language.Translate_Text("Form_BlockingMode", "OK to UN-Block?"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                timer_Update_Active = true;
                // Handshake with the status timer: the flag is set here and cleared only at the
                // end of a tick, so this loop pumps messages until one full poll has finished. The
                // poll and the blocking command then never interleave on the link. Closing the form
                // stops the timer, which ends the wait and sends nothing.
                while (timer_Update_Active == true && timer1_Hent_Status.Enabled) { System.Threading.Thread.Sleep(50); System.Windows.Forms.Application.DoEvents(); }
                // If the form closed while the loop was waiting, the timer is now disabled, so the
                // handler returns without sending anything or restarting polling.
                if (!timer1_Hent_Status.Enabled) return;
                // The 200 ms sleeps before and after the command run on the UI thread, so each
                // click leaves the dialog unresponsive for at least 400 ms plus the send time.
                timer1_Hent_Status.Enabled = false; System.Threading.Thread.Sleep(200);

                if (Properties.Settings.Default.Selected_Device == "IPCard" && Properties.Settings.Default.DefaultComport == "LAN")
                {
                    // Only the LAN path reports failure to the user; the serial path below ignores
                    // the send result.
                    if (!SerCom_IntelliBox.Send_Set_Blocking_Mode_Request_IP_Card(Properties.Settings.Default.DefaultComport, 0))
                    {
                        MessageBox.Show(Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                    }
                }
                else if (Properties.Settings.Default.Selected_Device == "IPCard" && Properties.Settings.Default.DefaultComport != "LAN")
                {
                    SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Properties.Settings.Default.DefaultComport, 0);
                }

                // Re-enabling the timer schedules a fresh poll, so the status button shows the new
                // mode one interval later.
                System.Threading.Thread.Sleep(200); timer1_Hent_Status.Enabled = true;
            }
        }

        // --------------------------------------------------------------------
        // -- Event: Button Block
        // --------------------------------------------------------------------
        private void button_Block_Click(object sender, EventArgs e)
        {
            // Block uses the same handshake as Un-Block but sends without asking for confirmation.
            timer_Update_Active = true;
            while (timer_Update_Active == true && timer1_Hent_Status.Enabled) { System.Threading.Thread.Sleep(50); System.Windows.Forms.Application.DoEvents(); }
            if (!timer1_Hent_Status.Enabled) return;
            timer1_Hent_Status.Enabled = false; System.Threading.Thread.Sleep(200);

            if (Properties.Settings.Default.Selected_Device == "IPCard" && Properties.Settings.Default.DefaultComport == "LAN")
            {
                // The value 1 requests blocking, where Un-Block sends 0.
                if (!SerCom_IntelliBox.Send_Set_Blocking_Mode_Request_IP_Card(Properties.Settings.Default.DefaultComport, 1))
                {
                    MessageBox.Show(Language.Translate_Text("Main", "No contact to FogCannon, command not Supported or command not allowed by settings"));
                }
            }
            else if (Properties.Settings.Default.Selected_Device == "IPCard" && Properties.Settings.Default.DefaultComport != "LAN")
            {
                SerCom_FogCannon.Send_Set_BlokingMode_IP_Card(Properties.Settings.Default.DefaultComport, 1);
            }
            
            // As in Un-Block, polling resumes only after the command has been sent, whatever its
            // result.
            System.Threading.Thread.Sleep(200); timer1_Hent_Status.Enabled = true;
        }

        #endregion
    }
}
