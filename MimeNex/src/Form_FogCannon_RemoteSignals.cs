/*
 * Live monitor of the remote-control input signals reported by a fog cannon serial link that the
 * caller owns and passes in. A WinForms timer starts when the form is shown and stops when it
 * closes. On each tick it redraws the form from the link's ComFejl flag, its New_Remote_Data_Ready
 * flag and its Status_Data fields, then clears New_Remote_Data_Ready. The nine buttons have no
 * click handlers and serve only as coloured indicators, one per signal, while the text box lists
 * each signal's state in words. Button and window texts are replaced with translations at Shown.
 */
using System;
using System.Windows.Forms;

namespace MimeNex
{

    public partial class Form_FogCannon_RemoteSignals : Form
    {
        /// <summary>
        /// The caller owns this object and the form does not create it. The form reads its flags
        /// and status and clears New_Remote_Data_Ready, so it shares that state with any other code
        /// using the same object.
        /// </summary>
        public Class_SerCom_FogCannon SerCom;
        public Class_SetupDataHandler SetupDataHandler;
        public Class_Language Language;

        public Form_FogCannon_RemoteSignals(Class_SerCom_FogCannon Cl_SerCom, Class_SetupDataHandler SD)
        {
            InitializeComponent();


            SerCom = Cl_SerCom;
            SetupDataHandler = SD;
            // Created after SetupDataHandler is assigned, because it is built from it.
            Language = new Class_Language(SetupDataHandler);
        }

        /// <summary>
        /// The designer sets no Interval, so the timer ticks at the WinForms default of 100 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Opdater_Form_Data();
            // The flag is cleared after the update, so data marked as new is drawn once; later
            // ticks return early until the flag is set again. It is cleared on every tick,
            // including ticks where ComFejl cut the update short.
            SerCom.New_Remote_Data_Ready = false;
        }

        private void Opdater_Form_Data()
        {
            // Built up one signal at a time and written to the text box only at the end.
            string Display_Text = "";

            // On a communication error the text shows "No Data!", untranslated, and all nine
            // indicator labels turn white while back colours stay as last drawn. This check comes
            // before the new-data check, so it is made on every tick.
            if (SerCom.ComFejl == true)
            {
                textBox_Remote_Signals.Text = "No Data!";

                button_Disable.ForeColor = System.Drawing.Color.White;
                button_Primary.ForeColor = System.Drawing.Color.White;
                button_Zone_2.ForeColor = System.Drawing.Color.White;
                button_Zone_3.ForeColor = System.Drawing.Color.White;
                button_Panic.ForeColor = System.Drawing.Color.White;
                button_Fire_Alarm.ForeColor = System.Drawing.Color.White;
                button_Blocked.ForeColor = System.Drawing.Color.White;
                button_Heat_Disable.ForeColor = System.Drawing.Color.White;
                button_Test_Fire.ForeColor = System.Drawing.Color.White;

                return;
            }

            // Labels return to black on every error-free tick, even when no new data has arrived.
            button_Disable.ForeColor = System.Drawing.Color.Black;
            button_Primary.ForeColor = System.Drawing.Color.Black;
            button_Zone_2.ForeColor = System.Drawing.Color.Black;
            button_Zone_3.ForeColor = System.Drawing.Color.Black;
            button_Panic.ForeColor = System.Drawing.Color.Black;
            button_Fire_Alarm.ForeColor = System.Drawing.Color.Black;
            button_Blocked.ForeColor = System.Drawing.Color.Black;
            button_Heat_Disable.ForeColor = System.Drawing.Color.Black;
            button_Test_Fire.ForeColor = System.Drawing.Color.Black;

            // With no new data, the text and back colours keep whatever the last full update drew.
            if (SerCom.New_Remote_Data_Ready == false)
            {
                return;
            }

            // The nine signals are shown only under remote control. Each one sets its button's
            // back colour and adds one translated line followed by an empty line.
            if (SerCom.Status_Data.Remotely_Controlled == true)
            {
                if (SerCom.Status_Data.REM_DISABLE == true)
                {
                    // Active colours by kind are LightBlue for disable, heat disable and test
                    // fire, LightGreen for primary and zones 2 and 3, LightCoral for panic, and
                    // Red for fire alarm and blocked. Every inactive signal is LightGray.
                    button_Disable.BackColor = System.Drawing.Color.LightBlue;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Disabled") + "\r\n\r\n";
                }
                else
                {
                    button_Disable.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "NOT Disabled") + "\r\n\r\n";
                }

                if (SerCom.Status_Data.REM_PRIMARY == true)
                {
                    button_Primary.BackColor = System.Drawing.Color.LightGreen;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Primary Signal Active (Z1)") + "\r\n\r\n";
                }
                else
                {
                    button_Primary.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Primary Signal NOT Active (Z1)") + "\r\n\r\n";
                }

                if (SerCom.Status_Data.REM_ZONE_2 == true)
                {
                    button_Zone_2.BackColor = System.Drawing.Color.LightGreen;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Zone 2 Active") + "\r\n\r\n";
                }
                else
                {
                    button_Zone_2.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Zone 2 NOT Active") + "\r\n\r\n";
                }

                if (SerCom.Status_Data.REM_ZONE_3 == true)
                {
                    button_Zone_3.BackColor = System.Drawing.Color.LightGreen;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Zone 3 Active") + "\r\n\r\n";
                }
                else
                {
                    button_Zone_3.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Zone 3 NOT Active") + "\r\n\r\n";
                }

                // REM_PANNIC_RELEASE drives the Panic indicator.
                if (SerCom.Status_Data.REM_PANNIC_RELEASE == true)
                {
                    button_Panic.BackColor = System.Drawing.Color.LightCoral;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Panic Active") + "\r\n\r\n";
                }
                else
                {
                    button_Panic.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Panic NOT Active") + "\r\n\r\n";
                }

                if (SerCom.Status_Data.REM_FIRE_ALARM == true)
                {
                    button_Fire_Alarm.BackColor = System.Drawing.Color.Red;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Fire Alarm Active") + "\r\n\r\n";
                }
                else
                {
                    button_Fire_Alarm.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Fire Alarm NOT Active") + "\r\n\r\n";
                }

                if (SerCom.Status_Data.REM_BLOCKED == true)
                {
                    button_Blocked.BackColor = System.Drawing.Color.Red;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "System Blocked") + "\r\n\r\n";
                }
                else
                {
                    button_Blocked.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "System NOT Blocked") + "\r\n\r\n";
                }

                if (SerCom.Status_Data.REM_HEAT_DISABLE == true)
                {
                    button_Heat_Disable.BackColor = System.Drawing.Color.LightBlue;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Heat Disabled") + "\r\n\r\n";
                }
                else
                {
                    button_Heat_Disable.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "NOT Heat Disabled") + "\r\n\r\n";
                }

                if (SerCom.Status_Data.REM_TESTFIRE == true)
                {
                    button_Test_Fire.BackColor = System.Drawing.Color.LightBlue;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Testfire Activated") + "\r\n\r\n";
                }
                else
                {
                    button_Test_Fire.BackColor = System.Drawing.Color.LightGray;
                    Display_Text = Display_Text + Language.Translate_Text("RemoteSignalMonitor", "Testfire NOT Activated") + "\r\n\r\n";
                }
            }
            else
            {
                // Without remote control the whole text becomes this one line, and button back
                // colours stay as the last remote-controlled update left them.
                Display_Text = Language.Translate_Text("RemoteSignalMonitor", "Remote Control NOT Active!");
            }

            // Example: under remote control with only Zone 2 active, the text reads "NOT
            // Disabled", "Primary Signal NOT Active (Z1)", "Zone 2 Active" and then six more NOT
            // lines, each translated and followed by an empty line, so the text ends with two line
            // breaks.
            textBox_Remote_Signals.Text = Display_Text;
        }

        private void Form_FogCannon_RemoteSignals_Shown(object sender, EventArgs e)
        {
            Opsæt_Formtekst();
            // Focus goes to the text box before polling starts.
            textBox_Remote_Signals.Focus();
            // Polling begins only after the texts are translated, so the first tick already sees
            // the translated labels.
            timer1.Enabled = true;
        }

        private void Opsæt_Formtekst()
        {
            // All keys come from the "RemoteSignalMonitor" section, the same section the update
            // code uses for its lines.
            this.Text = Language.Translate_Text("RemoteSignalMonitor", "Remote Control Signal Monitor");
            button_Disable.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Disable");
            button_Primary.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Primary (Z1)");
            button_Zone_2.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Zone 2");
            button_Zone_3.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Zone 3");
            button_Panic.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Panic");
            button_Fire_Alarm.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Fire Alarm");
            button_Blocked.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Blocked");
            button_Heat_Disable.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Heat Dis");
            button_Test_Fire.Text = Language.Translate_Text("RemoteSignalMonitor", "R. Test Fire");
        }

        private void Form_FogCannon_RemoteSignals_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops further ticks once the form has closed, so no update runs after that.
            timer1.Enabled = false;
        }
    }

}
