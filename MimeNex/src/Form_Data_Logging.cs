/*
 * Records a device's values, and optionally Pico_Log temperature readings, as semicolon-separated
 * rows in a CSV file, and shows those readings live in the window. A background thread started at
 * Load keeps initialising and scanning Pico_Log into Pico_Log.Channel_Data, steered by shared
 * flags the UI sets. The UI timer timer1 only reads that shared state to refresh the reading boxes
 * and the logging status. The start button writes the header and the first row, then a
 * System.Timers.Timer appends one row per log interval. Channel switches, names, the interval and
 * the file path are restored from Settings at Load and saved back on each change. FormClosing
 * stops the recording and the worker, and waits for the worker before the form goes.
 */
using MimeNex.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_Data_Logging : Form
    {
        /// <summary>
        /// Source of every row's non-Pico columns. It is read from the row timer's thread, and its
        /// ComFejl flag decides whether those ten columns are filled or written empty.
        /// </summary>
        public Class_SerCom_FogCannon SerCom;
        public Class_SetupDataHandler SetupDataHandler;
        /// <summary>
        /// Runs Thread_Opdater_Pico_Data. It is created and started at the end of Load, and it ends
        /// when Logging_Thread_OK_To_Run is cleared.
        /// </summary>
        Thread Thread_Opdater;
        /// <summary>
        /// Drives row writing. Its Elapsed handler runs on a thread-pool thread, not the UI thread,
        /// and its interval is the log interval box converted to milliseconds.
        /// </summary>
        private System.Timers.Timer Save_Data_Timer = new System.Timers.Timer();
        /// <summary>
        /// Set when a recording starts, and shown in the information box as the start time and as
        /// the base of the elapsed time.
        /// </summary>
        private DateTime Logging_Started_Time;
        /// <summary>
        /// Row number written as the first column. It is reset to 0 on start and incremented before
        /// each write attempt, so the first row is 1.
        /// </summary>
        private uint Nbr_Samples_Recorded;

        /// <summary>
        /// True while recording. The start/stop button toggles it, and a failed write or closing
        /// the form clears it. The channel and enable click handlers check it and refuse any change
        /// during a recording.
        /// </summary>
        public bool DataLogging_Running;

        /// <summary>
        /// Holds per-channel enable flags and the latest readings. In both Channel_Enabled and
        /// Channel_Data, index 0 is the cold junction and indexes 1 to 8 are channels 1 to 8.
        /// </summary>
        public Class_Pico_Log Pico_Log = new Class_Pico_Log();

        /// <summary>
        /// Set by the UI whenever the enable switch or a channel checkbox changes. The worker
        /// thread then calls TC_08_Init and clears the flag only when that call succeeds.
        /// </summary>
        public bool Active_Channels_Changed;
        public bool Pico_Log_Found;
        /// <summary>
        /// Written by the worker thread just before each scan. Conversion_Time is the gap between
        /// the starts of two consecutive scans, and timer1_Tick displays it.
        /// </summary>
        DateTime Last_Sample_Time;
        TimeSpan Conversion_Time;

        /// <summary>
        /// Handshake with the worker. Clearing Logging_Thread_OK_To_Run ends its loop after the
        /// current step. The worker clears Logging_Thread_Running only after Close_TC_08, and
        /// FormClosing waits for that.
        /// </summary>
        public bool Logging_Thread_OK_To_Run = true;
        public bool Logging_Thread_Running = true;
        /// <summary>
        /// Result of the latest Scan_Active_Channels call. The display and the no-contact countdown
        /// treat only the value 1 as good data.
        /// </summary>
        public short Pico_Log_Data_Status;
        /// <summary>
        /// Counts down failed scans. It starts at 0, so a failure before any good scan flags no
        /// contact at once. Each good scan resets it to 10.
        /// </summary>
        public short Pico_Log_No_Contact_Timeout_Timer;
        /// <summary>
        /// Set after too many failed scans. It makes the worker run TC_08_Init again, and it makes
        /// the row writer leave out the Pico columns.
        /// </summary>
        public bool Pico_Log_No_Contact;

        /// <summary>
        /// Stores the serial handler, connects the row timer and starts timer1. The designer sets
        /// no interval on timer1, so it ticks on the UI thread at the WinForms default of 100 ms.
        /// </summary>
        public Form_Data_Logging(Class_SerCom_FogCannon sc)
        {
            SerCom = sc;
            InitializeComponent();
            Save_Data_Timer.Elapsed += Save_Data_Timer_Elapsed;
            timer1.Enabled = true;           
        }

        /// <summary>
        /// Restores the saved captions, switches, interval and file path, then sets every control's
        /// Enabled state to match. Only after that does it start the worker, so the worker's first
        /// step sees the loaded channel flags.
        /// </summary>
        private void Form_Data_Logging_Load(object sender, EventArgs e)
        {
            textBox_Channel_Name_1.Text = Settings.Default.Pico_Log_Channel_Caption_1;
            textBox_Channel_Name_2.Text = Settings.Default.Pico_Log_Channel_Caption_2;
            textBox_Channel_Name_3.Text = Settings.Default.Pico_Log_Channel_Caption_3;
            textBox_Channel_Name_4.Text = Settings.Default.Pico_Log_Channel_Caption_4;
            textBox_Channel_Name_5.Text = Settings.Default.Pico_Log_Channel_Caption_5;
            textBox_Channel_Name_6.Text = Settings.Default.Pico_Log_Channel_Caption_6;
            textBox_Channel_Name_7.Text = Settings.Default.Pico_Log_Channel_Caption_7;
            textBox_Channel_Name_8.Text = Settings.Default.Pico_Log_Channel_Caption_8;

            // Setting Checked from code works even though AutoCheck is off, and it raises no
            // Click, so nothing is saved back here. A change from false to true does raise
            // CheckedChanged, which sets Active_Channels_Changed.
            checkBox_Enable_PicoLog.Checked = Settings.Default.Pico_Logging_Enabled;
            checkBox_Channel_Enable_1.Checked = Settings.Default.Pico_logging_Channel_Enable_1;
            checkBox_Channel_Enable_2.Checked = Settings.Default.Pico_logging_Channel_Enable_2;
            checkBox_Channel_Enable_3.Checked = Settings.Default.Pico_logging_Channel_Enable_3;
            checkBox_Channel_Enable_4.Checked = Settings.Default.Pico_logging_Channel_Enable_4;
            checkBox_Channel_Enable_5.Checked = Settings.Default.Pico_logging_Channel_Enable_5;
            checkBox_Channel_Enable_6.Checked = Settings.Default.Pico_logging_Channel_Enable_6;
            checkBox_Channel_Enable_7.Checked = Settings.Default.Pico_logging_Channel_Enable_7;
            checkBox_Channel_Enable_8.Checked = Settings.Default.Pico_logging_Channel_Enable_8;
            checkBox_Channel_Enable_Cold_Junction.Checked = Settings.Default.Pico_logging_Channel_Enable_Cold_Junction;

            textBox_LogInterval.Text = Settings.Default.Pico_Logging_Default_Logging_Interval;


            // With Pico logging on, every channel checkbox is usable. Each channel's name box,
            // reading box and Pico_Log flag follow that channel's checkbox.
            if (Settings.Default.Pico_Logging_Enabled)
            {
                checkBox_Channel_Enable_1.Enabled = true;
                checkBox_Channel_Enable_2.Enabled = true;
                checkBox_Channel_Enable_3.Enabled = true;
                checkBox_Channel_Enable_4.Enabled = true;
                checkBox_Channel_Enable_5.Enabled = true;
                checkBox_Channel_Enable_6.Enabled = true;
                checkBox_Channel_Enable_7.Enabled = true;
                checkBox_Channel_Enable_8.Enabled = true;
                checkBox_Channel_Enable_Cold_Junction.Enabled = true;

                textBox_Channel_Name_1.Enabled = checkBox_Channel_Enable_1.Checked;
                textBox_Channel_Name_2.Enabled = checkBox_Channel_Enable_2.Checked;
                textBox_Channel_Name_3.Enabled = checkBox_Channel_Enable_3.Checked;
                textBox_Channel_Name_4.Enabled = checkBox_Channel_Enable_4.Checked;
                textBox_Channel_Name_5.Enabled = checkBox_Channel_Enable_5.Checked;
                textBox_Channel_Name_6.Enabled = checkBox_Channel_Enable_6.Checked;
                textBox_Channel_Name_7.Enabled = checkBox_Channel_Enable_7.Checked;
                textBox_Channel_Name_8.Enabled = checkBox_Channel_Enable_8.Checked;
                textBox_Channel_Name_Cold_Junction.Enabled = checkBox_Channel_Enable_Cold_Junction.Checked;


                // Chained assignment: the checkbox state goes to the reading box's Enabled and
                // then to the Pico_Log flag, so the two always match.
                Pico_Log.Channel_Enabled[1] = textBox_T1.Enabled = checkBox_Channel_Enable_1.Checked;
                Pico_Log.Channel_Enabled[2] = textBox_T2.Enabled = checkBox_Channel_Enable_2.Checked;
                Pico_Log.Channel_Enabled[3] = textBox_T3.Enabled = checkBox_Channel_Enable_3.Checked;
                Pico_Log.Channel_Enabled[4] = textBox_T4.Enabled = checkBox_Channel_Enable_4.Checked;
                Pico_Log.Channel_Enabled[5] = textBox_T5.Enabled = checkBox_Channel_Enable_5.Checked;
                Pico_Log.Channel_Enabled[6] = textBox_T6.Enabled = checkBox_Channel_Enable_6.Checked;
                Pico_Log.Channel_Enabled[7] = textBox_T7.Enabled = checkBox_Channel_Enable_7.Checked;
                Pico_Log.Channel_Enabled[8] = textBox_T8.Enabled = checkBox_Channel_Enable_8.Checked;
                Pico_Log.Channel_Enabled[0] = textBox_T_Cold_Junction.Enabled = checkBox_Channel_Enable_Cold_Junction.Checked;

                // Forces the worker to run TC_08_Init with these channel flags on its first pass.
                Active_Channels_Changed = true;                
            }
            else
            {
                // With Pico logging off, every channel control and Pico_Log flag is disabled. The
                // Checked states loaded above stay as they are, so they take effect again when
                // logging is switched on.
                checkBox_Channel_Enable_1.Enabled = false;
                checkBox_Channel_Enable_2.Enabled = false;
                checkBox_Channel_Enable_3.Enabled = false;
                checkBox_Channel_Enable_4.Enabled = false;
                checkBox_Channel_Enable_5.Enabled = false;
                checkBox_Channel_Enable_6.Enabled = false;
                checkBox_Channel_Enable_7.Enabled = false;
                checkBox_Channel_Enable_8.Enabled = false;
                checkBox_Channel_Enable_Cold_Junction.Enabled = false;

                textBox_Channel_Name_1.Enabled = false;
                textBox_Channel_Name_2.Enabled = false;
                textBox_Channel_Name_3.Enabled = false;
                textBox_Channel_Name_4.Enabled = false;
                textBox_Channel_Name_5.Enabled = false;
                textBox_Channel_Name_6.Enabled = false;
                textBox_Channel_Name_7.Enabled = false;
                textBox_Channel_Name_8.Enabled = false;
                textBox_Channel_Name_Cold_Junction.Enabled = false;

                Pico_Log.Channel_Enabled[1] = textBox_T1.Enabled = false;
                Pico_Log.Channel_Enabled[2] = textBox_T2.Enabled = false;
                Pico_Log.Channel_Enabled[3] = textBox_T3.Enabled = false;
                Pico_Log.Channel_Enabled[4] = textBox_T4.Enabled = false;
                Pico_Log.Channel_Enabled[5] = textBox_T5.Enabled = false;
                Pico_Log.Channel_Enabled[6] = textBox_T6.Enabled = false;
                Pico_Log.Channel_Enabled[7] = textBox_T7.Enabled = false;
                Pico_Log.Channel_Enabled[8] = textBox_T8.Enabled = false;
                Pico_Log.Channel_Enabled[0] = textBox_T_Cold_Junction.Enabled = false;
            }
            // saveFileDialog1.FileName, not the text box, is the path the writers open, so both
            // are set from the same setting.
            textBox_FileName.Text = Settings.Default.Pico_Logging_Data_File_Name;
            saveFileDialog1.FileName = Settings.Default.Pico_Logging_Data_File_Name;

            // The worker loops until FormClosing clears Logging_Thread_OK_To_Run, and it reads the
            // flags and Pico_Log state set above.
            Thread_Opdater = new Thread(Thread_Opdater_Pico_Data);
            Thread_Opdater.Start();

        }

        /// <summary>
        /// Lets the user pick the CSV path and stores it in settings. The dialog's return value is
        /// not read; only an empty FileName stops the update.
        /// </summary>
        private void button_File_Select_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "csv files(*.csv)|*.csv";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return;
            }
            textBox_FileName.Text = saveFileDialog1.FileName;
            Settings.Default.Pico_Logging_Data_File_Name = textBox_FileName.Text;
            Settings.Default.Save();

        }

        /// <summary>
        /// Runs on the UI thread on every timer1 tick and only reads state set by the other
        /// threads. The button and the information box follow DataLogging_Running. Each reading box
        /// shows its Channel_Data value when its channel is checked and the last status is 1, and
        /// shows "-" otherwise.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            String Information_String = "";
            // The information text is rebuilt only while logging, so after a stop it keeps the
            // last text shown.
            if (DataLogging_Running)
            {
                button_Start_Stop_Logging.Text = "Stop";
                button_Start_Stop_Logging.BackColor = Color.LightGreen;
                // Elapsed time uses the format dd' 'hh:mm:ss, so 1 day, 2 h, 3 min and 4 s shows
                // as "01 02:03:04".
                Information_String = "Data Logging started at: " +
                    Logging_Started_Time.ToShortDateString() + " - " +
                    Logging_Started_Time.ToShortTimeString() +
                    "\r\nTime Elapsed: " + (DateTime.Now - Logging_Started_Time).ToString(@"dd' 'hh\:mm\:ss") +
                    "\r\nNbr Samples recorded: " + Nbr_Samples_Recorded.ToString() + "\r\n";

                textBox_Information.Text = Information_String;
            }
            else
            {
                button_Start_Stop_Logging.Text = "Start";
                button_Start_Stop_Logging.BackColor = Color.LightGray;
            }
            // Inside this branch Pico logging is checked. So each reading box below turns white
            // when the last status is 1 and red otherwise, whichever of the two condition forms it
            // uses.
            if (checkBox_Enable_PicoLog.Checked)
            {
                if (checkBox_Channel_Enable_1.Checked && Pico_Log_Data_Status == 1)
                {
                    // One decimal in the current culture, e.g. 23.46 shows as 23.5˚C, with the
                    // culture's decimal mark.
                    textBox_T1.Text = Pico_Log.Channel_Data[1].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T1.Text = "-";
                }
                if (Pico_Log_Data_Status == 1)
                {
                    textBox_T1.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T1.BackColor = Color.Red;
                    }
                }


                if (checkBox_Channel_Enable_2.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T2.Text = Pico_Log.Channel_Data[2].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T2.Text = "-";
                }
                if (Pico_Log_Data_Status == 1)
                {
                    textBox_T2.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T2.BackColor = Color.Red;
                    }
                }


                if (checkBox_Channel_Enable_3.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T3.Text = Pico_Log.Channel_Data[3].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T3.Text = "-";
                }
                if (Pico_Log_Data_Status == 1 || !checkBox_Enable_PicoLog.Checked)
                {
                    textBox_T3.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T3.BackColor = Color.Red;
                    }
                }


                if (checkBox_Channel_Enable_4.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T4.Text = Pico_Log.Channel_Data[4].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T4.Text = "-";
                }
                if (Pico_Log_Data_Status == 1 || !checkBox_Enable_PicoLog.Checked)
                {
                    textBox_T4.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T4.BackColor = Color.Red;
                    }
                }


                if (checkBox_Channel_Enable_5.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T5.Text = Pico_Log.Channel_Data[5].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T5.Text = "-";
                }
                if (Pico_Log_Data_Status == 1 || !checkBox_Enable_PicoLog.Checked)
                {
                    textBox_T5.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T5.BackColor = Color.Red;
                    }
                }


                if (checkBox_Channel_Enable_6.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T6.Text = Pico_Log.Channel_Data[6].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T6.Text = "-";
                }
                if (Pico_Log_Data_Status == 1 || !checkBox_Enable_PicoLog.Checked)
                {
                    textBox_T6.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T6.BackColor = Color.Red;
                    }
                }


                if (checkBox_Channel_Enable_7.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T7.Text = Pico_Log.Channel_Data[7].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T7.Text = "-";
                }
                if (Pico_Log_Data_Status == 1)
                {
                    textBox_T7.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T7.BackColor = Color.Red;
                    }
                }


                if (checkBox_Channel_Enable_8.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T8.Text = Pico_Log.Channel_Data[8].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T8.Text = "-";
                }
                if (Pico_Log_Data_Status == 1)
                {
                    textBox_T8.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T8.BackColor = Color.Red;
                    }
                }


                // The cold junction reading comes from index 0 of Channel_Data.
                if (checkBox_Channel_Enable_Cold_Junction.Checked && Pico_Log_Data_Status == 1)
                {
                    textBox_T_Cold_Junction.Text = Pico_Log.Channel_Data[0].ToString("0.0") + "˚C";
                }
                else
                {
                    textBox_T_Cold_Junction.Text = "-";
                }
                if (Pico_Log_Data_Status == 1)
                {
                    textBox_T_Cold_Junction.BackColor = Color.White;
                }
                else
                {
                    if (checkBox_Enable_PicoLog.Checked)
                    {
                        textBox_T_Cold_Junction.BackColor = Color.Red;
                    }
                }



                // N0 rounds to whole milliseconds with group separators, e.g. 1234.6 ms shows as
                // 1,235ms in an English culture. The first scan measures from the default
                // Last_Sample_Time, so that one value is far larger than later ones.
                if (Pico_Log_Data_Status == 1)
                {
                    textBox_Conversion_Time.BackColor = Color.White;
                    textBox_Conversion_Time.Text = (Conversion_Time.TotalMilliseconds).ToString("N0") + "ms";
                }
                else
                {
                    textBox_Conversion_Time.BackColor = Color.Red;
                    textBox_Conversion_Time.Text = "No Data";
                }
            }
            else
            {
                // With Pico logging off, only the texts are reset here; the conversion box alone
                // also gets its background set back to white.
                textBox_T1.Text = "-";
                textBox_T2.Text = "-";
                textBox_T3.Text = "-";
                textBox_T4.Text = "-";
                textBox_T5.Text = "-";
                textBox_T6.Text = "-";
                textBox_T7.Text = "-";
                textBox_T8.Text = "-";
                textBox_T_Cold_Junction.Text = "-";
                textBox_Conversion_Time.BackColor = Color.White;
                textBox_Conversion_Time.Text = "-";
            }
        }

        private void Save_Data_Timer_Elapsed(object source, ElapsedEventArgs e)
        {
            // Turning the timer off before writing keeps a slow write from overlapping the next
            // Elapsed. The next interval counts from when the timer is turned back on, so rows are
            // spaced by the interval plus the write time.
            Save_Data_Timer.Enabled = false;
            Save_data_To_File();
            // The timer is re-enabled only while logging runs, so a stop, a close or a failed
            // write (its catch block clears the flag) ends the recording.
            Save_Data_Timer.Enabled = DataLogging_Running;
        }


        /// <summary>
        /// Appends one row: the sample number, a timestamp with milliseconds, ten SerCom values,
        /// then the Pico columns. The start handler calls it once on the UI thread, and after that
        /// the row timer calls it from its own thread.
        /// </summary>
        void Save_data_To_File()
        {
            StreamWriter sw = null;
            // Counted before the write, so an attempt that fails still uses up a number.
            Nbr_Samples_Recorded++;


            try
            {
                // Append mode keeps the header and earlier rows. Only the start handler opens the
                // file with overwrite. A file that cannot be opened ends the logging as a failed
                // write does.
                sw = new StreamWriter(saveFileDialog1.FileName, true);
                string Pico_String;
                // Pico columns are added only when Pico logging is on and contact is not lost.
                // Otherwise the row ends after AvgHeatingPower, while the header still lists the
                // channel names.
                if (checkBox_Enable_PicoLog.Checked && !Pico_Log_No_Contact)
                { 

                    // Built the same way as the header tail: a leading ";", then channel 1 without
                    // one, so values line up with the names. Example: with only channels 2 and 3
                    // on, this gives ";;21.3;22.0", matching the header tail ";;Name2;Name3" with
                    // one empty column.
                    Pico_String = ";";
                    if (checkBox_Channel_Enable_1.Checked)
                    { Pico_String += Pico_Log.Channel_Data[1].ToString("0.0"); }
                    if (checkBox_Channel_Enable_2.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[2].ToString("0.0"); }
                    if (checkBox_Channel_Enable_3.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[3].ToString("0.0"); }
                    if (checkBox_Channel_Enable_4.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[4].ToString("0.0"); }
                    if (checkBox_Channel_Enable_5.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[5].ToString("0.0"); }
                    if (checkBox_Channel_Enable_6.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[6].ToString("0.0"); }
                    if (checkBox_Channel_Enable_7.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[7].ToString("0.0"); }
                    if (checkBox_Channel_Enable_8.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[8].ToString("0.0"); }
                    if (checkBox_Channel_Enable_Cold_Junction.Checked)
                    { Pico_String += ";" + Pico_Log.Channel_Data[0].ToString("0.0"); }
                }
                else
                {
                    Pico_String = "";
                }
                // With ComFejl false the ten serial values are written. Numbers use the current
                // culture, and the semicolon separator keeps a comma decimal mark from splitting a
                // field.
                if (!SerCom.ComFejl)
                {
                    sw.WriteLine(Nbr_Samples_Recorded.ToString() + ";" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + ";" +
                                SerCom.AnalogData.TC_Spids_temperatur.ToString("0.0") + ";" + SerCom.AnalogData.Board_Temperatur.ToString("0.0") + ";" +
                                SerCom.Status_Data.PumpActive.ToString() + ";" + SerCom.Status_Data.Initial_Temperature_Drop_Detected.ToString() + ";" +
                                SerCom.AnalogData.Current_Pump_Speed.ToString() + ";" + SerCom.AnalogData.FogTime.ToString() + ";" +
                                SerCom.væskestand.ToString() + ";" + SerCom.AnalogData.Batterispænding.ToString("0.00") + ";" + SerCom.AnalogData.HeatOnPct.ToString() + ";" +
                                SerCom.AnalogData.Avarage_Heating_Power.ToString() + Pico_String);
                }
                else
                {
                    // Ten semicolons after the timestamp give ten empty fields, so the row still
                    // fills the header's twelve base columns before the Pico part.
                    sw.WriteLine(Nbr_Samples_Recorded.ToString() + ";" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + ";;;;;;;;;;" + Pico_String);
                }
                // Closing after each row flushes it, so the file holds every row already written.
                sw.Close();
            }
            catch (Exception exc)
            {
                // Any exception stops the recording, including one from opening the file. The
                // timer goes off and the flag is cleared, so the Elapsed handler does not
                // re-enable it.
                Save_Data_Timer.Enabled = false;
                DataLogging_Running = false;
                sw?.Close();
                // This may run on the timer's thread, so the reason is shown from the form's own.
                BeginInvoke(new Action(() => MessageBox.Show(exc.Message)));
            }
        }


        /// <summary>
        /// Toggles recording. Starting parses and saves the interval, rewrites the file with a
        /// header, writes the first row at once and enables the timer. Stopping only disables the
        /// timer. Each failure path clears DataLogging_Running and returns before the timer is
        /// enabled.
        /// </summary>
        private void button_Start_Stop_Logging_Click(object sender, EventArgs e)
        {

            // XOR with true flips the flag, so the same button both starts and stops a recording.
            DataLogging_Running ^= true;
            if (DataLogging_Running)
            {
                //Opdaterings interval;
                try
                {                    
                     // Seconds become milliseconds, parsed in the current culture: with a comma
                     // decimal mark, "0,1" gives 100 ms and "2,5" gives 2500 ms. Text that does
                     // not parse, or "0", which the timer rejects as an interval, ends in the
                     // outer catch.
                     Save_Data_Timer.Interval = (uint)(Convert.ToSingle(textBox_LogInterval.Text) * 1000.0f);
                    Settings.Default.Pico_Logging_Default_Logging_Interval = textBox_LogInterval.Text;
                    Settings.Default.Save();
                    // Intervals under 100 ms, e.g. "0,05" giving 50, are raised to 100 ms, and the
                    // box is reset to the default text.
                    if (Save_Data_Timer.Interval < 100.0)
                    {
                        MessageBox.Show("Data recording at intervals faster than 100ms is meaningless.\r\n Interval set to default 100ms");
                        textBox_LogInterval.Text = "0,1";
                        Save_Data_Timer.Interval = 100.0;
                    }
                    Logging_Started_Time = DateTime.Now;
                    Nbr_Samples_Recorded = 0;

                    try
                    {
                        // Overwrite mode: each start empties the chosen file and writes a new
                        // header, which Save_data_To_File then appends to.
                        StreamWriter sw = new StreamWriter(saveFileDialog1.FileName, false);
                        String Pico_String;
                        // Mirrors the row builder in Save_data_To_File, with the same order and
                        // the same leading separators, so names and values line up. Change the two
                        // together.
                        if (checkBox_Enable_PicoLog.Checked)
                        {
                            Pico_String = ";";
                            if (checkBox_Channel_Enable_1.Checked)
                            { Pico_String += textBox_Channel_Name_1.Text; }
                            if (checkBox_Channel_Enable_2.Checked)
                            { Pico_String += ";" + textBox_Channel_Name_2.Text; }
                            if (checkBox_Channel_Enable_3.Checked)
                            { Pico_String += ";" + textBox_Channel_Name_3.Text; }
                            if (checkBox_Channel_Enable_4.Checked)
                            { Pico_String += ";" + textBox_Channel_Name_4.Text; }
                            if (checkBox_Channel_Enable_5.Checked)
                            { Pico_String += ";" + textBox_Channel_Name_5.Text; }
                            if (checkBox_Channel_Enable_6.Checked)
                            { Pico_String += ";" + textBox_Channel_Name_6.Text; }
                            if (checkBox_Channel_Enable_7.Checked)
                            { Pico_String += ";" + textBox_Channel_Name_7.Text; }
                            if (checkBox_Channel_Enable_8.Checked)
                            { Pico_String += ";" + textBox_Channel_Name_8.Text; }
                            // The cold junction header is the fixed text Cold_Junction, not the
                            // contents of its disabled name box.
                            if (checkBox_Channel_Enable_Cold_Junction.Checked)
                            { Pico_String += ";" + "Cold_Junction"; }
                        }
                        else
                        {
                            Pico_String = "";
                        }

                        sw.WriteLine("SampleNumber;TimeStamp;HeaterTemperature;BoardTemperature;PumpActive;InitialTempDropDetected;CurrentPumpSpeed;FogTime;Fluid_Level;BatteryVoltage;HeatOnPct;AvgHeatingPower" + Pico_String);
                        sw.Close();
                    }
                    catch (Exception exc)
                    {
                        // A file that cannot be created cancels the start and clears the
                        // information box.
                        MessageBox.Show(exc.Message);
                        DataLogging_Running = false;
                        textBox_Information.Text = "";
                        return;
                    }
                }
                catch
                {
                    // Catches failures from parsing the interval, setting it and saving the
                    // setting; the header step has its own catch.
                    MessageBox.Show("Bad Log Interval");
                    DataLogging_Running = false;
                    return;
                }
                // The first row is written right away, so sample 1 carries the start time, and the
                // timer adds the rest.
                Save_data_To_File();
            }
            // Runs on both start and stop; the early returns skip it and leave the timer off.
            Save_Data_Timer.Enabled = DataLogging_Running;
        }

        /// <summary>
        /// Cancelling keeps focus in the box until the ";" is removed. The matching Validated
        /// handler saves the name only after a pass, so a name with ";" never reaches settings or
        /// the CSV header.
        /// </summary>
        private void textBox_Channel_Name_1_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_1.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return; ;
            }
        }

        /// <summary>
        /// Saves the caption each time the box passes validation on losing focus, even when the
        /// text is unchanged.
        /// </summary>
        private void textBox_Channel_Name_1_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_1 = textBox_Channel_Name_1.Text;
            Settings.Default.Save();
        }

        /// <summary>
        /// AutoCheck is off for this box, so the handler flips Checked itself. During a recording
        /// it returns first and the switch stays as it was.
        /// </summary>
        private void checkBox_Enable_PicoLog_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            // The flip raises CheckedChanged, which flags the worker to re-initialise whichever
            // way the switch goes.
            checkBox_Enable_PicoLog.Checked ^= true;

            Settings.Default.Pico_Logging_Enabled = checkBox_Enable_PicoLog.Checked;

            Settings.Default.Save();
            if (Settings.Default.Pico_Logging_Enabled)
            {
                checkBox_Channel_Enable_1.Enabled = true;
                checkBox_Channel_Enable_2.Enabled = true;
                checkBox_Channel_Enable_3.Enabled = true;
                checkBox_Channel_Enable_4.Enabled = true;
                checkBox_Channel_Enable_5.Enabled = true;
                checkBox_Channel_Enable_6.Enabled = true;
                checkBox_Channel_Enable_7.Enabled = true;
                checkBox_Channel_Enable_8.Enabled = true;
                checkBox_Channel_Enable_Cold_Junction.Enabled = true;


                textBox_Channel_Name_1.Enabled = checkBox_Channel_Enable_1.Checked;
                textBox_Channel_Name_2.Enabled = checkBox_Channel_Enable_2.Checked;
                textBox_Channel_Name_3.Enabled = checkBox_Channel_Enable_3.Checked;
                textBox_Channel_Name_4.Enabled = checkBox_Channel_Enable_4.Checked;
                textBox_Channel_Name_5.Enabled = checkBox_Channel_Enable_5.Checked;
                textBox_Channel_Name_6.Enabled = checkBox_Channel_Enable_6.Checked;
                textBox_Channel_Name_7.Enabled = checkBox_Channel_Enable_7.Checked;
                textBox_Channel_Name_8.Enabled = checkBox_Channel_Enable_8.Checked;
                textBox_Channel_Name_Cold_Junction.Enabled = checkBox_Channel_Enable_Cold_Junction.Checked;


                Pico_Log.Channel_Enabled[1] = textBox_T1.Enabled = checkBox_Channel_Enable_1.Checked;
                Pico_Log.Channel_Enabled[2] = textBox_T2.Enabled = checkBox_Channel_Enable_2.Checked;
                Pico_Log.Channel_Enabled[3] = textBox_T3.Enabled = checkBox_Channel_Enable_3.Checked;
                Pico_Log.Channel_Enabled[4] = textBox_T4.Enabled = checkBox_Channel_Enable_4.Checked;
                Pico_Log.Channel_Enabled[5] = textBox_T5.Enabled = checkBox_Channel_Enable_5.Checked;
                Pico_Log.Channel_Enabled[6] = textBox_T6.Enabled = checkBox_Channel_Enable_6.Checked;
                Pico_Log.Channel_Enabled[7] = textBox_T7.Enabled = checkBox_Channel_Enable_7.Checked;
                Pico_Log.Channel_Enabled[8] = textBox_T8.Enabled = checkBox_Channel_Enable_8.Checked;
                Pico_Log.Channel_Enabled[0] = textBox_T_Cold_Junction.Enabled = checkBox_Channel_Enable_Cold_Junction.Checked;
            }
            else
            {
                // Turning off clears every Pico_Log flag along with each checkbox's Enabled state,
                // and leaves Checked untouched.
                Pico_Log.Channel_Enabled[1] = checkBox_Channel_Enable_1.Enabled = false;
                Pico_Log.Channel_Enabled[2] = checkBox_Channel_Enable_2.Enabled = false;
                Pico_Log.Channel_Enabled[3] = checkBox_Channel_Enable_3.Enabled = false;
                Pico_Log.Channel_Enabled[4] = checkBox_Channel_Enable_4.Enabled = false;
                Pico_Log.Channel_Enabled[5] = checkBox_Channel_Enable_5.Enabled = false;
                Pico_Log.Channel_Enabled[6] = checkBox_Channel_Enable_6.Enabled = false;
                Pico_Log.Channel_Enabled[7] = checkBox_Channel_Enable_7.Enabled = false;
                Pico_Log.Channel_Enabled[8] = checkBox_Channel_Enable_8.Enabled = false;
                Pico_Log.Channel_Enabled[0] = checkBox_Channel_Enable_Cold_Junction.Enabled = false;

                textBox_Channel_Name_1.Enabled = false;
                textBox_Channel_Name_2.Enabled = false;
                textBox_Channel_Name_3.Enabled = false;
                textBox_Channel_Name_4.Enabled = false;
                textBox_Channel_Name_5.Enabled = false;
                textBox_Channel_Name_6.Enabled = false;
                textBox_Channel_Name_7.Enabled = false;
                textBox_Channel_Name_8.Enabled = false;
                textBox_Channel_Name_Cold_Junction.Enabled = false;

                textBox_T1.Enabled = false;
                textBox_T2.Enabled = false;
                textBox_T3.Enabled = false;
                textBox_T4.Enabled = false;
                textBox_T5.Enabled = false;
                textBox_T6.Enabled = false;
                textBox_T7.Enabled = false;
                textBox_T8.Enabled = false;
                textBox_T_Cold_Junction.Enabled = false;

            }
        }


        /// <summary>
        /// Channels 2 to 8 repeat the channel 1 Validating and Validated pair, each with its own
        /// caption setting.
        /// </summary>
        private void textBox_Channel_Name_2_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_2 = textBox_Channel_Name_2.Text;
            Settings.Default.Save();
        }

        private void textBox_Channel_Name_2_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_2.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return; ;
            }
        }

        private void textBox_Channel_Name_3_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_3 = textBox_Channel_Name_3.Text;
            Settings.Default.Save();
        }

        private void textBox_Channel_Name_3_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_3.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return; ;
            }
        }

        private void textBox_Channel_Name_4_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_4 = textBox_Channel_Name_4.Text;
            Settings.Default.Save();
        }

        private void textBox_Channel_Name_4_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_4.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return; 
            }
        }

        private void textBox_Channel_Name_5_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_5 = textBox_Channel_Name_5.Text;
            Settings.Default.Save();
        }

        private void textBox_Channel_Name_5_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_5.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return; 
            }
        }

        private void textBox_Channel_Name_6_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_6 = textBox_Channel_Name_6.Text;
            Settings.Default.Save();
        }

        private void textBox_Channel_Name_6_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_6.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return; 
            }
        }

        private void textBox_Channel_Name_7_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_7 = textBox_Channel_Name_7.Text;
            Settings.Default.Save();
        }

        private void textBox_Channel_Name_7_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_7.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return;
            }
        }

        private void textBox_Channel_Name_8_Validated(object sender, EventArgs e)
        {
            Settings.Default.Pico_Log_Channel_Caption_8 = textBox_Channel_Name_8.Text;
            Settings.Default.Save();
        }

        private void textBox_Channel_Name_8_Validating(object sender, CancelEventArgs e)
        {
            if (textBox_Channel_Name_8.Text.Contains(";"))
            {
                MessageBox.Show("Do not use \";\" in Channel name!\r\nIt is used as a data separater in the recorded CSV file.");
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// AutoCheck is off, so the handler toggles the box, saves it, and sets the name box,
        /// reading box and Pico_Log flag to the new state. It is refused while recording because
        /// the header's columns are fixed at start and each row follows the checkboxes.
        /// </summary>
        private void checkBox_Channel_Enable_1_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_1.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_1 = checkBox_Channel_Enable_1.Checked;
            Settings.Default.Save();
            
            Pico_Log.Channel_Enabled[1] = textBox_Channel_Name_1.Enabled = textBox_T1.Enabled = checkBox_Channel_Enable_1.Checked;
            // Makes the worker run TC_08_Init with the new channel set.
            Active_Channels_Changed = true;
        }

        private void checkBox_Channel_Enable_2_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_2.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_2 = checkBox_Channel_Enable_2.Checked;
            Settings.Default.Save();
           
            Pico_Log.Channel_Enabled[2] = textBox_Channel_Name_2.Enabled = textBox_T2.Enabled = checkBox_Channel_Enable_2.Checked;
            Active_Channels_Changed = true;
        }

        private void checkBox_Channel_Enable_3_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_3.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_3 = checkBox_Channel_Enable_3.Checked;
            Settings.Default.Save();
            
            Pico_Log.Channel_Enabled[3] = textBox_Channel_Name_3.Enabled = textBox_T3.Enabled = checkBox_Channel_Enable_3.Checked;
            Active_Channels_Changed = true;
        }

        private void checkBox_Channel_Enable_4_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_4.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_4 = checkBox_Channel_Enable_4.Checked;
            Settings.Default.Save();
            
            Pico_Log.Channel_Enabled[4] = textBox_Channel_Name_4.Enabled = textBox_T4.Enabled = checkBox_Channel_Enable_4.Checked;
            Active_Channels_Changed = true;
        }

        private void checkBox_Channel_Enable_5_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_5.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_5 = checkBox_Channel_Enable_5.Checked;
            Settings.Default.Save();
            
            Pico_Log.Channel_Enabled[5] = textBox_Channel_Name_5.Enabled = textBox_T5.Enabled = checkBox_Channel_Enable_5.Checked;
            Active_Channels_Changed=true;
        }

        private void checkBox_Channel_Enable_6_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_6.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_6 = checkBox_Channel_Enable_6.Checked;
            Settings.Default.Save();

            Pico_Log.Channel_Enabled[6] = textBox_Channel_Name_6.Enabled = textBox_T6.Enabled = checkBox_Channel_Enable_6.Checked;
            Active_Channels_Changed = true;
        }

        private void checkBox_Channel_Enable_7_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_7.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_7 = checkBox_Channel_Enable_7.Checked;
            Settings.Default.Save();

            Pico_Log.Channel_Enabled[7] = textBox_Channel_Name_7.Enabled = textBox_T7.Enabled = checkBox_Channel_Enable_7.Checked;
            Active_Channels_Changed = true;
        }

        private void checkBox_Channel_Enable_8_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_8.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_8 = checkBox_Channel_Enable_8.Checked;
            Settings.Default.Save();
            
            Pico_Log.Channel_Enabled[8] = textBox_Channel_Name_8.Enabled = textBox_T8.Enabled = checkBox_Channel_Enable_8.Checked;
            Active_Channels_Changed = true;
        }

        /// <summary>
        /// Same as the numbered channels, but the cold junction uses index 0.
        /// </summary>
        private void checkBox_Channel_Enable_Cold_Junction_Click(object sender, EventArgs e)
        {
            if (DataLogging_Running)
            {
                return;
            }
            checkBox_Channel_Enable_Cold_Junction.Checked ^= true;
            Settings.Default.Pico_logging_Channel_Enable_Cold_Junction = checkBox_Channel_Enable_Cold_Junction.Checked;
            Settings.Default.Save();
            
            Pico_Log.Channel_Enabled[0] = textBox_Channel_Name_Cold_Junction.Enabled = textBox_T_Cold_Junction.Enabled = checkBox_Channel_Enable_Cold_Junction.Checked;
            Active_Channels_Changed = true;
        }

        /// <summary>
        /// Fires both for Load's programmatic set and for the click toggle, so any change of the
        /// switch makes the worker re-initialise, including switching it off.
        /// </summary>
        private void checkBox_Enable_PicoLog_CheckedChanged(object sender, EventArgs e)
        {
            Active_Channels_Changed = true;
        }

        /// <summary>
        /// Re-initialises when channels changed or contact is lost, retrying once a second.
        /// Otherwise, if Pico logging is enabled in settings, it scans the active channels back to
        /// back and counts failures; if not, it idles in 100 ms steps. After the loop it closes the
        /// unit and signals FormClosing.
        /// </summary>
        public void Thread_Opdater_Pico_Data()
        {
            while (Logging_Thread_OK_To_Run)
            {
                // Re-initialising takes priority over scanning, so no scan runs until TC_08_Init
                // succeeds.
                if (Active_Channels_Changed || Pico_Log_No_Contact == true)
                {
                    if (Pico_Log.TC_08_Init())
                    {
                        Active_Channels_Changed = false;
                        Pico_Log_Found = true;
                        Pico_Log_No_Contact=false;
                    }
                    else
                    {
                        // A failed init waits a second. The flags stay set, so the next pass tries
                        // again.
                        Thread.Sleep(1000);
                    }
                }
                else
                {
                    // Reads the saved setting rather than the checkbox; the enable click saves it
                    // right away.
                    if (Settings.Default.Pico_Logging_Enabled)
                    {
                        // Timestamps are taken just before each scan, so Conversion_Time includes
                        // the previous scan and any pause after it.
                        Conversion_Time = DateTime.Now - Last_Sample_Time;
                        Last_Sample_Time = DateTime.Now;
                        Pico_Log_Data_Status = Pico_Log.Scan_Active_Channels();
                        if (Pico_Log_Data_Status == 1)
                        {
                    
                            // A good scan refills the allowance to 10 failures.
                            Pico_Log_No_Contact_Timeout_Timer = 10;
                        }
                        else
                        {
                            // Worked count: from 10, ten failed scans each step down with a 100 ms
                            // pause until 0, and the eleventh failure sets no contact. That is
                            // about a second of pauses plus the scan time.
                            if (Pico_Log_No_Contact_Timeout_Timer > 0)
                            {
                                Pico_Log_No_Contact_Timeout_Timer--;
                                Thread.Sleep(100);
                            }
                            else
                            {
                                // Sets the flag the loop checks first, so the next pass runs
                                // TC_08_Init again; meanwhile the row writer drops the Pico
                                // columns.
                                Pico_Log_No_Contact = true;
                                Pico_Log_No_Contact_Timeout_Timer = 10;
                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
            }
            // Runs once after the loop ends and before Logging_Thread_Running is cleared, so
            // FormClosing waits until the unit is closed.
            Pico_Log.Close_TC_08();
           Logging_Thread_Running = false;
        }

        /// <summary>
        /// Asks before stopping a running recording, and Cancel keeps the form open. Otherwise it
        /// stops the recording and the row timer and tells the worker to end. It then blocks the UI
        /// thread until the worker reports done, which can include a one-second retry sleep and any
        /// scan or init in progress.
        /// </summary>
        private void Form_Data_Logging_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataLogging_Running)
            {
                if (MessageBox.Show("Datarecording is running!\r\nDo you want to Stop data recording?", "Warning!", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Clearing the flag before disabling the timer stops an Elapsed that is already
            // running from turning the timer back on.
            DataLogging_Running = false;
            Save_Data_Timer.Enabled = false;
            Logging_Thread_OK_To_Run = false;
            while (Logging_Thread_Running)
            {
                Thread.Sleep(100);
            }

        }
    }
    
}
