/*
 * Collects status, settings, readings and the event log from one fog generator, reached either
 * through an IntelliBox or through an IP card, and turns them into a translated text report that
 * can be saved to a file. The form's Load event opens the port, and the Shown event and the
 * Refresh button both call Generate_Report. Generate_Report sends a fixed series of retried
 * requests through the shared serial object and then reads the reply fields that object holds. The
 * report text is built in the read-only text box and ends with a checksum line. ProgressValue is
 * written by the report steps and copied to the progress bar by timer1_Tick. Closing the form
 * disposes the timer and closes the port.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
namespace MimeNex
{
    /// <summary>
    /// Each instance reports on one unit, named by the address given to the constructor. The caller
    /// supplies the link object, so the form neither creates nor owns it. The form only opens and
    /// closes its port, and report requests are sent between Load and FormClosing.
    /// </summary>
    public class Form_Report_IntelliBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// The link object is both a request sender and the store of the last replies.
        /// Generate_Report reads every value it prints from this object after the requests have
        /// filled it in. It also writes Tidspunkt_For_Logudtræk and FullLogString into the object.
        /// </summary>
        public Class_SerCom_IntelliBox_IPCard SerCom_IntelliBox;
        public Class_SetupDataHandler SetupDataHandler;
        public Class_Language Language;
        /// <summary>
        /// Used only for the checksum line that ends each report.
        /// </summary>
        private readonly Class_CRC32 CRC32 = new Class_CRC32();
        /// <summary>
        /// Filled on every report by FindSmokeData from the device string. Its Fluid_Type,
        /// TimeSetting and Volume are read when the fog settings are printed.
        /// </summary>
        public Class_SmokeSettings SmokeSettings = new Class_SmokeSettings();
        /// <summary>
        /// Put into IntelliBox telegrams only. The IP card request methods and the IP card log
        /// telegram do not take an address.
        /// </summary>
        public byte Slave_Address;
        /// <summary>
        /// Written by Generate_Report and Send_Unit_Log_Request and copied to progressBar1 by
        /// timer1_Tick. The report runs on the UI thread, so the copy only happens when a step
        /// calls Application.DoEvents and a tick is due.
        /// </summary>
        public int ProgressValue;
            /// <summary>
            /// This timer is enabled in Form_Report_IntelliBox_Load, but its Elapsed handler has an
            /// empty body. Closing the form releases it.
            /// </summary>
            private System.Timers.Timer Update_Timer = new System.Timers.Timer(100);

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_ReportText;
        private System.Windows.Forms.Button button_RefreshReport;
        private System.Windows.Forms.Button button_SaveReport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Enabled in InitializeComponent with a 1000 ms interval, so the bar is refreshed at most
        /// once a second while DoEvents is being called.
        /// </summary>
        public System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Stores the link object, the unit address and the setup data. Nothing is sent here; the
        /// port is first opened in the Load handler.
        /// </summary>
        public Form_Report_IntelliBox(Class_SerCom_IntelliBox_IPCard Cl_SerCom, byte Address, Class_SetupDataHandler SD)
        {
            InitializeComponent();
            SerCom_IntelliBox = Cl_SerCom;
            SetupDataHandler = SD;
            Slave_Address = Address;
            // Must follow the assignment of SetupDataHandler, because the Language object is built
            // from it. All report labels and the failure text go through this object.
            Language = new Class_Language(SetupDataHandler);
        }

        /// <summary>
        /// Writes the report exactly as shown and then marks the file read-only. If the chosen file
        /// already exists read-only, WriteAllText throws and the user is told why.
        /// </summary>
        private void button_SaveReport_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancelled dialog writes nothing, even when an earlier save left its name in
                // FileName.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

                // An empty name writes nothing and shows no message.
                if (saveFileDialog1.FileName != "")
                {
                    File.WriteAllText(saveFileDialog1.FileName, textBox_ReportText.Text);
                    // Runs only after the write has succeeded. If it throws, the file has been
                    // written but stays writable, and the catch below shows the message.
                    File.SetAttributes(saveFileDialog1.FileName, FileAttributes.ReadOnly);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Re-runs the whole collection on the open port. It shows the same failure text as the
        /// Shown handler, but it does not move the caret to the end.
        /// </summary>
        private void button_RefreshReport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // A failed run replaces whatever Generate_Report had written so far, including the
            // "Generating Report" line, with the four-line hint.
            if (!Generate_Report())
            {
                textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonDirect", "Failed to collect data from fog machine!") + "\r\n\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Is The cable propperly connected?") + "\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Is the correct communication port selected?") + "\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Is the generator powered up and ready?");
            }

            Cursor.Current = Cursors.Default;
            // Hidden here as well because Generate_Report returns early on a failed step without
            // hiding the bar.
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Returns false as soon as one required step fails five times in a row, and true once the
        /// full text, with its checksum, has been written. Steps run in this order: log on, unit
        /// info, machine info, total status, dip log, the paged event log, and then the
        /// IntelliBox-only slave status and RF requests. After that the text is built from the
        /// values these replies left in SerCom_IntelliBox. The same methods are used for both
        /// device kinds, and Selected_Device picks the variant at each step.
        /// </summary>
        public bool Generate_Report()
        {
            TimeSpan Ts;
            int Time_To_Wait;
            int i = 0;
            progressBar1.Visible = true;
            // Lets the newly shown bar paint before the blocking serial calls begin.
            Application.DoEvents();


            // Marks the read time. It is printed as the report time, used below to measure how
            // long the first steps took, and passed to BeregnEventTidspunkt for every log entry
            // time.
            SerCom_IntelliBox.Tidspunkt_For_Logudtræk = DateTime.Now;
            textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonIntelliBox", "Generating Report");
            ProgressValue = 1;
            progressBar1.Value = ProgressValue;
            Application.DoEvents();

            // Each retry loop breaks on success and runs to five on repeated failure. After the
            // loop, i is 5 only when all five attempts failed.
            for (i = 0; i < 5; i++)
            {
                if (SerCom_IntelliBox.Log_On(Properties.Settings.Default.DefaultComport)) break;
            }

            // Five failed log-on attempts end the report with false, and the caller shows the
            // connection hint.
            if (i > 4) return false;

            ProgressValue = 5;
            System.Threading.Thread.Sleep(10);
            Application.DoEvents();
            for (i = 0; i < 5; i++)
            {
                // Only the exact string "IntelliBox" selects the IntelliBox requests. Any other
                // value takes the IP card path here and in every later branch.
                if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                {
                    if (!SerCom_IntelliBox.Send_Unit_Info_Request(Properties.Settings.Default.DefaultComport)) continue;
                }
                else
                {
                    if (!SerCom_IntelliBox.Send_Unit_Info_Request_IP_Card(Properties.Settings.Default.DefaultComport)) continue;
                }

                break;
            }

            if (i > 4) return false;

            ProgressValue = 6;
            System.Threading.Thread.Sleep(10);
            Application.DoEvents();
            for (i = 0; i < 5; i++)
            {
                if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                {
                    if (!SerCom_IntelliBox.Send_Machine_Info_Request(Slave_Address, Properties.Settings.Default.DefaultComport)) continue;
                }
                else
                {
                    if (!SerCom_IntelliBox.Send_Machine_Info_Request_IP_Card(Properties.Settings.Default.DefaultComport)) continue;
                }

                break;
            }
            if (i > 4) return false;


            // Time spent on log-on and the two info requests sets the reply wait used for each log
            // page. For example, 800 ms elapsed gives 5000 ms per page, while 300 ms gives 500 ms.
            Ts = (DateTime.Now - SerCom_IntelliBox.Tidspunkt_For_Logudtræk);
            if (Ts.TotalMilliseconds > 500) Time_To_Wait = 5000;
            else Time_To_Wait = 500;

            ProgressValue = 10;
            System.Threading.Thread.Sleep(10);
            Application.DoEvents();
            for (i = 0; i < 5; i++)
            {
                if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                {
                    if (!SerCom_IntelliBox.Send_Machine_Total_Status_Request(Slave_Address, Properties.Settings.Default.DefaultComport)) continue;
                }
                else
                {
                    if (!SerCom_IntelliBox.Send_Machine_Total_Status_Request_IP_Card(Properties.Settings.Default.DefaultComport)) continue;
                }
                break;
            }

            if (i > 4) return false;

            ProgressValue = 15;
            System.Threading.Thread.Sleep(10);
            Application.DoEvents();
            // The dip log request must succeed too, because its reply feeds the dipswitch log
            // table printed later.
            for (i = 0; i < 5; i++)
            {
                if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                {
                    if (!SerCom_IntelliBox.Send_Machine_Diplog_Request(Slave_Address, Properties.Settings.Default.DefaultComport)) continue;
                }
                else
                {
                    if (!SerCom_IntelliBox.Send_Machine_Diplog_Request_IP_Card(Properties.Settings.Default.DefaultComport)) continue;
                }
                break;
            }

            if (i > 4) return false;

            ProgressValue = 17;
            System.Threading.Thread.Sleep(10);
            Application.DoEvents();
            // Send_Unit_Log_Request retries each page itself, so there is no outer retry here. One
            // page that fails five times ends the whole report.
            if (!Send_Unit_Log_Request(Slave_Address, Time_To_Wait, Properties.Settings.Default.DefaultComport)) return false;
            // Slave status and RF data exist only on the IntelliBox path. The IP card report skips
            // these requests and the RF section.
            if (Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                for (i = 0; i < 5; i++)
                {
                    if (SerCom_IntelliBox.Send_Dynamic_Slave_Status_Request(Properties.Settings.Default.DefaultComport)) break;
                }
                // Slave status is required. Its slots are searched for this unit's RSSI values
                // further down.
                if (i > 4) return false;

                ProgressValue = 18;
                for (i = 0; i < 5; i++)
                {
                    // The outcome of this loop is not checked, so the report goes on even if all
                    // five attempts fail.
                    if (SerCom_IntelliBox.Send_Rf_Unit_Channel_Data_Request(Properties.Settings.Default.DefaultComport)) break;
                }
                // Runs only while RF_Unit_Present is true and makes at most four attempts. Its
                // result is not checked either.
                for (i = 0; i < 4 && SerCom_IntelliBox.IntelliBox_Data.RF_Unit_Present; i++)
                {
                    if (SerCom_IntelliBox.Send_Rf_Unit_Info_Request(Properties.Settings.Default.DefaultComport)) break;
                }
            }

        // The bar is hidden before the text is built. From here on no serial traffic takes place;
        // only fields already received are read.
        ProgressValue = 20;
            progressBar1.Visible = false;


            // On the IntelliBox path, item becomes the index of the static unit entry whose serial
            // number matches the connected circuit board. The alias and the RF network address are
            // then taken from that entry; with no match item ends at 32, and the report has no
            // alias and no RF info for the unit.
            int item = 0;
            if (Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                for (item = 0; item < Class_SerCom_IntelliBox_IPCard.MAX_NUMBER_OF_UNITS_ATTACHED_TOTAL; item++)
                {
                    if (SerCom_IntelliBox.statiske_enheds_data[item].serie_nummer == SerCom_IntelliBox.SerieNummer_Elektronik) break;
                }
            }

            // Selects smoke figures for the model named by VersionStreng. A Fluid_Type of "?" is
            // later treated as "no data for this model".
            SmokeSettings.FindSmokeData(SerCom_IntelliBox.VersionStreng);

            if(Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                // Both the header and the software-version label name the device kind that carried
                // the link. Unit_ID_String holds the version text in both cases.
                textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonIntelliBox", "System Report for Fog generator Connected to IntelliBox.") + "\r\n\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "IntelliBox software version:") + " " + SerCom_IntelliBox.IntelliBox_Data.Unit_ID_String + "\r\n";
            }
            else
            {
                textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonIntelliBox", "System Report for Fog generator Connected to IPCard.") + "\r\n\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "IPCard software version:") + " " + SerCom_IntelliBox.IntelliBox_Data.Unit_ID_String + "\r\n";
            }


            string Version = $"Version {System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()}";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "Serial Number:") + " " + SerCom_IntelliBox.IntelliBox_Data.SerialNumber.ToString() + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "IntelliSuite software version:") + " " + Version + "\r\n\r\n";

            // Day-month-year with a 24-hour clock. This is the read time set at the start, not the
            // time the text was finished.
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Time:") + " " + SerCom_IntelliBox.Tidspunkt_For_Logudtræk.ToString("dd-MM-yyyy HH:mm:ss") + "\r\n";
            // Zero-padded to ten digits, so 12345 prints as 0000012345.
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Circuitboard Serial Number:") + " " + SerCom_IntelliBox.SerieNummer_Elektronik.ToString("0000000000") + "\r\n";
            textBox_ReportText.Text += "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Device:") + " " + SerCom_IntelliBox.VersionStreng + "\r\n";
            if(Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                // The alias comes from the matching static unit entry. When no entry matched, item
                // is at the table size and an empty alias is printed instead of reading past the
                // table.
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "Fog Cannon Alias: ") + " " + (item < Class_SerCom_IntelliBox_IPCard.MAX_NUMBER_OF_UNITS_ATTACHED_TOTAL ? SerCom_IntelliBox.statiske_enheds_data[item].alias_text : "") + "\r\n\r\n";
            }
            else
            {
                // IP card reports show the location string in place of an alias.
                textBox_ReportText.Text += Language.Translate_Text("Main", "Location Identification") + ": " + SerCom_IntelliBox.IntelliBox_Data.Unit_Location_string + "\r\n\r\n";
            }

            // The raw counter is printed padded to ten digits, followed by the same value
            // converted by ToYDHMS_String.
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Machine Life Time:") + " " + SerCom_IntelliBox.Maskintid.ToString("0000000000") + " " + Language.Translate_Text("ReportFogCannonDirect", "Equivalent to:") + " " + SerCom_IntelliBox.ToYDHMS_String(SerCom_IntelliBox.Maskintid) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Accumulated Heating Time:") + " " + SerCom_IntelliBox.Varmetid.ToString("0000000000") + " " + Language.Translate_Text("ReportFogCannonDirect", "Equivalent to:") + " " + SerCom_IntelliBox.ToYDHMS_String(SerCom_IntelliBox.Varmetid) + "\r\n\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Number of Fog Releases:") + " " + SerCom_IntelliBox.Antal_Udløsninger.ToString() + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fluid Level:") + " " + SerCom_IntelliBox.væskestand.ToString() + " ml\r\n";
            // Two decimals, for example 0.35 Volt.
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Voltage drop during last Battery Load test:") + " " + SerCom_IntelliBox.Batteri_Belast_Drop.ToString("0.00") + " Volt\r\n";

            textBox_ReportText.Text += "\r\n";

            if (Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                // The local RF unit version line appears only when an RF unit was reported
                // present. The header is always printed.
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "RF-Info:") + "\r\n";
                if (SerCom_IntelliBox.IntelliBox_Data.RF_Unit_Present)
                {
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "Local RF Unit Software Version:") + " " + SerCom_IntelliBox.IntelliBox_Data.RF_Unit_Info_String;
                    textBox_ReportText.Text += "\r\n\r\n";
                }

                // Finds the slave status slot with the same network address as this unit, out of
                // 16 slots. i ends at 16 when no slot has it.
                for (i = 0; i < Class_SerCom_IntelliBox_IPCard.MAX_NUMBER_OF_SLAVE_FOG_GENERATORS; i++)
                {
                    // The bound check on item is part of the condition. When no static entry
                    // matched, no slot can match, the loop runs through all slots, and i ends at
                    // the slot count.
                    if (item < Class_SerCom_IntelliBox_IPCard.MAX_NUMBER_OF_UNITS_ATTACHED_TOTAL && SerCom_IntelliBox.statiske_enheds_data[item].network_adress == SerCom_IntelliBox.slavestatus[i].network_adress)
                        break;
                }

                // A zero reading in either direction counts as "no data", so both directions must
                // be non-zero before any RSSI line is printed.
                if (i < Class_SerCom_IntelliBox_IPCard.MAX_NUMBER_OF_SLAVE_FOG_GENERATORS && SerCom_IntelliBox.slavestatus[i].slave_RSSI_at_master_net != 0 && SerCom_IntelliBox.slavestatus[i].master_RSSI_at_slave_net != 0)
                {
                    // Raw readings are in half-dB steps offset by 120, and "#0" rounds to whole
                    // numbers. For example, raw 100 gives 100 * 0.5 - 120 = -70 dBm.
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "RSSI@Master:") + " " + (SerCom_IntelliBox.slavestatus[i].slave_RSSI_at_master_net * 0.5 - 120).ToString("#0") + " dBm.\r\n";
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "RSSI@Slave:") + " " + (SerCom_IntelliBox.slavestatus[i].master_RSSI_at_slave_net * 0.5 - 120).ToString("#0") + " dBm.\r\n\r\n";
                }
                else
                {
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "No RF info available for communication with this unit.") + "\r\n\r\n";
                }

                // All four empty-channel readings must be non-zero. One zero hides all four and
                // prints the "not available" line instead.
                if (SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[0] != 0 && SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[1] != 0 && SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[2] != 0 && SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[3] != 0)
                {
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "RSSI@Empty Channel") + "-1: " + (SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[0] * 0.5 - 120).ToString("#0") + " dBm.\r\n";
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "RSSI@Empty Channel") + "-2: " + (SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[1] * 0.5 - 120).ToString("#0") + " dBm.\r\n";
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "RSSI@Empty Channel") + "-3: " + (SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[2] * 0.5 - 120).ToString("#0") + " dBm.\r\n";
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "RSSI@Empty Channel") + "-4: " + (SerCom_IntelliBox.IntelliBox_Data.Empty_Channel_RSSI[3] * 0.5 - 120).ToString("#0") + " dBm.\r\n\r\n";
                }
                else
                {
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonIntelliBox", "No empty RF-channel info available.") + "\r\n\r\n";
                }
            }


            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Current Dipswitch Setting:") + " \t" + SerCom_IntelliBox.DipNu.DipString + "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "DipswitchLog:") + "\r\n\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Pos") + "\t" + Language.Translate_Text("ReportFogCannonDirect", "Time") + "\t\t" + Language.Translate_Text("ReportFogCannonDirect", "DipSetting") + "\r\n";

            // Always prints four dip log rows, each with its time as a raw counter padded to ten
            // digits.
            for (i = 0; i < 4; i++)
            {
                textBox_ReportText.Text += i.ToString() + "\t" + SerCom_IntelliBox.Dip_Log[i].Tidspunkt.ToString("0000000000") + "\t" +
                    SerCom_IntelliBox.Dip_Log[i].Dips.DipString +"\r\n";
            }

            textBox_ReportText.Text += "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fog Settings:") + " ";
            // Shows dips 2, 3 and 4 as ON or OFF separated by dashes. ON values get an extra
            // leading space.
            if (SerCom_IntelliBox.DipNu.Dip_2)
                textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
            else
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";

            if (SerCom_IntelliBox.DipNu.Dip_3)
                textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
            else
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";

            if (SerCom_IntelliBox.DipNu.Dip_4)
                textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " \r\n";
            else
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "OFF") + " \r\n";


            // With all three dips off, the demo warning is printed and the smoke table is not
            // consulted.
            if (SerCom_IntelliBox.DipNu.Dip_2 == false &&
               SerCom_IntelliBox.DipNu.Dip_3 == false &&
               SerCom_IntelliBox.DipNu.Dip_4 == false)
            {
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "NO FOG TIME SELECTED!, Only for Demo Purposes!") + "\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Never use this setting in a real installation!") + "\r\n\r\n";
            }
            else
            {
                if (SmokeSettings.SmokeData.Fluid_Type != "?")
                {

                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "This Fog Setting means:") + " ";
                    // Masking with 7 keeps the index in 0..7, so TimeSetting and Volume need eight
                    // entries. For example, Dip_Setting 13 gives 13 & 7 = 5.
                    textBox_ReportText.Text += SmokeSettings.SmokeData.TimeSetting[SerCom_IntelliBox.DipNu.Dip_Setting & 7];
                    textBox_ReportText.Text += " => ";

                    textBox_ReportText.Text += SmokeSettings.SmokeData.Volume[SerCom_IntelliBox.DipNu.Dip_Setting & 7];

                    textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "at Industry standard visibility.") + "\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Divide Fog Volume by 2 for, 1m visibility according to EN50131-8");


                    textBox_ReportText.Text += "\r\n\r\n";
                }
                else
                {
                    textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "No Smoke data available for this model") + "\r\n\r\n";

                }
            }

            textBox_ReportText.Text += "\r\n\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "StatusData:") + "\r\n";
            // Printed as the negation of AcPrescent, so True here means mains power is missing.
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E1) Mains Power Fail:") + " " + Language.Translate_Text("ReportFogCannonDirect", (!SerCom_IntelliBox.Status_Data.AcPrescent).ToString()) + "\r\n";
            // Each flag's ToString gives "True" or "False". That word is passed to Translate_Text
            // as a key, so yes/no appears in the chosen language.
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Ready First Time:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Ready_Opstart.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(r) Ready Now:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Ready.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E8) Board Temp Low:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BoardTempLo.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E7) Board Temp High:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BoardTempHigh.ToString()) + "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E10) Thermocouple Temp Low:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.TermosensorTempLo.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E9) Thermocouple Temp high:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.TermosensorTempHigh.ToString()) + "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E12) Pump Timeout:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.PumpeTimeout.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Pump Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.PumpActive.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "System Stop:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.SystemStop.ToString()) + "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(bAt) Battery Detected:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BatteryDetected.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E4) Battery Voltage Low:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BatteryVoltageLow.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E6) Battery LoadTest Fault:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BatteryLoadtestFail.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E14) Battery LoadTest Circuit Failed:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BatteryLoadtestCircuitFail.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E5) Battery Max Charging Time Exceeded:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BatteryChargeTimeOverun.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(C) Battery is Charging:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.ChargingBattery.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E3) Fire Alarm Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.FireAlarmActive.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fire Alarm Delay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.FireDelayActive.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E2) Low Fluid Alarm:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.LowFluidAlarm.ToString()) + "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fluid Container Present:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.FluidContainerPrescent.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(bt) Blocking Timer 1 Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BlockingTimer1Active.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(bt) Blocking Timer 2 Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.BlockingTimer2Active.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E13) X-12V Overload Shut Down:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.X12V_Overload_Shutdown.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "X-12V Shut Down:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.x12V_Shutdown.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fault Relay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Rly_Fault.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fluid Relay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Rly_Fluid.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Smoke Relay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Rly_Smoke.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fan Running:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Ventilator_Active.ToString()) + "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Aux Switch Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.LowFluid_Switch.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(d) Disable Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Input_Disable.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(Hd) HeatDisable Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Input_HeatDisable.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "External Tamper Switch open:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Ext_Tamper_Alarm.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E16) Panic button NOT released:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.Panik_Knap_ikke_sluppet_Alarm.ToString()) + "\r\n";
            // E17 is listed only when the unit's software version number is at least 310. E18, E19
            // and E22 are listed for every version.
            if (SerCom_IntelliBox.SoftwareVersion_int >= 310)
            {
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E17) Fluid Container Not Installed:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.E17_No_Fluid_Container.ToString()) + "\r\n";
            }
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E18) Wrong Type Fluid Container Installed:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.E18_Wrong_Fluid_Container.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E19) Fluid Level To Low To Run:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.E19_Fluid_Level_To_Low_To_Run.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E22) Fluid Empty:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Status_Data.E22_Fluid_Empty.ToString()) + "\r\n"; ;


            textBox_ReportText.Text += "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Inputs:") + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(A) Arm:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Input_Data.Arm.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(P) Primary Trigger:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Input_Data.Primary.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(S) Secondary Trigger:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Input_Data.Secondary.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(d) Disable:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Input_Data.Disable.ToString()) + "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E3) Fire Alarm:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom_IntelliBox.Input_Data.Fire.ToString()) + "\r\n";

            textBox_ReportText.Text += "\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Analog Measurements:") + "\r\n";
            // Analog values are printed with their default ToString and a fixed unit suffix.
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Board_Temperature:") + " " + SerCom_IntelliBox.AnalogData.Board_Temperatur.ToString() + "˚C\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "TC_Sensor_temperature:") + " " + SerCom_IntelliBox.AnalogData.TC_Spids_temperatur.ToString() + "˚C\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Battery Voltage:") + " " + SerCom_IntelliBox.AnalogData.Batterispænding.ToString() + "V\r\n";
            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "X-12V Voltage:") + " " + SerCom_IntelliBox.AnalogData.U_12V_Extern.ToString() + "V\r\n";

            textBox_ReportText.Text += "\r\n";

            textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Log Content:") + "\r\n";
            // FullLogString was built by Send_Unit_Log_Request earlier in this same run, so it
            // matches the other data in the report.
            textBox_ReportText.Text += SerCom_IntelliBox.FullLogString + "\r\n\r\n";
            // The checksum is computed from the text as it stands before this line is appended, so
            // the "CheckSum:" line itself is not covered. ASCII encoding turns every non-ASCII
            // character, such as the degree sign, into '?'. Anyone recomputing the checksum from a
            // saved file must use the same encoding, suffix, count and seed.
            textBox_ReportText.Text += "CheckSum:" + CRC32.crc32(System.Text.Encoding.ASCII.GetBytes(textBox_ReportText.Text + "Livet er poelse"), 0, textBox_ReportText.Text.Length, 0xFABC128B).ToString();

            return true;
        }

        /// <summary>
        /// Reads the unit's 300-entry event log in 38 pages of eight entries. It adds event texts,
        /// finds the newest entry, and writes FullLogString newest first, wrapping around the ring.
        /// It returns false only when one page fails five times. Pages read before that point stay
        /// in Log_Data.
        /// </summary>
        public bool Send_Unit_Log_Request(byte unit_number, int response_time, string comport)
        {
            int message_lenght = 0;
            uint most_resent_time = 0;
            int most_recent_position = 0;
            int xx;
            bool broken_time_line = false;
            bool broken_time_line_powerfail = false;
            string time_string = "";

            // 38 pages of 8 give 304 slots. The cut-off below stops at 300, so the last page
            // supplies only four entries.
            for (byte page = 0; page < 38; page++)
            {
                // Moves from 20 up to 94 on the last page (20 + 37 * 2), which stays within the
                // bar's default maximum of 100.
                ProgressValue = 20 + (page * 2);
                Application.DoEvents();
                for (xx = 0; xx < 5; xx++)
                {
                    if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                    {
                        // IntelliBox telegram: type, unit address and page number, 3 bytes in all.
                        SerCom_IntelliBox.TransmitBytes[0] = (byte)Class_SerCom_IntelliBox_IPCard.TELEGRAM_TYPES.USB_MACHINE_SEND_LOG_REQUEST;
                        SerCom_IntelliBox.TransmitBytes[1] = unit_number;
                        SerCom_IntelliBox.TransmitBytes[2] = page;
                        if (!SerCom_IntelliBox.Send_Message(SerCom_IntelliBox.TransmitBytes, 3, comport, true, response_time)) continue;
                        // A reply of any other type counts as a failed attempt and is retried,
                        // just like a send failure.
                        if (SerCom_IntelliBox.ReturnBytes[0] != (byte)Class_SerCom_IntelliBox_IPCard.TELEGRAM_TYPES.USB_MACHINE_SEND_LOG_REPLY) continue;
                    }
                    else
                    {
                        // IP card telegram: type and page only, 2 bytes, with no unit address.
                        SerCom_IntelliBox.TransmitBytes[0] = (byte)Class_SerCom_IntelliBox_IPCard.TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_SEND_LOG_REQUEST;
                        SerCom_IntelliBox.TransmitBytes[1] = page;
                        if (!SerCom_IntelliBox.Send_Message(SerCom_IntelliBox.TransmitBytes, 2, comport, true, response_time)) continue;
                        if (SerCom_IntelliBox.ReturnBytes[0] != (byte)Class_SerCom_IntelliBox_IPCard.TCP_IS_TELEGRAM_TYPES.TCP_IS_MACHINE_SEND_LOG_REPLY) continue;
                    }

                    break;
                }

                if (xx > 4) return false;


                // Log entries start right after the reply header: at byte 3 for IntelliBox and at
                // byte 2 for IP card.
                if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                    message_lenght = 3;
                else
                    message_lenght = 2;

                for (int n = 0; n < 8; n++)
                {
                    // For example, on page 37 entries n = 0..3 fill slots 296..299, and n = 4
                    // would reach 300, so the loop stops.
                    if (n + page * 8 >= 300) break;
                    // Each entry is 5 bytes: a 4-byte time counter in the machine's byte order,
                    // then one event-number byte. For example, IntelliBox entry n = 3 starts at
                    // byte 3 + 3 * 5 = 18.
                    SerCom_IntelliBox.Log_Data[n + page * 8].Tidspunkt = BitConverter.ToUInt32(SerCom_IntelliBox.ReturnBytes, message_lenght);
                    message_lenght += 4;
                    SerCom_IntelliBox.Log_Data[n + page * 8].Event_Nummer = SerCom_IntelliBox.ReturnBytes[message_lenght++];
                }
            }
            
            // Text is looked up for all 300 slots, empty ones included. The restart and power-fail
            // checks below compare these texts.
            for (int n = 0; n < 300; n++)
            {
                SerCom_IntelliBox.Log_Data[n].EventTekst = SerCom_IntelliBox.FindEventText(SerCom_IntelliBox.Log_Data[n].Event_Nummer);
            }

            most_resent_time = 0;

            // Finds the newest entry by the largest time counter, skipping 0xFFFFFFFF. Because of
            // >=, a tie goes to the later index; a log that is all zeros ends with position 299.
            for (int n = 0; n < 300; n++)
            {
                if (SerCom_IntelliBox.Log_Data[n].Tidspunkt >= most_resent_time && SerCom_IntelliBox.Log_Data[n].Tidspunkt != 0xFFFFFFFF)
                {
                    most_resent_time = SerCom_IntelliBox.Log_Data[n].Tidspunkt;
                    most_recent_position = n;
                }
            }


            SerCom_IntelliBox.FullLogString = Language.Translate_Text("FogCannonEventLog", "Pos") + "\t" + Language.Translate_Text("FogCannonEventLog", "Time") + "\t\t" + Language.Translate_Text("FogCannonEventLog", "EventRealTime") + "\t\t" + Language.Translate_Text("FogCannonEventLog", "Type") + "\t" + Language.Translate_Text("FogCannonEventLog", "EventText") + "\r\n" + "\r\n";

            // Prints the ring newest first: from the newest slot down to 0, then from 299 down to
            // the slot after the newest. For example, with the newest at 120, the order is 120..0
            // and then 299..121.
            for (int n = most_recent_position; n >= 0; n--)
            {
                // Slots holding 0 or 0xFFFFFFFF are treated as empty and printed as their index
                // only.
                if (SerCom_IntelliBox.Log_Data[n].Tidspunkt != 0xFFFFFFFF && SerCom_IntelliBox.Log_Data[n].Tidspunkt != 0x00)
                {
                    // Once set, neither flag is ever cleared, so every older entry keeps the
                    // marking. The power-fail flag wins over the plain flag.
                    if (broken_time_line_powerfail == false)
                    {
                        if (broken_time_line == false)
                            time_string = SerCom_IntelliBox.BeregnEventTidspunkt(SerCom_IntelliBox.Tidspunkt_For_Logudtræk, SerCom_IntelliBox.Maskintid, SerCom_IntelliBox.Log_Data[n].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                        else
                            time_string = "?-" + SerCom_IntelliBox.BeregnEventTidspunkt(SerCom_IntelliBox.Tidspunkt_For_Logudtræk, SerCom_IntelliBox.Maskintid, SerCom_IntelliBox.Log_Data[n].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                    }
                    else
                        time_string = "???\t\t";

                    SerCom_IntelliBox.FullLogString += n.ToString() + "\t" + SerCom_IntelliBox.Log_Data[n].Tidspunkt.ToString("0000000000") + "\t" + time_string + "\t" +
                        SerCom_IntelliBox.Log_Data[n].Event_Nummer.ToString() + "\t" + SerCom_IntelliBox.Log_Data[n].EventTekst + "\r\n";

                    // Restarts are found by comparing translated texts. This only works when
                    // FindEventText gives the same text Translate_Text returns for these keys. The
                    // restart entry itself is printed with the state that held before it, and only
                    // older entries are affected.
                    if (SerCom_IntelliBox.Log_Data[n].EventTekst == Language.Translate_Text("FogCannonEventLog", "Device Restart"))
                    {
                        SerCom_IntelliBox.FullLogString += "\r\n- - - - -  " + Language.Translate_Text("FogCannonEventLog", "Timeline Broken") + " - - - - -\r\n\r\n";
                        // Looks at the next older entry, n - 1, which wraps to 299 when n is 0. If
                        // that entry is a complete power fail, older times are shown as "???";
                        // otherwise they get a "?-" prefix.
                        if ((n > 0 && SerCom_IntelliBox.Log_Data[n - 1].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail")) || (n == 0 && SerCom_IntelliBox.Log_Data[299].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail")))
                        {
                            broken_time_line_powerfail = true;
                        }
                        else
                        {
                            broken_time_line = true;
                        }
                    }
                }
                else
                {
                    SerCom_IntelliBox.FullLogString += n.ToString() + "\r\n";
                }
            }

            // Covers the older part of the ring, the slots above the newest, with the same flags
            // carried over from the first loop.
            for (int n = 299; n > most_recent_position; n--)
            {
                if (SerCom_IntelliBox.Log_Data[n].Tidspunkt != 0xFFFFFFFF && SerCom_IntelliBox.Log_Data[n].Tidspunkt != 0x00)
                {
                    if (broken_time_line_powerfail == false)
                    {
                        if (broken_time_line == false)
                            time_string = SerCom_IntelliBox.BeregnEventTidspunkt(SerCom_IntelliBox.Tidspunkt_For_Logudtræk, SerCom_IntelliBox.Maskintid, SerCom_IntelliBox.Log_Data[n].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                        else
                            time_string = "?-" + SerCom_IntelliBox.BeregnEventTidspunkt(SerCom_IntelliBox.Tidspunkt_For_Logudtræk, SerCom_IntelliBox.Maskintid, SerCom_IntelliBox.Log_Data[n].Tidspunkt).ToString("dd-MM-yyyy HH:mm:ss");
                    }
                    else
                        time_string = "???\t\t";

                    SerCom_IntelliBox.FullLogString += n.ToString() + "\t" + SerCom_IntelliBox.Log_Data[n].Tidspunkt.ToString("0000000000") + "\t" + time_string + "\t" +
                        SerCom_IntelliBox.Log_Data[n].Event_Nummer.ToString() + "\t" + SerCom_IntelliBox.Log_Data[n].EventTekst + "\r\n";

                    if (SerCom_IntelliBox.Log_Data[n].EventTekst == Language.Translate_Text("FogCannonEventLog", "Device Restart"))
                    {
                        SerCom_IntelliBox.FullLogString += "\r\n- - - - -  " + Language.Translate_Text("FogCannonEventLog", "Timeline Broken") + " - - - - -\r\n\r\n";
                        // In this loop the entry checked is n - 1, which for the first slot
                        // printed here is the newest entry. The n == 0 branch cannot be reached,
                        // because n stays above most_recent_position.
                        if ((n > most_recent_position && SerCom_IntelliBox.Log_Data[n - 1].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail")) || (n == 0 && SerCom_IntelliBox.Log_Data[299].EventTekst == Language.Translate_Text("FogCannonEventLog", "Complete Power Fail")))
                        {
                            broken_time_line_powerfail = true;
                        }
                        else
                        {
                            broken_time_line = true;
                        }
                    }
                }
                else
                {
                    SerCom_IntelliBox.FullLogString += n.ToString() + "\r\n";
                }
            }
            // Returns true whenever all pages were received, whatever the log contains.
            return true;
        }

        private void Form_Report_IntelliBox_Load(object sender, EventArgs e)
        {
            // If the port cannot be opened, the form closes at once and the timer is never
            // started.
            if (!SerCom_IntelliBox.OpenComPort(Properties.Settings.Default.DefaultComport)) { Close(); return; }
                        Update_Timer.Elapsed += new ElapsedEventHandler(Update_Timer_Elapsed);
            Update_Timer.Enabled = true;

        }

        private void Update_Timer_Elapsed(object source, ElapsedEventArgs e)
        {
            
        }


        /// <summary>
        /// Releases the port opened in Form_Report_IntelliBox_Load.
        /// </summary>
        private void Form_Report_IntelliBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer and releases the port opened in Load. The link object itself stays
            // with the caller.
            Update_Timer.Dispose();
            SerCom_IntelliBox.CloseComport();
        }

        /// <summary>
        /// Copies the last step's progress into the bar. During a report this runs only inside the
        /// DoEvents calls of the report code.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            progressBar1.Value = ProgressValue;
            // This DoEvents runs inside the DoEvents of the report code while a report is running.
            Application.DoEvents();
        }

        /// <summary>
        /// Builds the first report once the form is on screen, so the progress bar is visible while
        /// data is collected.
        /// </summary>
        private void Form_Report_IntelliBox_Shown(object sender, EventArgs e)
        {
            // Sets the translated captions before the blocking report begins.
            Opsæt_FormText();

            Cursor.Current = Cursors.WaitCursor;
            if (!Generate_Report())
            {
                textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonDirect", "Failed to collect data from fog machine!") + "\r\n\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Is The cable propperly connected?") + "\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Is the correct communication port selected?") + "\r\n";
                textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Is the generator powered up and ready?");
            }
            // Puts the caret at the end of the text once the report, or the failure text, is in
            // place.
            textBox_ReportText.SelectionStart = textBox_ReportText.Text.Length;
            Cursor.Current = Cursors.Default;
                progressBar1.Visible = false;
        }

        /// <summary>
        /// Replaces the designer's English captions for the window and both buttons with their
        /// translated versions.
        /// </summary>
        private void Opsæt_FormText()
        {
            Text = Language.Translate_Text("ReportFogCannonDirect", "Report");
            button_RefreshReport.Text = Language.Translate_Text("ReportFogCannonDirect", "Refresh Report");
            button_SaveReport.Text = Language.Translate_Text("ReportFogCannonDirect", "Save Report as file");
        }

        /// <summary>
        /// Disposing components also disposes timer1, which was created inside it. Update_Timer is
        /// not part of components and is disposed in FormClosing instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout. The progress bar is added to Controls first, so it sits
        /// above the report text box. The text box is read-only with a vertical scroll bar, and the
        /// save dialog offers .txt files only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_IntelliBox));
            this.textBox_ReportText = new System.Windows.Forms.TextBox();
            this.button_RefreshReport = new System.Windows.Forms.Button();
            this.button_SaveReport = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBox_ReportText
            // 
            this.textBox_ReportText.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ReportText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ReportText.Location = new System.Drawing.Point(12, 12);
            this.textBox_ReportText.Multiline = true;
            this.textBox_ReportText.Name = "textBox_ReportText";
            this.textBox_ReportText.ReadOnly = true;
            this.textBox_ReportText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ReportText.Size = new System.Drawing.Size(992, 660);
            this.textBox_ReportText.TabIndex = 0;
            // 
            // button_RefreshReport
            // 
            this.button_RefreshReport.Location = new System.Drawing.Point(211, 688);
            this.button_RefreshReport.Name = "button_RefreshReport";
            this.button_RefreshReport.Size = new System.Drawing.Size(199, 31);
            this.button_RefreshReport.TabIndex = 1;
            this.button_RefreshReport.Text = "Refresh Report";
            this.button_RefreshReport.UseVisualStyleBackColor = true;
            this.button_RefreshReport.Click += new System.EventHandler(this.button_RefreshReport_Click);
            // 
            // button_SaveReport
            // 
            this.button_SaveReport.Location = new System.Drawing.Point(601, 688);
            this.button_SaveReport.Name = "button_SaveReport";
            this.button_SaveReport.Size = new System.Drawing.Size(199, 31);
            this.button_SaveReport.TabIndex = 2;
            this.button_SaveReport.Text = "Save Report as file";
            this.button_SaveReport.UseVisualStyleBackColor = true;
            this.button_SaveReport.Click += new System.EventHandler(this.button_SaveReport_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "TextFiles *.txt|*.txt";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(292, 329);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(409, 23);
            this.progressBar1.Step = 2;
            this.progressBar1.TabIndex = 3;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_Report_IntelliBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1016, 731);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_SaveReport);
            this.Controls.Add(this.button_RefreshReport);
            this.Controls.Add(this.textBox_ReportText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Report_IntelliBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Report_IntelliBox_FormClosing);
            this.Load += new System.EventHandler(this.Form_Report_IntelliBox_Load);
            this.Shown += new System.EventHandler(this.Form_Report_IntelliBox_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
