/*
 * Mirrors a remote unit's display and LED in a window and sends its six keys back through a shared
 * SerCom object. Load opens the LAN client or COM port and starts a background thread that polls
 * SerCom and raises Data_Opdateret after each successful exchange. The timer_Opdater tick on the
 * UI thread picks up that flag, copies Remote_Desktop_Data into the controls and clears the flag.
 * A separate LED timer animates the oval from led_mode. TrådRun asks the thread to stop and
 * TrådRunning reports that it has stopped, so both closing paths wait on TrådRunning before
 * closing the connection.
 */
using System.Threading;

namespace MimeNex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form_Remote_Desktop : Form
    {
        /// <summary>
        /// Static, like SetupDataHandler below, so every instance of the form shares it; it turns
        /// Selected_IP_Endpoint into the LAN remote endpoint in Load.
        /// </summary>
        private static Class_Endpoint_Data_Handler Endpoint_Data_Handler = new Class_Endpoint_Data_Handler(SetupDataHandler);
        /// <summary>
        /// Last display text written to the textbox, compared each update tick so unchanged frames
        /// are not reassigned.
        /// </summary>
        private string old_textbox_string = "";
        private Thread Thread_Opdater;
        private Class_SerCom_IntelliBox_IPCard SerCom;
        /// <summary>
        /// Static, so each constructor call replaces the value seen by all instances.
        /// </summary>
        private static Class_SetupDataHandler SetupDataHandler;
        private Class_Language Language;

        #region keyboardLed_vars

        /// <summary>
        /// LED animation state, changed only by control_keyboard_leds on the UI timer.
        /// </summary>
        private _KB_LEDS keyboard_leds;
        /// <summary>
        /// Ordinals 0 to 13 are compared against the byte SerCom.Remote_Desktop_Data.led_mode, so
        /// the member order must match the values the unit sends.
        /// </summary>
        private enum LEDMODES
        {
            LEDS_OFF = 0,
            RED_BLINK_PER,
            RED_BLINK_FAST,
            RED_BLINK_VERY_FAST,
            RED_BLINK_SLOW,
            RED_ON,
            GREEN_BLINK_PER,
            GREEN_BLINK_FAST,
            GREEN_BLINK_VERY_FAST,
            GREEN_BLINK_SLOW,
            GREEN_ON,
            LEDS_ALTERNATING_FAST,
            LEDS_ALTERNATING_SLOW,
            LEDS_ALTERNATING_MOSTLY_GREEN
        };


        /// <summary>
        /// led_timer_int counts down a whole blink cycle in LED ticks, led_timer_char counts down
        /// the lit part of a cycle, and togglechar holds the phase for the alternating modes.
        /// </summary>
        struct _KB_LEDS
        {
            public Int32 led_timer_int;
            public byte led_timer_char;
            public bool togglechar;
            public bool kb_led_green;
            public bool kb_led_red;
        };

        /// <summary>
        /// Ordinals are the key codes written to Key_Pressed: KEY_NONE 0, UP 1, DOWN 2, LEFT 3,
        /// RIGHT 4, ENTER 5, ESC 6, ERROR 7.
        /// </summary>
        private enum key_map
        {
            KEY_NONE,
            KEY_UP,
            KEY_DOWN,
            KEY_LEFT,
            KEY_RIGHT,
            KEY_ENTER,
            KEY_ESC,
            KEY_ERROR,
        };

        #endregion keyboardLed_vars

        private CustomPaintTextBox customUnderlines;
        /// <summary>
        /// Display_Lines value from the last redraw; a change forces a redraw even when the text is
        /// the same.
        /// </summary>
        private byte old_display_lines;

        public Form_Remote_Desktop(Class_SerCom_IntelliBox_IPCard Cl_SerCom, Class_SetupDataHandler SD)
        {
            // Assigned before Class_Language is built, because that constructor is handed this
            // value.
            SetupDataHandler = SD;

            SerCom = Cl_SerCom;

            Language = new Class_Language(SetupDataHandler);

            InitializeComponent();

            customUnderlines = new CustomPaintTextBox(textBox_Display_Tekst);

            // Ratio of the textbox's current size to its designed 471 by 247; a box now 706 pixels
            // wide gives about 1.5 horizontally.
            customUnderlines.currentDPI_ScaleFactor_X = textBox_Display_Tekst.Size.Width / (float)471;
            customUnderlines.currentDPI_ScaleFactor_Y = textBox_Display_Tekst.Size.Height / (float)247;

            Point led_location = new Point();
            // The designed LED position (740, 22) is multiplied by the same ratios; with 1.5 and
            // 1.0 the oval lands near (1110, 22).
            led_location.X = (int)(740 * customUnderlines.currentDPI_ScaleFactor_X);
            led_location.Y = (int)(22 * customUnderlines.currentDPI_ScaleFactor_Y);

            ovalShape_LED.Location = led_location;
        }

        /// <summary>
        /// TrådRun is the stop request the UI sets to false; TrådRunning is set by the thread
        /// itself and goes false only after its loop has exited.
        /// </summary>
        private bool TrådRun;
        private bool TrådRunning;
        /// <summary>
        /// Timing and counter fields are written by the polling thread and only read by the UI
        /// timer for the link-quality boxes.
        /// </summary>
        public TimeSpan Response_Tid;
        public TimeSpan Update_Interval;
        public DateTime Last_Updated;
        public int Telegrams_Total;
        public int Lost_Telegrams;
        /// <summary>
        /// Set true by the polling thread after a successful exchange and set false by
        /// timer_Opdater once the display has been refreshed.
        /// </summary>
        public bool Data_Opdateret = false;

        private void Form_Remote_Desktop_Shown(object sender, EventArgs e)
        {
            Opdater_Form_Tekst();
        }

        private void Opdater_Form_Tekst()
        {
            using (Graphics currentGraphics = CreateGraphics())
            {
                float currentDPI_ScaleFactor = currentGraphics.DpiX;
            }

            // The window title comes from Language, with "IntelliBox - Remote Desktop" as the text
            // given alongside the key.
            Text = Language.Translate_Text("IntelliBoxRemoteDesktop", "IntelliBox - Remote Desktop");
        }

        private void Form_Remote_Desktop_Load(object sender, EventArgs e)
        {
            // Must be true before the thread starts, or its loop would exit at once.
            TrådRun = true;
            // An Esc that ended an earlier remote desktop on the same SerCom must not end this one.
            SerCom.Escape_Pressed = false;
            Thread_Opdater = new Thread(thread_OpdaterData);

            // The "LAN" setting selects the network client; any other value is treated as a COM
            // port name.
            if (Properties.Settings.Default.DefaultComport == "LAN")
            {
                SerCom.Client_Data.remoteEP = Endpoint_Data_Handler.CreateIPEndPoint(SetupDataHandler.Selected_IP_Endpoint);
                SerCom.Start_Client();
            }
            else if (SerCom.OpenComPort(Properties.Settings.Default.DefaultComport) == false)
            {
                // Returning here skips starting the thread and the update timer; TrådRunning is
                // still false, so the wait in FormClosing ends at once.
                Close();
                return;
            }

            // Starting the clock here keeps the 30 second lost-connection check from firing before
            // the first reply arrives.
            Last_Updated = DateTime.Now;
            Thread_Opdater.Start();
            timer_Opdater.Enabled = true;
        }

        private void Form_Remote_Desktop_FormClosing(object sender, FormClosingEventArgs e)
        {
            TrådRun = false;

            // Pumps messages until the thread finishes its current request and leaves its loop, so
            // the connection is not closed under an exchange in progress.
            while (TrådRunning)
            {
                Application.DoEvents();
            }
            if (Properties.Settings.Default.DefaultComport == "LAN")
            {
                SerCom.Stop_Client();
            }
            else
            {
                SerCom.CloseComport();
            }
            timer_Opdater.Enabled = false;
        }

        private void button_Up_Click(object sender, EventArgs e)
        {
            // Each button stores its key_map code in the shared Remote_Desktop_Data; a later click
            // before it is read overwrites the earlier one.
            SerCom.Remote_Desktop_Data.Key_Pressed = (byte)key_map.KEY_UP;
            Application.DoEvents();
        }

        private void button_Left_Click(object sender, EventArgs e)
        {
            SerCom.Remote_Desktop_Data.Key_Pressed = (byte)key_map.KEY_LEFT;
            Application.DoEvents();
        }

        private void button_Right_Click(object sender, EventArgs e)
        {
            SerCom.Remote_Desktop_Data.Key_Pressed = (byte)key_map.KEY_RIGHT;
            Application.DoEvents();
        }

        private void button_Down_Click(object sender, EventArgs e)
        {
            SerCom.Remote_Desktop_Data.Key_Pressed = (byte)key_map.KEY_DOWN;
            Application.DoEvents();
        }

        private void button_Esc_Click(object sender, EventArgs e)
        {
            SerCom.Remote_Desktop_Data.Key_Pressed = (byte)key_map.KEY_ESC;
            Application.DoEvents();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            SerCom.Remote_Desktop_Data.Key_Pressed = (byte)key_map.KEY_ENTER;
            Application.DoEvents();
        }

        /// <summary>
        /// Runs once per LED timer tick: it counts both timers down, sets the red and green flags
        /// according to led_mode, then paints the oval. An unknown mode value leaves the flags
        /// unchanged.
        /// </summary>
        private void control_keyboard_leds()
        {
            if (keyboard_leds.led_timer_int > 0)
            {
                keyboard_leds.led_timer_int--;
            }

            if (keyboard_leds.led_timer_char > 0)
            {
                keyboard_leds.led_timer_char--;
            }

            switch (SerCom.Remote_Desktop_Data.led_mode)
            {
                case (byte)LEDMODES.LEDS_OFF:

                    keyboard_leds.kb_led_green = false;
                    keyboard_leds.kb_led_red = false;
                    break;

                // Trace: a reset sets 50 and 3; the next two ticks leave char at 2 and 1 (red on),
                // and from the third tick on it is 0 (off). Red is lit for 2 of every 50 ticks.
                case (byte)LEDMODES.RED_BLINK_PER:

                    if (keyboard_leds.led_timer_char > 0)
                    {
                        keyboard_leds.kb_led_red = true;
                    }
                    else
                    {
                        keyboard_leds.kb_led_red = false;
                    }

                    keyboard_leds.kb_led_green = false;

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.led_timer_int = 50;
                        keyboard_leds.led_timer_char = 3;
                    }//RED_BLINK_PER

                    break;
                // With 4 and 2, the first tick after a reset leaves char at 1 (red on) and the
                // next three at 0, so red is lit for 1 of every 4 ticks.
                case (byte)LEDMODES.RED_BLINK_FAST:

                    if (keyboard_leds.led_timer_char > 0)
                    {
                        keyboard_leds.kb_led_red = true;
                    }
                    else
                    {
                        keyboard_leds.kb_led_red = false;
                    }

                    keyboard_leds.kb_led_green = false;

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.led_timer_int = 4;
                        keyboard_leds.led_timer_char = 2;
                    }//RED_BLINK_FAST

                    break;
                // Flips on every tick, so red is lit for one tick and dark for the next.
                case (byte)LEDMODES.RED_BLINK_VERY_FAST:

                    keyboard_leds.kb_led_red = !keyboard_leds.kb_led_red;
                    keyboard_leds.kb_led_green = false;

                    break;//RED_BLINK_VERY_FAST

                // Flips red only when the cycle counter reaches 0 and then reloads 10, so red
                // changes state every 10 ticks.
                case (byte)LEDMODES.RED_BLINK_SLOW:

                    keyboard_leds.kb_led_green = false;

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.kb_led_red = !keyboard_leds.kb_led_red;
                        keyboard_leds.led_timer_int = 10;
                    }//RED_BLINK_SLOW

                    break;
                case (byte)LEDMODES.RED_ON:

                    keyboard_leds.kb_led_red = true;
                    keyboard_leds.kb_led_green = false;

                    break;//RED_ON
                // Same timing as RED_BLINK_PER with green: lit for 2 of every 50 ticks.
                case (byte)LEDMODES.GREEN_BLINK_PER:

                    if (keyboard_leds.led_timer_char > 0)
                    {
                        keyboard_leds.kb_led_green = true;
                    }
                    else
                    {
                        keyboard_leds.kb_led_green = false;
                    }

                    keyboard_leds.kb_led_red = false;

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.led_timer_int = 50;
                        keyboard_leds.led_timer_char = 3;
                    }//GREEN_BLINK_PER

                    break;
                // Same timing as RED_BLINK_FAST with green: lit for 1 of every 4 ticks.
                case (byte)LEDMODES.GREEN_BLINK_FAST:

                    if (keyboard_leds.led_timer_char > 0)
                    {
                        keyboard_leds.kb_led_green = true;
                    }
                    else
                    {
                        keyboard_leds.kb_led_green = false;
                    }

                    keyboard_leds.kb_led_red = false;

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.led_timer_int = 4;
                        keyboard_leds.led_timer_char = 2;
                    }//GREEN_BLINK_FAST

                    break;
                case (byte)LEDMODES.GREEN_BLINK_VERY_FAST:

                    keyboard_leds.kb_led_red = false;
                    keyboard_leds.kb_led_green = !keyboard_leds.kb_led_green;

                    break;//GREEN_BLINK_VERY_FAST

                case (byte)LEDMODES.GREEN_BLINK_SLOW:

                    keyboard_leds.kb_led_red = false;

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.kb_led_green = !keyboard_leds.kb_led_green;
                        keyboard_leds.led_timer_int = 10;
                    }//GREEN_BLINK_SLOW

                    break;

                case (byte)LEDMODES.GREEN_ON:

                    keyboard_leds.kb_led_green = true;
                    keyboard_leds.kb_led_red = false;

                    break;//GREEN_ON

                // Swaps between green and red on every tick; unlike the slow form, this mode never
                // looks at led_timer_int.
                case (byte)LEDMODES.LEDS_ALTERNATING_FAST:

                    keyboard_leds.togglechar = !keyboard_leds.togglechar;

                    if (keyboard_leds.togglechar)
                    {
                        keyboard_leds.kb_led_green = true;
                        keyboard_leds.kb_led_red = false;
                    }
                    else
                    {
                        keyboard_leds.kb_led_green = false;
                        keyboard_leds.kb_led_red = true;
                    }

                    break;//LEDS_ALTERNATING_FAST

                case (byte)LEDMODES.LEDS_ALTERNATING_SLOW:

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.togglechar = !keyboard_leds.togglechar;
                        keyboard_leds.led_timer_int = 10;
                    }//LEDS_ALTERNATING_SLOW

                    if (keyboard_leds.togglechar)
                    {
                        keyboard_leds.kb_led_green = true;
                        keyboard_leds.kb_led_red = false;
                    }
                    else
                    {
                        keyboard_leds.kb_led_green = false;
                        keyboard_leds.kb_led_red = true;
                    }

                    break;//LEDS_ALTERNATING_SLOW

                // The red phase reloads 2 and the green phase reloads 48, so in each 50-tick cycle
                // red shows for 2 ticks and green for 48.
                case (byte)LEDMODES.LEDS_ALTERNATING_MOSTLY_GREEN:

                    if (keyboard_leds.led_timer_int == 0)
                    {
                        keyboard_leds.togglechar = !keyboard_leds.togglechar;

                        if (keyboard_leds.togglechar == false)
                        {
                            keyboard_leds.led_timer_int = 2;
                        }
                        else
                        {
                            keyboard_leds.led_timer_int = 48;
                        }
                    }//LEDS_ALTERNATING_MOSTLY_GREEN

                    if (keyboard_leds.togglechar)
                    {
                        keyboard_leds.kb_led_green = true;
                        keyboard_leds.kb_led_red = false;
                    }
                    else
                    {
                        keyboard_leds.kb_led_green = false;
                        keyboard_leds.kb_led_red = true;
                    }

                    break;//LEDS_ALTERNATING_MOSTLY_GREEN
            }

            // Green is checked first, so it would win if both flags were set; with neither set the
            // oval is light gray.
            if (keyboard_leds.kb_led_green == true)
            {
                ovalShape_LED.FillColor = System.Drawing.Color.LightGreen;
            }
            else if (keyboard_leds.kb_led_red == true)
            {
                ovalShape_LED.FillColor = System.Drawing.Color.Red;
            }
            else
            {
                ovalShape_LED.FillColor = System.Drawing.Color.LightGray;
            }

            Application.DoEvents();
        }

        private void timer_Led_Tick(object sender, EventArgs e)
        {
            // Stopping the timer while the handler runs keeps the DoEvents call in
            // control_keyboard_leds from starting another tick inside this one.
            timer_Led.Enabled = false;

            control_keyboard_leds();

            timer_Led.Enabled = true;
        }

        private void timer_Opdater_Tick_1(object sender, EventArgs e)
        {
            // Disabled for the same reason; the lost-connection path below returns without
            // enabling it again.
            timer_Opdater.Enabled = false;

            if (Data_Opdateret == true)
            {
                Last_Updated = DateTime.Now;
                string tekst = "";
                label_waiting_for_signal.Visible = false;
                textBox_Display_Tekst.Enabled = true;

                // The display is always six buffer entries, each followed by CR LF.
                for (int i = 0; i < 6; i++)
                {
                    tekst = tekst + SerCom.Remote_Desktop_Data.Display_Buffer[i] + "\r\n";
                }

                if (SerCom.Remote_Desktop_Data.Display_Light_On == true)
                {
                    textBox_Display_Tekst.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    textBox_Display_Tekst.BackColor = System.Drawing.Color.LightGray;
                }

                // The text is reassigned, and the line count passed to customUnderlines, only when
                // the text or Display_Lines has changed, so unchanged frames do not repaint the
                // box.
                if (old_textbox_string != tekst || old_display_lines != SerCom.Remote_Desktop_Data.Display_Lines)
                {
                    textBox_Display_Tekst.Text = tekst;

                    customUnderlines.Lines_To_Draw = SerCom.Remote_Desktop_Data.Display_Lines;
                    old_textbox_string = tekst;
                    old_display_lines = SerCom.Remote_Desktop_Data.Display_Lines;
                }

                textBox_updateInterval.Text = Update_Interval.TotalMilliseconds.ToString("0");
                textBox_ResponseTime.Text = Response_Tid.TotalMilliseconds.ToString("0");
                // Shown as lost : total; for example "3 : 150".
                textBox_LostTelegrams.Text = Lost_Telegrams.ToString() + " : " + Telegrams_Total.ToString();

                Data_Opdateret = false;
            }
            else
            {
                // Ends the session after 30 seconds with no successful exchange, or after Esc was
                // pressed on the keyboard. Esc is only checked on ticks with no new data.
                if ((DateTime.Now - Last_Updated).TotalSeconds > 30 || SerCom.Escape_Pressed)
                {
                    MessageBox.Show(Language.Translate_Text("IntelliBoxRemoteDesktop", "Connection to IntelliBox Lost!"));

                    // Same stop-and-wait order as FormClosing; Close then raises FormClosing,
                    // which finds the thread already stopped.
                    TrådRun = false;

                    while (TrådRunning)
                    {
                        Application.DoEvents();
                    }
                    if (Properties.Settings.Default.DefaultComport == "LAN")
                    {
                        SerCom.Stop_Client();
                    }
                    else
                    {
                        SerCom.CloseComport();
                    }
                    timer_Opdater.Enabled = false;
                    Close();

                    return;
                }
                else if ((DateTime.Now - Last_Updated).Seconds > 1)
                {
                    label_waiting_for_signal.Visible = true;
                    textBox_Display_Tekst.Enabled = false;
                    // Forcing LEDS_OFF makes the LED timer paint the oval gray while no signal
                    // arrives.
                    SerCom.Remote_Desktop_Data.led_mode = (byte)LEDMODES.LEDS_OFF;
                }
            }
            timer_Opdater.Enabled = true;
        }

        /// <summary>
        /// Polls SerCom about every 10 ms. Da marks the last success and is reset only when a
        /// request succeeds, so after 28 seconds without one, each pass calls Log_On instead of the
        /// exchange request.
        /// </summary>
        public void thread_OpdaterData()
        {
            TrådRunning = true;

            const int Sample_Tid = 200;
            DateTime Da = new DateTime();
            DateTime Tid_Request = new DateTime();

            Da = DateTime.Now; // Nulstil timeren.
            Lost_Telegrams = 0;

            while (TrådRun == true)
            {
                // Checked before the 200 ms branch, so once 28 seconds have passed without a
                // success the exchange request is not sent.
                if ((DateTime.Now - Da).TotalMilliseconds > 28000) //Hvert 28. sekund
                {
                    Tid_Request = DateTime.Now;
                    if (SerCom.Log_On(Properties.Settings.Default.DefaultComport) == true)
                    {
                        Response_Tid = DateTime.Now - Tid_Request;
                        // Update_Interval is the time since the previous success; a reply under
                        // 200 ms is subtracted. Example: success at t0, request at t0+210 ms,
                        // reply 30 ms later gives 240 − 30 = 210 ms.
                        Update_Interval = DateTime.Now - Da;

                        if (Response_Tid.TotalMilliseconds < Sample_Tid)
                        {
                            Update_Interval -= Response_Tid;
                        }

                        Da = DateTime.Now; // Nulstil timeren.
                        Data_Opdateret = true;
                    }
                    else
                    {
                        // A failed request leaves Da unchanged, so the next pass 10 ms later
                        // retries at once.
                        Lost_Telegrams++;
                    }
                    Telegrams_Total++;
                }
                else if ((DateTime.Now - Da).TotalMilliseconds > Sample_Tid)//Hvert 200. milisekund
                {
                    Tid_Request = DateTime.Now;
                    if (SerCom.Send_Unit_Remote_Desktop_Exchange_Request(Properties.Settings.Default.DefaultComport) == true)
                    {
                        Response_Tid = DateTime.Now - Tid_Request;
                        Update_Interval = DateTime.Now - Da;

                        if (Response_Tid.TotalMilliseconds < Sample_Tid)
                        {
                            Update_Interval -= Response_Tid;
                        }

                        Da = DateTime.Now; // Nulstil timeren.

                        Data_Opdateret = true;
                    }
                    else
                    {
                        Lost_Telegrams++;
                    }
                    Telegrams_Total++;
                }

                Thread.Sleep(10);
            }
            // Lets the UI's wait loops in FormClosing and timer_Opdater end.
            TrådRunning = false;
        }

        /// <summary>
        /// Double-clicking the picture shows or hides the link-quality group, which starts hidden.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            if (groupBox_LinkQuality.Visible == false)
            {
                groupBox_LinkQuality.Visible = true;
            }
            else
            {
                groupBox_LinkQuality.Visible = false;
            }
        }

        private void Form_Remote_Desktop_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 27 is the Escape key. KeyPreview is set on the form, so this fires even
            // when a child control has focus.
            if (e.KeyValue == 27)
            {
                SerCom.Escape_Pressed = true;
            }
        }
    }
}
