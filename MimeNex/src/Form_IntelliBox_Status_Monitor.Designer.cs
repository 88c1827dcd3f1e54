namespace MimeNex
{
    partial class Form_IntelliBox_Status_Monitor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_IntelliBox_Status_Monitor));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBox_IntelliBox_Info = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Input_AUX = new System.Windows.Forms.Button();
            this.button_Input_Fire_AUX2 = new System.Windows.Forms.Button();
            this.button_Input_Disable = new System.Windows.Forms.Button();
            this.button_Input_Primary = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_Output_Tamper = new System.Windows.Forms.Button();
            this.button_Output_Smoke = new System.Windows.Forms.Button();
            this.button_Output_AUX = new System.Windows.Forms.Button();
            this.button_Output_Fault = new System.Windows.Forms.Button();
            this.button_Output_Fluid = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox_SupplyVoltage = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox_Lifetime = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBox_RTC = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBox_SystemState = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // textBox_IntelliBox_Info
            // 
            this.textBox_IntelliBox_Info.Location = new System.Drawing.Point(6, 19);
            this.textBox_IntelliBox_Info.Multiline = true;
            this.textBox_IntelliBox_Info.Name = "textBox_IntelliBox_Info";
            this.textBox_IntelliBox_Info.Size = new System.Drawing.Size(241, 37);
            this.textBox_IntelliBox_Info.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_Input_AUX);
            this.groupBox1.Controls.Add(this.button_Input_Fire_AUX2);
            this.groupBox1.Controls.Add(this.button_Input_Disable);
            this.groupBox1.Controls.Add(this.button_Input_Primary);
            this.groupBox1.Location = new System.Drawing.Point(12, 156);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(89, 162);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inputs:";
            // 
            // button_Input_AUX
            // 
            this.button_Input_AUX.Enabled = false;
            this.button_Input_AUX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Input_AUX.Location = new System.Drawing.Point(6, 76);
            this.button_Input_AUX.Name = "button_Input_AUX";
            this.button_Input_AUX.Size = new System.Drawing.Size(75, 23);
            this.button_Input_AUX.TabIndex = 3;
            this.button_Input_AUX.Text = "AUX";
            this.button_Input_AUX.UseVisualStyleBackColor = true;
            // 
            // button_Input_Fire_AUX2
            // 
            this.button_Input_Fire_AUX2.Enabled = false;
            this.button_Input_Fire_AUX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Input_Fire_AUX2.Location = new System.Drawing.Point(6, 105);
            this.button_Input_Fire_AUX2.Name = "button_Input_Fire_AUX2";
            this.button_Input_Fire_AUX2.Size = new System.Drawing.Size(75, 23);
            this.button_Input_Fire_AUX2.TabIndex = 2;
            this.button_Input_Fire_AUX2.Text = "Fire (aux2)";
            this.button_Input_Fire_AUX2.UseVisualStyleBackColor = true;
            // 
            // button_Input_Disable
            // 
            this.button_Input_Disable.Enabled = false;
            this.button_Input_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Input_Disable.Location = new System.Drawing.Point(6, 19);
            this.button_Input_Disable.Name = "button_Input_Disable";
            this.button_Input_Disable.Size = new System.Drawing.Size(75, 23);
            this.button_Input_Disable.TabIndex = 1;
            this.button_Input_Disable.Text = "Disable";
            this.button_Input_Disable.UseVisualStyleBackColor = true;
            // 
            // button_Input_Primary
            // 
            this.button_Input_Primary.Enabled = false;
            this.button_Input_Primary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Input_Primary.Location = new System.Drawing.Point(6, 47);
            this.button_Input_Primary.Name = "button_Input_Primary";
            this.button_Input_Primary.Size = new System.Drawing.Size(75, 23);
            this.button_Input_Primary.TabIndex = 0;
            this.button_Input_Primary.Text = "Primary";
            this.button_Input_Primary.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_Output_Tamper);
            this.groupBox2.Controls.Add(this.button_Output_Smoke);
            this.groupBox2.Controls.Add(this.button_Output_AUX);
            this.groupBox2.Controls.Add(this.button_Output_Fault);
            this.groupBox2.Controls.Add(this.button_Output_Fluid);
            this.groupBox2.Location = new System.Drawing.Point(107, 156);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(90, 162);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Outputs:";
            // 
            // button_Output_Tamper
            // 
            this.button_Output_Tamper.Enabled = false;
            this.button_Output_Tamper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Output_Tamper.Location = new System.Drawing.Point(6, 104);
            this.button_Output_Tamper.Name = "button_Output_Tamper";
            this.button_Output_Tamper.Size = new System.Drawing.Size(75, 23);
            this.button_Output_Tamper.TabIndex = 8;
            this.button_Output_Tamper.Text = "Tamper";
            this.button_Output_Tamper.UseVisualStyleBackColor = true;
            // 
            // button_Output_Smoke
            // 
            this.button_Output_Smoke.Enabled = false;
            this.button_Output_Smoke.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Output_Smoke.Location = new System.Drawing.Point(6, 76);
            this.button_Output_Smoke.Name = "button_Output_Smoke";
            this.button_Output_Smoke.Size = new System.Drawing.Size(75, 23);
            this.button_Output_Smoke.TabIndex = 7;
            this.button_Output_Smoke.Text = "Smoke";
            this.button_Output_Smoke.UseVisualStyleBackColor = true;
            // 
            // button_Output_AUX
            // 
            this.button_Output_AUX.Enabled = false;
            this.button_Output_AUX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Output_AUX.Location = new System.Drawing.Point(6, 133);
            this.button_Output_AUX.Name = "button_Output_AUX";
            this.button_Output_AUX.Size = new System.Drawing.Size(75, 23);
            this.button_Output_AUX.TabIndex = 6;
            this.button_Output_AUX.Text = "AUX";
            this.button_Output_AUX.UseVisualStyleBackColor = true;
            // 
            // button_Output_Fault
            // 
            this.button_Output_Fault.Enabled = false;
            this.button_Output_Fault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Output_Fault.Location = new System.Drawing.Point(6, 19);
            this.button_Output_Fault.Name = "button_Output_Fault";
            this.button_Output_Fault.Size = new System.Drawing.Size(75, 23);
            this.button_Output_Fault.TabIndex = 5;
            this.button_Output_Fault.Text = "Fault";
            this.button_Output_Fault.UseVisualStyleBackColor = true;
            // 
            // button_Output_Fluid
            // 
            this.button_Output_Fluid.Enabled = false;
            this.button_Output_Fluid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Output_Fluid.Location = new System.Drawing.Point(6, 47);
            this.button_Output_Fluid.Name = "button_Output_Fluid";
            this.button_Output_Fluid.Size = new System.Drawing.Size(75, 23);
            this.button_Output_Fluid.TabIndex = 4;
            this.button_Output_Fluid.Text = "Fluid";
            this.button_Output_Fluid.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_IntelliBox_Info);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(254, 64);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "IntelliBox Info:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox_SupplyVoltage);
            this.groupBox4.Location = new System.Drawing.Point(286, 156);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(154, 49);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Supply Voltage:";
            // 
            // textBox_SupplyVoltage
            // 
            this.textBox_SupplyVoltage.Location = new System.Drawing.Point(6, 22);
            this.textBox_SupplyVoltage.Name = "textBox_SupplyVoltage";
            this.textBox_SupplyVoltage.Size = new System.Drawing.Size(142, 20);
            this.textBox_SupplyVoltage.TabIndex = 6;
            this.textBox_SupplyVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBox_Lifetime);
            this.groupBox5.Location = new System.Drawing.Point(12, 82);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(254, 64);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "LifeTime information:";
            // 
            // textBox_Lifetime
            // 
            this.textBox_Lifetime.Location = new System.Drawing.Point(6, 19);
            this.textBox_Lifetime.Multiline = true;
            this.textBox_Lifetime.Name = "textBox_Lifetime";
            this.textBox_Lifetime.Size = new System.Drawing.Size(241, 40);
            this.textBox_Lifetime.TabIndex = 6;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBox_RTC);
            this.groupBox6.Location = new System.Drawing.Point(286, 12);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(154, 64);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Real Time Clock:";
            // 
            // textBox_RTC
            // 
            this.textBox_RTC.Location = new System.Drawing.Point(6, 19);
            this.textBox_RTC.Multiline = true;
            this.textBox_RTC.Name = "textBox_RTC";
            this.textBox_RTC.Size = new System.Drawing.Size(142, 37);
            this.textBox_RTC.TabIndex = 6;
            this.textBox_RTC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBox_SystemState);
            this.groupBox7.Location = new System.Drawing.Point(286, 82);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(154, 64);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "System State:";
            // 
            // textBox_SystemState
            // 
            this.textBox_SystemState.Location = new System.Drawing.Point(6, 19);
            this.textBox_SystemState.Multiline = true;
            this.textBox_SystemState.Name = "textBox_SystemState";
            this.textBox_SystemState.Size = new System.Drawing.Size(142, 37);
            this.textBox_SystemState.TabIndex = 6;
            this.textBox_SystemState.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Form_IntelliBox_Status_Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 326);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_IntelliBox_Status_Monitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IntelliBox Status Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_IntelliBox_Status_Monitor_FormClosing);
            this.Load += new System.EventHandler(this.Form_IntelliBox_Status_Monitor_Load);
            this.Shown += new System.EventHandler(this.Form_IntelliBox_Status_Monitor_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox textBox_IntelliBox_Info;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Input_AUX;
        private System.Windows.Forms.Button button_Input_Fire_AUX2;
        private System.Windows.Forms.Button button_Input_Disable;
        private System.Windows.Forms.Button button_Input_Primary;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_Output_Smoke;
        private System.Windows.Forms.Button button_Output_AUX;
        private System.Windows.Forms.Button button_Output_Fault;
        private System.Windows.Forms.Button button_Output_Fluid;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_SupplyVoltage;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBox_Lifetime;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox_RTC;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBox_SystemState;
        private System.Windows.Forms.Button button_Output_Tamper;
    }
}
