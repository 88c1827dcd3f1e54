/*
 * Polls an IP card over a serial port and shows its unit information, lifetime counter, supply
 * voltage, dip switches and input/output states in a fixed-size window. On Load the form opens the
 * com port named in the settings and starts a polling thread that keeps sending a unit-info
 * request until one succeeds, then sends a status request whenever more than 500 ms have passed
 * since the last success. A 330 ms UI timer redraws the controls from the values SerCom holds, or
 * shows dashes while SerCom.ComFejl is set. The form and the thread coordinate only through SerCom
 * and the TrådRun/TrådRunning flags, and closing waits for the thread to end before the port is
 * closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MimeNex
{
    public class Form_IPCard_Monitor : Form
    {
        /// <summary>
        /// Created on every Load but started only once the com port has opened; it is a foreground
        /// thread, so its loop must end before the process can exit.
        /// </summary>
        private System.Threading.Thread Thread_Opdater;
        public Class_SerCom_FogCannon SerCom;
        public Class_SetupDataHandler SetupDataHandler;
        public Class_Language Language;
        private bool ToggleFlag;
        /// <summary>
        /// Loop condition of thread_OpdaterData: set true in Load, cleared in FormClosing to ask
        /// the thread to stop.
        /// </summary>
        private bool TrådRun;
        /// <summary>
        /// Set by the polling thread while its loop runs; FormClosing waits for it to drop before
        /// closing the port.
        /// </summary>
        private bool TrådRunning;
        /// <summary>
        /// Reset to false in Load and set true by the thread after its first status-request
        /// attempt, whether that attempt succeeded or not.
        /// </summary>
        private bool FørsteOpdateringKlar;

        #region "Windows Form Designer generated code"

        /// <summary>
        /// SerCom must be non-null, because Load and the polling thread use it without checks;
        /// Language is built from the same setup handler so translations follow its settings.
        /// </summary>
        public Form_IPCard_Monitor(Class_SerCom_FogCannon Cl_SerCom, Class_SetupDataHandler SD)
        {
            InitializeComponent();
            SerCom = Cl_SerCom;
            SetupDataHandler = SD;
            Language = new Class_Language(SetupDataHandler);
        }

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components is object)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_IPCard_Info;
        private TextBox textBox_Unit_Info;
        private GroupBox groupBox_Life_Time_Info;
        private TextBox textBox_LifeTime;
        private GroupBox groupBox_SupplyVoltage;
        private TextBox textBox_SupplyVoltage;
        private GroupBox groupBox_Outputs;
        private Button button_Output_1;
        private Button button_Output_2;
        private GroupBox groupBox_Inputs;
        private Button button_Input_1;
        private Button button_Input_2;
        /// <summary>
        /// Ticks on the UI thread every 330 ms and is enabled only after the com port opened, so no
        /// tick runs when opening failed.
        /// </summary>
        private System.Windows.Forms.Timer timer_UpdateValues;
        private GroupBox groupBox_Dips;
        private TextBox textBox_Dips;
        /// <summary>
        /// Hidden text box that is the target of the Focus call at the end of Opsæt_Formtekst.
        /// </summary>
        private TextBox textBox_dummy;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_IPCard_Monitor));
            this.groupBox_IPCard_Info = new System.Windows.Forms.GroupBox();
            this.textBox_Unit_Info = new System.Windows.Forms.TextBox();
            this.groupBox_Life_Time_Info = new System.Windows.Forms.GroupBox();
            this.textBox_LifeTime = new System.Windows.Forms.TextBox();
            this.groupBox_SupplyVoltage = new System.Windows.Forms.GroupBox();
            this.textBox_SupplyVoltage = new System.Windows.Forms.TextBox();
            this.groupBox_Outputs = new System.Windows.Forms.GroupBox();
            this.button_Output_1 = new System.Windows.Forms.Button();
            this.button_Output_2 = new System.Windows.Forms.Button();
            this.groupBox_Inputs = new System.Windows.Forms.GroupBox();
            this.button_Input_1 = new System.Windows.Forms.Button();
            this.button_Input_2 = new System.Windows.Forms.Button();
            this.timer_UpdateValues = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Dips = new System.Windows.Forms.GroupBox();
            this.textBox_Dips = new System.Windows.Forms.TextBox();
            this.textBox_dummy = new System.Windows.Forms.TextBox();
            this.groupBox_IPCard_Info.SuspendLayout();
            this.groupBox_Life_Time_Info.SuspendLayout();
            this.groupBox_SupplyVoltage.SuspendLayout();
            this.groupBox_Outputs.SuspendLayout();
            this.groupBox_Inputs.SuspendLayout();
            this.groupBox_Dips.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_IPCard_Info
            // 
            this.groupBox_IPCard_Info.Controls.Add(this.textBox_Unit_Info);
            this.groupBox_IPCard_Info.Location = new System.Drawing.Point(12, 12);
            this.groupBox_IPCard_Info.Name = "groupBox_IPCard_Info";
            this.groupBox_IPCard_Info.Size = new System.Drawing.Size(263, 122);
            this.groupBox_IPCard_Info.TabIndex = 0;
            this.groupBox_IPCard_Info.TabStop = false;
            this.groupBox_IPCard_Info.Text = "IPCard Info:";
            // 
            // textBox_Unit_Info
            // 
            this.textBox_Unit_Info.Location = new System.Drawing.Point(12, 19);
            this.textBox_Unit_Info.Multiline = true;
            this.textBox_Unit_Info.Name = "textBox_Unit_Info";
            this.textBox_Unit_Info.Size = new System.Drawing.Size(241, 90);
            this.textBox_Unit_Info.TabIndex = 1;
            // 
            // groupBox_Life_Time_Info
            // 
            this.groupBox_Life_Time_Info.Controls.Add(this.textBox_LifeTime);
            this.groupBox_Life_Time_Info.Location = new System.Drawing.Point(12, 140);
            this.groupBox_Life_Time_Info.Name = "groupBox_Life_Time_Info";
            this.groupBox_Life_Time_Info.Size = new System.Drawing.Size(263, 82);
            this.groupBox_Life_Time_Info.TabIndex = 1;
            this.groupBox_Life_Time_Info.TabStop = false;
            this.groupBox_Life_Time_Info.Text = "Life Time Information:";
            // 
            // textBox_LifeTime
            // 
            this.textBox_LifeTime.Location = new System.Drawing.Point(12, 23);
            this.textBox_LifeTime.Multiline = true;
            this.textBox_LifeTime.Name = "textBox_LifeTime";
            this.textBox_LifeTime.Size = new System.Drawing.Size(241, 47);
            this.textBox_LifeTime.TabIndex = 1;
            // 
            // groupBox_SupplyVoltage
            // 
            this.groupBox_SupplyVoltage.Controls.Add(this.textBox_SupplyVoltage);
            this.groupBox_SupplyVoltage.Location = new System.Drawing.Point(499, 140);
            this.groupBox_SupplyVoltage.Name = "groupBox_SupplyVoltage";
            this.groupBox_SupplyVoltage.Size = new System.Drawing.Size(107, 82);
            this.groupBox_SupplyVoltage.TabIndex = 6;
            this.groupBox_SupplyVoltage.TabStop = false;
            this.groupBox_SupplyVoltage.Text = "Supply Voltage:";
            // 
            // textBox_SupplyVoltage
            // 
            this.textBox_SupplyVoltage.Location = new System.Drawing.Point(6, 40);
            this.textBox_SupplyVoltage.Name = "textBox_SupplyVoltage";
            this.textBox_SupplyVoltage.Size = new System.Drawing.Size(87, 20);
            this.textBox_SupplyVoltage.TabIndex = 6;
            this.textBox_SupplyVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_Outputs
            // 
            this.groupBox_Outputs.Controls.Add(this.button_Output_1);
            this.groupBox_Outputs.Controls.Add(this.button_Output_2);
            this.groupBox_Outputs.Location = new System.Drawing.Point(393, 140);
            this.groupBox_Outputs.Name = "groupBox_Outputs";
            this.groupBox_Outputs.Size = new System.Drawing.Size(90, 82);
            this.groupBox_Outputs.TabIndex = 11;
            this.groupBox_Outputs.TabStop = false;
            this.groupBox_Outputs.Text = "Outputs:";
            // 
            // button_Output_1
            // 
            this.button_Output_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.button_Output_1.Location = new System.Drawing.Point(6, 19);
            this.button_Output_1.Name = "button_Output_1";
            this.button_Output_1.Size = new System.Drawing.Size(75, 23);
            this.button_Output_1.TabIndex = 5;
            this.button_Output_1.Text = "Output 1";
            this.button_Output_1.UseVisualStyleBackColor = true;
            // 
            // button_Output_2
            // 
            this.button_Output_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.button_Output_2.Location = new System.Drawing.Point(6, 47);
            this.button_Output_2.Name = "button_Output_2";
            this.button_Output_2.Size = new System.Drawing.Size(75, 23);
            this.button_Output_2.TabIndex = 4;
            this.button_Output_2.Text = "Output 2";
            this.button_Output_2.UseVisualStyleBackColor = true;
            // 
            // groupBox_Inputs
            // 
            this.groupBox_Inputs.Controls.Add(this.button_Input_1);
            this.groupBox_Inputs.Controls.Add(this.button_Input_2);
            this.groupBox_Inputs.Location = new System.Drawing.Point(288, 140);
            this.groupBox_Inputs.Name = "groupBox_Inputs";
            this.groupBox_Inputs.Size = new System.Drawing.Size(89, 82);
            this.groupBox_Inputs.TabIndex = 10;
            this.groupBox_Inputs.TabStop = false;
            this.groupBox_Inputs.Text = "Inputs:";
            // 
            // button_Input_1
            // 
            this.button_Input_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.button_Input_1.Location = new System.Drawing.Point(6, 19);
            this.button_Input_1.Name = "button_Input_1";
            this.button_Input_1.Size = new System.Drawing.Size(75, 23);
            this.button_Input_1.TabIndex = 1;
            this.button_Input_1.Text = "Input 1";
            this.button_Input_1.UseVisualStyleBackColor = true;
            // 
            // button_Input_2
            // 
            this.button_Input_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.button_Input_2.Location = new System.Drawing.Point(6, 47);
            this.button_Input_2.Name = "button_Input_2";
            this.button_Input_2.Size = new System.Drawing.Size(75, 23);
            this.button_Input_2.TabIndex = 0;
            this.button_Input_2.Text = "Input 2";
            this.button_Input_2.UseVisualStyleBackColor = true;
            // 
            // timer_UpdateValues
            // 
            this.timer_UpdateValues.Interval = 330;
            this.timer_UpdateValues.Tick += new System.EventHandler(this.timer_Opdater_Værdier_Tick);
            // 
            // groupBox_Dips
            // 
            this.groupBox_Dips.Controls.Add(this.textBox_Dips);
            this.groupBox_Dips.Location = new System.Drawing.Point(288, 15);
            this.groupBox_Dips.Name = "groupBox_Dips";
            this.groupBox_Dips.Size = new System.Drawing.Size(318, 76);
            this.groupBox_Dips.TabIndex = 12;
            this.groupBox_Dips.TabStop = false;
            this.groupBox_Dips.Text = "Dipswitch";
            // 
            // textBox_Dips
            // 
            this.textBox_Dips.Location = new System.Drawing.Point(6, 33);
            this.textBox_Dips.Name = "textBox_Dips";
            this.textBox_Dips.Size = new System.Drawing.Size(305, 20);
            this.textBox_Dips.TabIndex = 7;
            this.textBox_Dips.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_dummy
            // 
            this.textBox_dummy.Location = new System.Drawing.Point(12, 243);
            this.textBox_dummy.Name = "textBox_dummy";
            this.textBox_dummy.Size = new System.Drawing.Size(87, 20);
            this.textBox_dummy.TabIndex = 13;
            this.textBox_dummy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_dummy.Visible = false;
            // 
            // Form_IPCard_Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 228);
            this.Controls.Add(this.textBox_dummy);
            this.Controls.Add(this.groupBox_Dips);
            this.Controls.Add(this.groupBox_Outputs);
            this.Controls.Add(this.groupBox_Inputs);
            this.Controls.Add(this.groupBox_SupplyVoltage);
            this.Controls.Add(this.groupBox_Life_Time_Info);
            this.Controls.Add(this.groupBox_IPCard_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_IPCard_Monitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IPCard Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_IPCard_Monitor_FormClosing);
            this.Load += new System.EventHandler(this.Form_IPCard_Monitor_Load);
            this.Shown += new System.EventHandler(this.Form_IPCard_Monitor_Shown);
            this.groupBox_IPCard_Info.ResumeLayout(false);
            this.groupBox_IPCard_Info.PerformLayout();
            this.groupBox_Life_Time_Info.ResumeLayout(false);
            this.groupBox_Life_Time_Info.PerformLayout();
            this.groupBox_SupplyVoltage.ResumeLayout(false);
            this.groupBox_SupplyVoltage.PerformLayout();
            this.groupBox_Outputs.ResumeLayout(false);
            this.groupBox_Inputs.ResumeLayout(false);
            this.groupBox_Dips.ResumeLayout(false);
            this.groupBox_Dips.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Captions are translated on Shown, after Load has opened the port and started polling.
        /// </summary>
        private void Form_IPCard_Monitor_Shown(object sender, EventArgs e)
        {
            Opsæt_Formtekst();
        }

        /// <summary>
        /// Each caption is looked up in the "Form_IPCard_Monitor" section using its English text,
        /// and the result replaces the designer text. Some keys differ from the designer captions,
        /// for example "IPCard information:" against "IPCard Info:".
        /// </summary>
        private void Opsæt_Formtekst()
        {
            Text = Language.Translate_Text("Form_IPCard_Monitor", "IPCard Monitor");
            groupBox_Dips.Text = Language.Translate_Text("Form_IPCard_Monitor", "Dipswitch:");
            groupBox_IPCard_Info.Text = Language.Translate_Text("Form_IPCard_Monitor", "IPCard information:");
            groupBox_Inputs.Text = Language.Translate_Text("Form_IPCard_Monitor", "Inputs:");
            groupBox_Life_Time_Info.Text = Language.Translate_Text("Form_IPCard_Monitor", "Life Time information:");
            groupBox_Outputs.Text = Language.Translate_Text("Form_IPCard_Monitor", "Outputs:");
            groupBox_SupplyVoltage.Text = Language.Translate_Text("Form_IPCard_Monitor", "Supply voltage:");
            button_Input_1.Text = Language.Translate_Text("Form_IPCard_Monitor", "Input 1");
            button_Input_2.Text = Language.Translate_Text("Form_IPCard_Monitor", "Input 2");
            button_Output_1.Text = Language.Translate_Text("Form_IPCard_Monitor", "Output 1");
            button_Output_2.Text = Language.Translate_Text("Form_IPCard_Monitor", "Output 2");
            textBox_dummy.Focus();
        }

        /// <summary>
        /// Flags are reset before the thread exists, and FatalComError is cleared so an earlier
        /// fatal error does not block polling. If the port will not open, Close runs FormClosing at
        /// once; TrådRunning is still false, so it does not wait before calling CloseComport.
        /// </summary>
        private void Form_IPCard_Monitor_Load(object sender, EventArgs e)
        {
            TrådRun = true;
            FørsteOpdateringKlar = false;
            SerCom.FatalComError = false;
            Thread_Opdater = new System.Threading.Thread(new System.Threading.ThreadStart(thread_OpdaterData));
            if (!SerCom.OpenComPort(Properties.Settings.Default.DefaultComport))
            {
                Close();
                return;
            }

            Thread_Opdater.Start();
            timer_UpdateValues.Enabled = true;
        }

        /// <summary>
        /// Runs on the polling thread until TrådRun is cleared. It writes SerCom state that the UI
        /// timer later reads.
        /// </summary>
        public void thread_OpdaterData()
        {
            int TæluTimer = 0;
            TrådRunning = true;
            var TimeTæller = new DateTime();
            DateTime EnhedRead;
            EnhedRead = DateTime.Now;
            var OpdaterTime = default(int);

            OpdaterTime = 500;
            // Starting in the error state makes the first pass send a unit-info request.
            SerCom.ComFejl = true;
            while (TrådRun)
            {
                ToggleFlag = !ToggleFlag;
                // While in the error state the loop retries the unit-info request on every pass.
                // Only a success clears ComFejl, resets the failure count and starts the 500 ms
                // clock.
                if (SerCom.ComFejl & !SerCom.FatalComError)
                {
                    if (SerCom.Send_Unit_Info_Request_IP_Card(Properties.Settings.Default.DefaultComport))
                    {
                        SerCom.ComFejl = false;
                        TæluTimer = 0;
                        TimeTæller = DateTime.Now;
                    }
                }
                else if ((DateTime.Now - TimeTæller).TotalMilliseconds > OpdaterTime & !SerCom.FatalComError)
                {
                    if (SerCom.Send_Get_Status_IP_Card(Properties.Settings.Default.DefaultComport))
                    {
                        TimeTæller = DateTime.Now;
                    }
                    else
                    {
                        // The count is reset only by a successful unit-info request, not by a
                        // successful status request, so it counts every failure since then.
                        // Example: failures on passes 1, 4, 7, 9, 12 and 15 reach 6 and set
                        // ComFejl.
                        TæluTimer += 1;
                    }

                    if (TæluTimer > 5)
                    {
                        SerCom.ComFejl = true;
                    }

                    // Set after any status attempt, including a failed one.
                    FørsteOpdateringKlar = true;
                }
            }

            // Cleared as the last step so FormClosing knows no further SerCom call will come from
            // this thread.
            TrådRunning = false;
        }

        /// <summary>
        /// Reads the values the polling thread stored in SerCom. While ComFejl is set it shows
        /// dashes and greys every indicator.
        /// </summary>
        private void timer_Opdater_Værdier_Tick(object sender, EventArgs e)
        {
            if (!SerCom.ComFejl)
            {
                textBox_Unit_Info.Text = (Language.Translate_Text("Main", "Software Version") + ": " + '\r' + '\n' + SerCom.SoftwareVersion_IP_Card) + '\r' + '\n' + Language.Translate_Text("Main", "Serial Number") + ": " + SerCom.SerialNumber_IP_Card;
                // Example: a Supply_voltage of 12.34 becomes "12.3V", with the current culture's
                // decimal separator.
                textBox_SupplyVoltage.Text = SerCom.IPCard_Status.Supply_voltage.ToString("#0.0") + "V";
                // The first line shows the raw counter in seconds, and the next statement appends
                // the SerCom.ToYDHMS_NoCor_String form of the same value and a blank line.
                textBox_LifeTime.Text = Language.Translate_Text("FogCannonMonitor", "SystemRunTime:") + " " + SerCom.IPCard_Status.Lifetime_counter + Language.Translate_Text("FogCannonMonitor", "Seconds.") + " =>" + '\r' + '\n';
                textBox_LifeTime.Text = textBox_LifeTime.Text + SerCom.ToYDHMS_NoCor_String(SerCom.IPCard_Status.Lifetime_counter) + '\r' + '\n' + '\r' + '\n';
                // Starts as null, which C# string concatenation treats as empty. ON entries get a
                // leading space and OFF entries do not; " - " follows each of the first nine.
                // Example: dip 1 ON and the rest OFF gives " ON - OFF - OFF - … - OFF".
                var DipSwitchInfo = default(string);
                if (SerCom.IPCard_Status.Dip_1)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_2)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_3)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_4)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_5)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_6)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_7)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_8)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                if (SerCom.IPCard_Status.Dip_9)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON") + " - ";
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF") + " - ";
                }

                // The tenth dip has no trailing separator.
                if (SerCom.IPCard_Status.Dip_10)
                {
                    DipSwitchInfo = DipSwitchInfo + " " + Language.Translate_Text("FogCannonMonitor", "ON");
                }
                else
                {
                    DipSwitchInfo = DipSwitchInfo + Language.Translate_Text("FogCannonMonitor", "OFF");
                }

                textBox_Dips.Text = DipSwitchInfo;
                // The input and output buttons are used only as lamps: green when the bit is set,
                // grey otherwise; no Click handler is attached in this file.
                if (SerCom.IPCard_Status.Input_1)
                {
                    button_Input_1.BackColor = Color.LightGreen;
                }
                else
                {
                    button_Input_1.BackColor = Color.LightGray;
                }

                if (SerCom.IPCard_Status.Input_2)
                {
                    button_Input_2.BackColor = Color.LightGreen;
                }
                else
                {
                    button_Input_2.BackColor = Color.LightGray;
                }

                if (SerCom.IPCard_Status.Output_1)
                {
                    button_Output_1.BackColor = Color.LightGreen;
                }
                else
                {
                    button_Output_1.BackColor = Color.LightGray;
                }

                if (SerCom.IPCard_Status.Output_2)
                {
                    button_Output_2.BackColor = Color.LightGreen;
                }
                else
                {
                    button_Output_2.BackColor = Color.LightGray;
                }
            }
            else
            {
                textBox_Unit_Info.Text = " - ";
                textBox_SupplyVoltage.Text = " - ";
                textBox_LifeTime.Text = " - ";
                textBox_Dips.Text = " - ";
                button_Input_1.BackColor = Color.LightGray;
                button_Input_2.BackColor = Color.LightGray;
                button_Output_1.BackColor = Color.LightGray;
                button_Output_2.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// The timer is stopped first so no tick reads SerCom during shutdown. After TrådRun is
        /// cleared, messages are pumped until the thread leaves its loop, and only then is the port
        /// closed, so the port is not closed under a send still in progress.
        /// </summary>
        private void Form_IPCard_Monitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer_UpdateValues.Enabled = false;
            TrådRun = false;
            while (TrådRunning)
            {
                Application.DoEvents();
            }

            SerCom.CloseComport();
        }
    }
}
