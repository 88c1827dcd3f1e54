/*
 * Shows the live status of one unit, reached over a LAN socket or a serial port depending on the
 * DefaultComport setting. Load opens the link and starts a background thread that keeps sending
 * status requests and sets Data_Opdateret each time a reply arrives. The UI timer reads
 * sercom.IntelliBox_Data, repaints the indicators and text boxes, and then clears that flag. The
 * link must be open before the thread starts, and on shutdown the thread must have left its loop
 * before the link is closed. If no fresh data arrives for more than 5 seconds, the form shows a
 * message and tears itself down.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.IO.Ports;

namespace MimeNex
{
    public partial class Form_IntelliBox_Status_Monitor : Form
    {
        // Main referancer i programmet:
        Thread Thread_Opdater;
        /// <summary>
        /// Owns the link and the IntelliBox_Data record that the poll thread fills and the timer
        /// reads; it is supplied by the caller, not created here.
        /// </summary>
        public Class_SerCom_IntelliBox_IPCard sercom;
        public Class_SetupDataHandler SetupDataHandler;
        /// <summary>
        /// Static, so every instance shares one handler, and each constructor call replaces it.
        /// </summary>
        static Class_Endpoint_Data_Handler Endpoint_Data_Handler;
        public Class_Language Language;

        // Andre global variable

        bool TrådRun = false;
        /// <summary>
        /// TrådRun asks the loop to keep going, while TrådRunning is set by the thread itself, so
        /// closing code can wait until the loop has really exited.
        /// </summary>
        bool TrådRunning = false;
        /// <summary>
        /// Time from sending a request to getting a successful reply; Update_Interval is the time
        /// between two successful replies.
        /// </summary>
        public TimeSpan Response_Tid = new TimeSpan();
        public TimeSpan Update_Interval = new TimeSpan();
        /// <summary>
        /// Moment of the last repaint with fresh data, or of Load; the timer's 5 second watchdog
        /// measures from here.
        /// </summary>
        public DateTime Last_Updated = new DateTime();
        /// <summary>
        /// Counts every request sent, answered or not; with Lost_Telegrams, 40 sent and 3 lost
        /// means 37 replies.
        /// </summary>
        public int Telegrams_Total = 0;
        public int Lost_Telegrams = 0;


        /// <summary>
        /// Handshake between the two threads: set after each reply, cleared after each repaint, so
        /// several replies that arrive between ticks produce one repaint.
        /// </summary>
        public bool Data_Opdateret = false;

        /// <summary>
        /// Only stores dependencies and builds the controls; no connection is opened until Load.
        /// </summary>
        public Form_IntelliBox_Status_Monitor( Class_SerCom_IntelliBox_IPCard sercom_used, Class_SetupDataHandler SD )
        {
            sercom = sercom_used;
            SetupDataHandler = SD;
            InitializeComponent();
            Language = new Class_Language(SetupDataHandler);
            Endpoint_Data_Handler = new Class_Endpoint_Data_Handler(SetupDataHandler);
        }

        private void Form_IntelliBox_Status_Monitor_Load(object sender, EventArgs e)
        {
            // Filled once from data sercom already holds; the timer never refreshes these two
            // lines.
            textBox_IntelliBox_Info.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Software Version")+": " + sercom.IntelliBox_Data.Unit_ID_String + "\r\n";
            textBox_IntelliBox_Info.Text += Language.Translate_Text("IntelliBoxStatusMonitor", "Serial Number") + ": " + sercom.IntelliBox_Data.SerialNumber.ToString();
            // Puts the caret at the start with nothing selected.
            textBox_IntelliBox_Info.Select(0, 0);

            // Start tasks
            TrådRun = true;
            // The thread is created here but only started after the connection attempt below.
            Thread_Opdater = new Thread(new ThreadStart(this.thread_OpdaterData));
            // Start communication
            if (MimeNex.Properties.Settings.Default.DefaultComport == "LAN")
            {
                // Local - Establish the remote endpoint for the socket. 
                sercom.Client_Data.remoteEP = Endpoint_Data_Handler.CreateIPEndPoint(SetupDataHandler.Selected_IP_Endpoint);
                // The endpoint must be assigned before Start_Client so the client knows where to
                // connect.
                sercom.Start_Client();

            }
            else
            {
                // Any setting other than "LAN" is treated as a serial port name.
                if (!sercom.OpenComPort(MimeNex.Properties.Settings.Default.DefaultComport))
                {
                    Close();
                }
            }


            // Resets the watchdog base so the 5 second limit counts from the start of polling.
            Last_Updated = DateTime.Now;

            Thread_Opdater.Start();

            // WinForms Timer with no Interval set in the designer, so it ticks at the default 100
            // ms.
            timer1.Enabled = true;


        }

        // Form Closing
        //
        private void Form_IntelliBox_Status_Monitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After TrådRun is cleared, messages keep being pumped until the thread clears
            // TrådRunning; that can take up to one request plus 100 ms of sleep. Only then is the
            // link closed, so no request is in flight on it.
            TrådRun = false;
            while (TrådRunning)
            {
                Application.DoEvents();
            }
            // Uses the same setting test as Load, so the teardown matches how the link was opened.
            if (MimeNex.Properties.Settings.Default.DefaultComport == "LAN")
            {
                sercom.Stop_Client();
            }
            else
            {
                sercom.CloseComport();
            }
            timer1.Enabled = false;

        }


        // Update timer for GUI
        //

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer during the handler prevents a re-entrant tick while DoEvents or
            // the MessageBox below pump messages.
            timer1.Enabled = false;
            if (Data_Opdateret)
            {
                Last_Updated = DateTime.Now;

                // Inputs
                //
                if (sercom.IntelliBox_Data.Inputs.AUX_1) button_Input_AUX.BackColor = Color.LightGreen; else button_Input_AUX.BackColor = Color.LightGray;
                // Green means the bit is set and gray means it is clear; the buttons are disabled,
                // so they only act as indicators.
                if (sercom.IntelliBox_Data.Inputs.disable) button_Input_Disable.BackColor = Color.LightGreen; else button_Input_Disable.BackColor = Color.LightGray;
                if (sercom.IntelliBox_Data.Inputs.primary) button_Input_Primary.BackColor = Color.LightGreen; else button_Input_Primary.BackColor = Color.LightGray;
                if (sercom.IntelliBox_Data.Inputs.Fire_AUX2) button_Input_Fire_AUX2.BackColor = Color.LightGreen; else button_Input_Fire_AUX2.BackColor = Color.LightGray;

                // Outputs
                //
                if (sercom.IntelliBox_Data.Outputs.AUX) button_Output_AUX.BackColor = Color.LightGreen; else button_Output_AUX.BackColor = Color.LightGray;
                if (sercom.IntelliBox_Data.Outputs.Fault) button_Output_Fault.BackColor = Color.LightGreen; else button_Output_Fault.BackColor = Color.LightGray;
                if (sercom.IntelliBox_Data.Outputs.Fluid) button_Output_Fluid.BackColor = Color.LightGreen; else button_Output_Fluid.BackColor = Color.LightGray;
                if (sercom.IntelliBox_Data.Outputs.Smoke) button_Output_Smoke.BackColor = Color.LightGreen; else button_Output_Smoke.BackColor = Color.LightGray;
                if (sercom.IntelliBox_Data.Outputs.Tamper) button_Output_Tamper.BackColor = Color.LightGreen; else button_Output_Tamper.BackColor = Color.LightGray;

                // Supply
                //
                textBox_SupplyVoltage.Text = sercom.IntelliBox_Data.supply_voltage.ToString("0.00") + " Volt";

                // Lifetime
                //
                textBox_Lifetime.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Total Run Time") + " = " + (sercom.IntelliBox_Data.lifetime_counter).ToString() + " " + Language.Translate_Text("IntelliBoxStatusMonitor", "Seconds") + "\r\n";
                // Converts the same seconds count into a longer breakdown via
                // ToYDHMS_NoCor_String.
                textBox_Lifetime.Text += Language.Translate_Text("IntelliBoxStatusMonitor", "Equivalent to") + ": " + sercom.SerCom_FogCannon.ToYDHMS_NoCor_String(sercom.IntelliBox_Data.lifetime_counter);

                // RTC:
                //
                textBox_RTC.Text = (sercom.IntelliBox_Data.now.year).ToString() + "-" + (sercom.IntelliBox_Data.now.month).ToString("00") + "-" + (sercom.IntelliBox_Data.now.day).ToString("00") + " " +
                                    (sercom.IntelliBox_Data.now.hour).ToString("00") + ":" + (sercom.IntelliBox_Data.now.minute).ToString("00") + ":" + (sercom.IntelliBox_Data.now.second).ToString("00") + "\r\n";
                // Adds a warning line under the time whenever RTC_tid_valid is clear.
                if (!sercom.IntelliBox_Data.Flags.RTC_tid_valid) textBox_RTC.Text += Language.Translate_Text("IntelliBoxStatusMonitor", "Time setting lost");

                // System State:
                switch (sercom.IntelliBox_Data.States.Main_State)
                {
                    // Maps Main_State codes to translated texts; 6 and any other unlisted value
                    // fall to the default case.
                    case (0): textBox_SystemState.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "System StartUp"); break; // MAIN_STATE_SW_INITALISATION

                    case (1): textBox_SystemState.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "System Disabled"); break; // MAIN_STATE_DISABLED

                    case (2): textBox_SystemState.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "System Enabled"); break; // MAIN_STATE_ENABLED

                    case (3): textBox_SystemState.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Alarm Released"); break; // MAIN_STATE_ALARM_RELEASE

                    case (4): textBox_SystemState.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Fire Alarm"); break; // MAIN_STATE_FIRE_STATE

                    case (5): textBox_SystemState.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Panic Release"); break; // MAIN_STATE_PANIC_STATE

                    case (7): textBox_SystemState.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "System Blocked"); break; // MAIN_STATE_BLOCK

                    // Unknown states blank the box instead of keeping the previous text.
                    default: textBox_SystemState.Text = ""; break;

                }

                // Cleared only after painting, so the next tick waits for a new reply.
                Data_Opdateret = false;
            }
            else
            {
                // Example: the last repaint was at t=0 and this tick runs at t=5.2 s with no new
                // data, so 5.2 > 5 and the form shuts down.
                if((DateTime.Now - Last_Updated).TotalSeconds > 5) // no response for more than 5 seconds
                {
                    // Modal; the timer is already off, so no ticks stack up behind it.
                    MessageBox.Show(Language.Translate_Text("IntelliBoxRemoteDesktop", "Connection to IntelliBox Lost!"));
                    // Close again...
                    TrådRun = false;
                    // Same stop sequence as FormClosing; the Close below raises FormClosing, which
                    // runs it again.
                    while (TrådRunning)
                    {
                        Application.DoEvents();
                    }
                    if (MimeNex.Properties.Settings.Default.DefaultComport == "LAN")
                    {
                        sercom.Stop_Client();
                    }
                    else
                    {
                        sercom.CloseComport();
                    }
                    timer1.Enabled = false;

                    Close();
                    // Returns early, so the timer is not re-armed on a closing form.
                    return;
                }
            }
            // Re-arms the timer for the next tick when the form stays open.
            timer1.Enabled = true;
        }

        private void Form_IntelliBox_Status_Monitor_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so the translated captions replace the designer's English texts
            // once the form is visible.
            Opsæt_FormText();
        }

        void Opsæt_FormText()
        {
            // Each group box is matched to its caption key by its designer text.
            this.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "IntelliBox Status Monitor");

            groupBox3.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "IntelliBox Info:");
            groupBox5.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "LifeTime information:");
            groupBox6.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Real Time Clock:");
            groupBox7.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "System State:");
            groupBox4.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Supply Voltage:");


            groupBox1.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Inputs:");
            groupBox2.Text = Language.Translate_Text("IntelliBoxStatusMonitor", "Outputs:");

        }

        // Thread der opdatere data fra IntelliBoxen:
        public void thread_OpdaterData()
        {
            // Set first, so a close request arriving right away still waits for this loop.
            TrådRunning = true;
            DateTime forrige = new DateTime();
            DateTime sendt = new DateTime();
            // The gap is measured from the last successful reply, because forrige only moves on
            // success, so after a failure the next request goes out at the next check.
            int timeout = 250; // 250 millisekunder interval mellem requests
            forrige = DateTime.Now;
            Lost_Telegrams = 0;
            while (TrådRun)
            {
                if ((DateTime.Now - forrige).TotalMilliseconds > timeout)
                {
                    sendt = DateTime.Now;
                    // A true result is treated as a received reply with fresh data in
                    // IntelliBox_Data.
                    if (sercom.Send_Unit_Status_Request(MimeNex.Properties.Settings.Default.DefaultComport))
                    {
                        // Modtog svar :-)
                        Response_Tid = DateTime.Now - sendt;
                        // Example: the previous reply came at 0 ms and this one at 360 ms, giving
                        // 360 ms.
                        Update_Interval = DateTime.Now - forrige;
                        forrige = DateTime.Now;
                        Data_Opdateret = true;
                    }
                    else
                        Lost_Telegrams++; // Data ikke opdateret - vi har mistet svaret :-(
                    // Counted for every request, whether answered or lost.
                    Telegrams_Total++;
                }
                // Checks happen every 100 ms, so after a reply the next request is sent about 300
                // ms later, because the 100 ms and 200 ms checks do not exceed 250.
                Thread.Sleep(100);
            }
            // Lets the waiting close loops in FormClosing and timer1_Tick continue.
            TrådRunning = false;
        }


    } // End Class
}// End namespace
