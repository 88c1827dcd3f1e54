/*
 * Builds a text report from a fog generator read over a serial port, and lets the user refresh the
 * report or save it as a text file. Loading the form opens the port named in the default settings,
 * and closing the form closes it again. In between, Generate_Report runs ten queries through the
 * shared SerCom object, then writes every value those queries left in SerCom's fields into one
 * read-only text box. Every visible string passes through Language under the same section key, so
 * translation happens while the text is built. The report ends with a CRC32-based checksum line
 * computed from the text above it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MimeNex
{
    /// <summary>
    /// The device values shown here live in SerCom's fields, which the queries in Generate_Report
    /// fill; this form only formats them.
    /// </summary>
    public class Form_Report : Form
    {
        /// <summary>
        /// Stored as given by the constructor, so the port state and the data fields read here
        /// belong to the caller's instance.
        /// </summary>
        public Class_SerCom_FogCannon SerCom;

        /// <summary>
        /// In the shown code this is used only to build Language in the constructor.
        /// </summary>
        public Class_SetupDataHandler SetupDataHandler;

        /// <summary>
        /// Every label, button caption and True/False value is translated through this object with
        /// the key ReportFogCannonDirect.
        /// </summary>
        public Class_Language Language;

        /// <summary>
        /// Used once per report, for the checksum line at the very end.
        /// </summary>
        private Class_CRC32 CRC32 = new Class_CRC32();

        /// <summary>
        /// Refilled from the device's version string on each successful report; its SmokeData
        /// decides whether the fog-volume lines appear.
        /// </summary>
        public Class_SmokeSettings SmokeSettings = new Class_SmokeSettings();

        /// <summary>
        /// Designer container, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the whole report; it is read-only to the user, so only code changes it, and saving
        /// writes exactly this text.
        /// </summary>
        private TextBox textBox_ReportText;

        private Button button_RefreshReport;

        private Button button_SaveReport;

        /// <summary>
        /// Its filter offers only .txt files.
        /// </summary>
        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// The port is not opened here; that waits until the Load event.
        /// </summary>
        public Form_Report(Class_SerCom_FogCannon Cl_SerCom, Class_SetupDataHandler SD)
        {
            InitializeComponent();
            SerCom = Cl_SerCom;
            SetupDataHandler = SD;
            // Created after SetupDataHandler is assigned, because it is built from that object.
            Language = new Class_Language(SetupDataHandler);
        }

        /// <summary>
        /// A cancelled dialog writes nothing. An exception from the dialog, the write or the
        /// attribute change is shown to the user.
        /// </summary>
        private void button_SaveReport_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancel or close of the dialog returns here before anything is written.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
                // Skips the write when the dialog returned no file name.
                if (saveFileDialog1.FileName != "")
                {
                    // Overwrites any existing file with the report as displayed, including the
                    // checksum line.
                    File.WriteAllText(saveFileDialog1.FileName, textBox_ReportText.Text);
                    // The file is made read-only right after writing. A later save to the same
                    // path fails, and the catch below shows why.
                    File.SetAttributes(saveFileDialog1.FileName, FileAttributes.ReadOnly);
                }
            }
            catch (Exception exc)
            {
                // Only the exception message is shown; the report text stays unchanged.
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Reuses the port that Form_Report_Load opened. Unlike Load, it leaves the caret where it
        /// is afterwards.
        /// </summary>
        private void button_RefreshReport_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the blocking serial queries and is reset after the report or
            // the failure text is in place.
            Cursor.Current = Cursors.WaitCursor;
            // On failure Generate_Report has not touched the text box, so the old report stays
            // until the troubleshooting text below replaces it.
            if (!Generate_Report())
            {
                textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonDirect", "Failed to collect data from fog machine!") + "\r\n\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Is The cable propperly connected?") + "\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Is the correct communication port selected?") + "\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Is the generator powered up and ready?");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs the queries in a fixed order and stops at the first one that returns false,
        /// returning false without writing any text. Only when all ten succeed is the text box
        /// rebuilt from SerCom's fields, so a report never mixes a partial read with old text.
        /// Returns true after the checksum line is added.
        /// </summary>
        public bool Generate_Report()
        {
            // This first query is the only one given SuppressErrorMessage: false. Every later
            // query receives just the port name from the same setting.
            if (!SerCom.HentSoftwareVersion(Properties.Settings.Default.DefaultComport, SuppressErrorMessage: false))
            {
                return false;
            }
            if (!SerCom.HentTider(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            if (!SerCom.HentLogdata(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            if (!SerCom.Hent_Status(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            if (!SerCom.HentAnaloge(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            if (!SerCom.HentDiplog(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            if (!SerCom.HentDipNu(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            if (!SerCom.HentFluid(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            if (!SerCom.HentInputs(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            // Last query; after it every field the report reads has been requested in this run.
            if (!SerCom.HentProduktionsData(Properties.Settings.Default.DefaultComport))
            {
                return false;
            }
            // Must run before the fog-setting section below, which reads SmokeData to pick time
            // and volume texts.
            SmokeSettings.FindSmokeData(SerCom.VersionStreng);
            // Plain assignment rather than +=, which clears the previous report before the new one
            // is appended.
            this.textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonDirect", "System Report for Fog generator.") + "\r\n\r\n";
            // The version shown is that of this program's own assembly, not the device's.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "IntelliSuite software version:") + " " + $"Version {(global::System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString())}" + "\r\n\r\n";
            // Day-month-year with 24-hour time, independent of the user's date settings.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Time:") + " " + SerCom.Tidspunkt_For_Logudtræk.ToString("dd-MM-yyyy HH:mm:ss") + "\r\n";
            // Padded to ten digits: a serial of 1234 prints as 0000001234.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Circuitboard Serial Number:") + " " + SerCom.SerieNummer_Elektronik.ToString("0000000000") + "\r\n";
            this.textBox_ReportText.Text += "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Device:") + " " + SerCom.VersionStreng + "\r\n\r\n";
            // Prints the raw counter padded to ten digits, followed by the same value in the form
            // returned by ToYDHMS_String.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Machine Life Time:") + " " + SerCom.Maskintid.ToString("0000000000") + " " + Language.Translate_Text("ReportFogCannonDirect", "Equivalent to:") + " " + SerCom.ToYDHMS_String(SerCom.Maskintid) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Accumulated Heating Time:") + " " + SerCom.Varmetid.ToString("0000000000") + " " + Language.Translate_Text("ReportFogCannonDirect", "Equivalent to:") + " " + SerCom.ToYDHMS_String(SerCom.Varmetid) + "\r\n\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Number of Fog Releases:") + " " + SerCom.Antal_Udløsninger.ToString() + "\r\n";
            // Appended as is, with the unit ml added.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fluid Level:") + " " + SerCom.væskestand + " ml\r\n";
            // Two decimals in the current culture's format: 1.456 prints as 1.46.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Voltage drop during last Battery Load test:") + " " + SerCom.Batteri_Belast_Drop.ToString("0.00") + " Volt\r\n";
            this.textBox_ReportText.Text += "\r\n";
            // The tab lines the dip string up under the log columns below.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Current Dipswitch Setting:") + " \t" + SerCom.DipNu.DipString + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "DipswitchLog:") + "\r\n\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Pos") + "\t" + Language.Translate_Text("ReportFogCannonDirect", "Time") + "\t\t" + Language.Translate_Text("ReportFogCannonDirect", "DipSetting") + "\r\n";
            // Prints exactly four log entries, indexes 0 to 3, as index, ten-digit time and dip
            // string separated by tabs; Dip_Log must hold at least four entries.
            for (int i = 0; i < 4; i++)
            {
                this.textBox_ReportText.Text += i + "\t" + SerCom.Dip_Log[i].Tidspunkt.ToString("0000000000") + "\t" + SerCom.Dip_Log[i].Dips.DipString + "\r\n";
            }
            this.textBox_ReportText.Text += "\r\n";
            // The three switches Dip_2, Dip_3 and Dip_4 print in that order as ON or OFF, joined
            // by " - ".
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fog Settings:") + " ";
            if (SerCom.DipNu.Dip_2)
            {
                this.textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
            }
            else
            {
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
            }
            if (SerCom.DipNu.Dip_3)
            {
                this.textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " - ";
            }
            else
            {
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "OFF") + " - ";
            }
            if (SerCom.DipNu.Dip_4)
            {
                this.textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "ON") + " \r\n";
            }
            else
            {
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "OFF") + "\r\n";
            }
            // With all three switches off, the demo warning is printed and no time or volume
            // lookup is done.
            if (!SerCom.DipNu.Dip_2 && !SerCom.DipNu.Dip_3 && !SerCom.DipNu.Dip_4)
            {
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "NO FOG TIME SELECTED!, Only for Demo Purposes!") + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Never use this setting in a real installation!") + "\r\n\r\n";
            }
            else if (SmokeSettings.SmokeData.Fluid_Type != "?")
            {
                // Reached when at least one of the three switches is on and SmokeData has a
                // Fluid_Type other than "?".
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "This Fog Setting means:") + " ";
                // Masking with 7 keeps the low three bits, giving an index from 0 to 7; for
                // example, 13 & 7 = 5. TimeSetting and Volume use the same index, so the time and
                // volume shown are a matching pair.
                this.textBox_ReportText.Text += SmokeSettings.SmokeData.TimeSetting[(int)(SerCom.DipNu.Dip_Setting & 7)];
                this.textBox_ReportText.Text += " => ";
                this.textBox_ReportText.Text += SmokeSettings.SmokeData.Volume[(int)(SerCom.DipNu.Dip_Setting & 7)];
                // The volume line is followed by a note about halving it for the stricter
                // visibility figure.
                this.textBox_ReportText.Text += " " + Language.Translate_Text("ReportFogCannonDirect", "at Industry standard visibility.") + "\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Divide Fog Volume by 2 for, 1m visibility according to EN50131-8");
                this.textBox_ReportText.Text += "\r\n\r\n";
            }
            else
            {
                // A Fluid_Type of "?" is taken to mean that no smoke data was found for the
                // version string.
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "No Smoke data available for this model") + "\r\n\r\n";
            }
            this.textBox_ReportText.Text += "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "StatusData:") + "\r\n";
            // The value is inverted, so True here means AcPrescent was false.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E1) Mains Power Fail:") + " " + Language.Translate_Text("ReportFogCannonDirect", (!SerCom.Status_Data.AcPrescent).ToString()) + "\r\n";
            // Each status value is a bool whose ToString result, "True" or "False", is itself
            // passed to Translate_Text, so those words can be translated like the labels.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Ready First Time:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Ready_Opstart.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(r) Ready Now:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Ready.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E8) Board Temp Low:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BoardTempLo.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E7) Board Temp High:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BoardTempHigh.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E10) Thermocouple Temp Low:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.TermosensorTempLo.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E9) Thermocouple Temp high:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.TermosensorTempHigh.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E12) Pump Timeout:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.PumpeTimeout.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Pump Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.PumpActive.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "System Stop:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.SystemStop.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(bAt) Battery Detected:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BatteryDetected.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E4) Battery Voltage Low:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BatteryVoltageLow.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E6) Battery LoadTest Fault:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BatteryLoadtestFail.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E14) Battery LoadTest Circuit Failed:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BatteryLoadtestCircuitFail.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E5) Battery Max Charging Time Exceeded:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BatteryChargeTimeOverun.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(C) Battery is Charging:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.ChargingBattery.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E3) Fire Alarm Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.FireAlarmActive.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fire Alarm Delay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.FireDelayActive.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E2) Low Fluid Alarm:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.LowFluidAlarm.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fluid Container Present:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.FluidContainerPrescent.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(bt) Blocking Timer 1 Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BlockingTimer1Active.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(bt) Blocking Timer 2 Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.BlockingTimer2Active.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E13) X-12V Overload Shut Down:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.X12V_Overload_Shutdown.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "X-12V Shut Down:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.x12V_Shutdown.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fault Relay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Rly_Fault.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fluid Relay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Rly_Fluid.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Smoke Relay Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Rly_Smoke.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Fan Running:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Ventilator_Active.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Aux Switch Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.LowFluid_Switch.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(d) Disable Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Input_Disable.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(Hd) HeatDisable Active:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Input_HeatDisable.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "External Tamper Switch open:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.ExternalTamper.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E16) Panic button NOT released:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.Panik_Knap_ikke_sluppet_Alarm.ToString()) + "\r\n";
            // The E17 line appears only from software version 310 upward; a device reporting 309
            // gets no E17 line. The lines after it are printed for every version.
            if (SerCom.SoftwareVersion_int >= 310)
            {
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E17) Fluid Container Not Installed:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.E17_No_Fluid_Container.ToString()) + "\r\n";
            }
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E18) Wrong Type Fluid Container Installed:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.E18_Wrong_Fluid_Container.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E19) Fluid Level To Low To Run:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.E19_Fluid_Level_To_Low_To_Run.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E22) Fluid Empty:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.E22_Fluid_Empty.ToString()) + "\r\n";
            this.textBox_ReportText.Text += "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Inputs:") + "\r\n";
            // These five values come from Input_Data, which is separate from the Status_Data flags
            // above that share the same letter codes.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(A) Arm:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Input_Data.Arm.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(P) Primary Trigger:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Input_Data.Primary.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(S) Secondary Trigger:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Input_Data.Secondary.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(d) Disable:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Input_Data.Disable.ToString()) + "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "(E3) Fire Alarm:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Input_Data.Fire.ToString()) + "\r\n";
            this.textBox_ReportText.Text += "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Analog Measurements:") + "\r\n";
            // Analog values use default ToString formatting in the current culture, with the unit
            // appended directly.
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Board_Temperature:") + " " + SerCom.AnalogData.Board_Temperatur.ToString() + "˚C\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "TC_Sensor_temperature:") + " " + SerCom.AnalogData.TC_Spids_temperatur.ToString() + "˚C\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Battery Voltage:") + " " + SerCom.AnalogData.Batterispænding.ToString() + "V\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "X-12V Voltage:") + " " + SerCom.AnalogData.U_12V_Extern.ToString() + "V\r\n";
            this.textBox_ReportText.Text += "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Control Signals:") + "\r\n";
            // The remote signal lines are printed only when the status reports remote control;
            // otherwise one line says there is none.
            if (!SerCom.Status_Data.Remotely_Controlled)
            {
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "There is no remote control!") + "\r\n";
            }
            else
            {
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "The Fog Cannon is remotely controlled.") + "\r\n\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Disable:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_DISABLE.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Heat Disable:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_HEAT_DISABLE.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Primary (Zone 1):") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_PRIMARY.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Zone 2:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_ZONE_2.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Zone 3:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_ZONE_3.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Panic Release:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_PANNIC_RELEASE.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Blocking:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_BLOCKED.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Fire Alarm:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_FIRE_ALARM.ToString()) + "\r\n";
                this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Remote Test Fire:") + " " + Language.Translate_Text("ReportFogCannonDirect", SerCom.Status_Data.REM_TESTFIRE.ToString()) + "\r\n";
            }
            this.textBox_ReportText.Text += "\r\n";
            this.textBox_ReportText.Text += Language.Translate_Text("ReportFogCannonDirect", "Log Content:") + "\r\n";
            // The log text is appended unchanged as the last data block.
            this.textBox_ReportText.Text += SerCom.FullLogString + "\r\n\r\n";
            // The checksum is computed from the ASCII bytes of the text built so far with a fixed
            // suffix added, passing offset 0, the text's length and a fixed constant to crc32. The
            // resulting line is appended after the computation, so it is not part of its own
            // input.
            this.textBox_ReportText.Text += "CheckSum:" + CRC32.crc32(Encoding.ASCII.GetBytes(this.textBox_ReportText.Text + "CHECKSUM_SALT_PLACEHOLDER"), 0, this.textBox_ReportText.Text.Length, 4206629515u);
            // Reached only after every section has been written.
            return true;
        }

        /// <summary>
        /// Opens the port and builds the first report before the form is first shown.
        /// </summary>
        private void Form_Report_Load(object sender, EventArgs e)
        {
            // If the port cannot be opened, the form closes without running any query.
            if (!SerCom.OpenComPort(Properties.Settings.Default.DefaultComport))
            {
                // The return keeps the report code below from running on a form that is closing.
                Close();
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The failure text written here is the same as the one in the refresh handler.
            if (!Generate_Report())
            {
                textBox_ReportText.Text = Language.Translate_Text("ReportFogCannonDirect", "Failed to collect data from fog machine!") + "\r\n\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Is The cable propperly connected?") + "\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Is the correct communication port selected?") + "\r\n" + Language.Translate_Text("ReportFogCannonDirect", "Is the generator powered up and ready?");
            }
            // Puts the caret at the end of the text.
            textBox_ReportText.SelectionStart = textBox_ReportText.Text.Length;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Releases the port opened in Load whenever the form closes.
        /// </summary>
        private void Form_Report_FormClosing(object sender, FormClosingEventArgs e)
        {
            SerCom.CloseComport();
        }

        /// <summary>
        /// Shown fires after Load, so the captions are translated after the first report has
        /// already been built.
        /// </summary>
        private void Form_Report_Shown(object sender, EventArgs e)
        {
            Opsæt_FormText();
        }

        /// <summary>
        /// Replaces the English captions set in InitializeComponent with their translations.
        /// </summary>
        private void Opsæt_FormText()
        {
            Text = Language.Translate_Text("ReportFogCannonDirect", "Report");
            button_RefreshReport.Text = Language.Translate_Text("ReportFogCannonDirect", "Refresh Report");
            button_SaveReport.Text = Language.Translate_Text("ReportFogCannonDirect", "Save Report as file");
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a fixed-size, centered window of 1016 by 731 containing a 992 by 660 read-only
        /// text box with vertical scrolling and two buttons. It also wires up the Load, Shown and
        /// FormClosing events and the two button clicks that drive the rest of the class.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report));
            textBox_ReportText = new System.Windows.Forms.TextBox();
            button_RefreshReport = new System.Windows.Forms.Button();
            button_SaveReport = new System.Windows.Forms.Button();
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            SuspendLayout();
            textBox_ReportText.BackColor = System.Drawing.SystemColors.Window;
            textBox_ReportText.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_ReportText.Location = new System.Drawing.Point(12, 12);
            textBox_ReportText.Multiline = true;
            textBox_ReportText.Name = "textBox_ReportText";
            textBox_ReportText.ReadOnly = true;
            textBox_ReportText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textBox_ReportText.Size = new System.Drawing.Size(992, 660);
            textBox_ReportText.TabIndex = 0;
            button_RefreshReport.Location = new System.Drawing.Point(211, 688);
            button_RefreshReport.Name = "button_RefreshReport";
            button_RefreshReport.Size = new System.Drawing.Size(199, 31);
            button_RefreshReport.TabIndex = 1;
            button_RefreshReport.Text = "Refresh Report";
            button_RefreshReport.UseVisualStyleBackColor = true;
            button_RefreshReport.Click += new System.EventHandler(button_RefreshReport_Click);
            button_SaveReport.Location = new System.Drawing.Point(601, 688);
            button_SaveReport.Name = "button_SaveReport";
            button_SaveReport.Size = new System.Drawing.Size(199, 31);
            button_SaveReport.TabIndex = 2;
            button_SaveReport.Text = "Save Report as file";
            button_SaveReport.UseVisualStyleBackColor = true;
            button_SaveReport.Click += new System.EventHandler(button_SaveReport_Click);
            saveFileDialog1.Filter = "TextFiles *.txt|*.txt";
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            base.ClientSize = new System.Drawing.Size(1016, 731);
            base.Controls.Add(button_SaveReport);
            base.Controls.Add(button_RefreshReport);
            base.Controls.Add(textBox_ReportText);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "Form_Report";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Report";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_Report_FormClosing);
            base.Load += new System.EventHandler(Form_Report_Load);
            base.Shown += new System.EventHandler(Form_Report_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
