namespace MimeNex
{
    partial class Form_FogCannon_RemoteSignals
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FogCannon_RemoteSignals));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBox_Remote_Signals = new System.Windows.Forms.TextBox();
            this.button_Disable = new System.Windows.Forms.Button();
            this.button_Primary = new System.Windows.Forms.Button();
            this.button_Zone_3 = new System.Windows.Forms.Button();
            this.button_Zone_2 = new System.Windows.Forms.Button();
            this.button_Blocked = new System.Windows.Forms.Button();
            this.button_Fire_Alarm = new System.Windows.Forms.Button();
            this.button_Panic = new System.Windows.Forms.Button();
            this.button_Test_Fire = new System.Windows.Forms.Button();
            this.button_Heat_Disable = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // textBox_Remote_Signals
            // 
            this.textBox_Remote_Signals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Remote_Signals.Location = new System.Drawing.Point(3, 3);
            this.textBox_Remote_Signals.Multiline = true;
            this.textBox_Remote_Signals.Name = "textBox_Remote_Signals";
            this.textBox_Remote_Signals.Size = new System.Drawing.Size(206, 228);
            this.textBox_Remote_Signals.TabIndex = 0;
            // 
            // button_Disable
            // 
            this.button_Disable.Location = new System.Drawing.Point(216, 3);
            this.button_Disable.Name = "button_Disable";
            this.button_Disable.Size = new System.Drawing.Size(100, 20);
            this.button_Disable.TabIndex = 1;
            this.button_Disable.Text = "R. Disable";
            this.button_Disable.UseVisualStyleBackColor = true;
            // 
            // button_Primary
            // 
            this.button_Primary.Location = new System.Drawing.Point(216, 29);
            this.button_Primary.Name = "button_Primary";
            this.button_Primary.Size = new System.Drawing.Size(100, 20);
            this.button_Primary.TabIndex = 2;
            this.button_Primary.Text = "R. Primary (Z1)";
            this.button_Primary.UseVisualStyleBackColor = true;
            // 
            // button_Zone_3
            // 
            this.button_Zone_3.Location = new System.Drawing.Point(216, 81);
            this.button_Zone_3.Name = "button_Zone_3";
            this.button_Zone_3.Size = new System.Drawing.Size(100, 20);
            this.button_Zone_3.TabIndex = 4;
            this.button_Zone_3.Text = "R. Zone 3";
            this.button_Zone_3.UseVisualStyleBackColor = true;
            // 
            // button_Zone_2
            // 
            this.button_Zone_2.Location = new System.Drawing.Point(216, 55);
            this.button_Zone_2.Name = "button_Zone_2";
            this.button_Zone_2.Size = new System.Drawing.Size(100, 20);
            this.button_Zone_2.TabIndex = 3;
            this.button_Zone_2.Text = "R. Zone 2";
            this.button_Zone_2.UseVisualStyleBackColor = true;
            // 
            // button_Blocked
            // 
            this.button_Blocked.Location = new System.Drawing.Point(216, 159);
            this.button_Blocked.Name = "button_Blocked";
            this.button_Blocked.Size = new System.Drawing.Size(100, 20);
            this.button_Blocked.TabIndex = 7;
            this.button_Blocked.Text = "R. Blocked";
            this.button_Blocked.UseVisualStyleBackColor = true;
            // 
            // button_Fire_Alarm
            // 
            this.button_Fire_Alarm.Location = new System.Drawing.Point(216, 133);
            this.button_Fire_Alarm.Name = "button_Fire_Alarm";
            this.button_Fire_Alarm.Size = new System.Drawing.Size(100, 20);
            this.button_Fire_Alarm.TabIndex = 6;
            this.button_Fire_Alarm.Text = "R. Fire Alarm";
            this.button_Fire_Alarm.UseVisualStyleBackColor = true;
            // 
            // button_Panic
            // 
            this.button_Panic.Location = new System.Drawing.Point(216, 107);
            this.button_Panic.Name = "button_Panic";
            this.button_Panic.Size = new System.Drawing.Size(100, 20);
            this.button_Panic.TabIndex = 5;
            this.button_Panic.Text = "R. Panic";
            this.button_Panic.UseVisualStyleBackColor = true;
            // 
            // button_Test_Fire
            // 
            this.button_Test_Fire.Location = new System.Drawing.Point(215, 211);
            this.button_Test_Fire.Name = "button_Test_Fire";
            this.button_Test_Fire.Size = new System.Drawing.Size(100, 20);
            this.button_Test_Fire.TabIndex = 9;
            this.button_Test_Fire.Text = "R. Test Fire";
            this.button_Test_Fire.UseVisualStyleBackColor = true;
            // 
            // button_Heat_Disable
            // 
            this.button_Heat_Disable.Location = new System.Drawing.Point(215, 185);
            this.button_Heat_Disable.Name = "button_Heat_Disable";
            this.button_Heat_Disable.Size = new System.Drawing.Size(100, 20);
            this.button_Heat_Disable.TabIndex = 8;
            this.button_Heat_Disable.Text = "R. Heat Dis";
            this.button_Heat_Disable.UseVisualStyleBackColor = true;
            // 
            // Form_FogCannon_RemoteSignals
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 240);
            this.Controls.Add(this.button_Test_Fire);
            this.Controls.Add(this.button_Heat_Disable);
            this.Controls.Add(this.button_Blocked);
            this.Controls.Add(this.button_Fire_Alarm);
            this.Controls.Add(this.button_Panic);
            this.Controls.Add(this.button_Zone_3);
            this.Controls.Add(this.button_Zone_2);
            this.Controls.Add(this.button_Primary);
            this.Controls.Add(this.button_Disable);
            this.Controls.Add(this.textBox_Remote_Signals);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FogCannon_RemoteSignals";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_FogCannon_RemoteSignals";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FogCannon_RemoteSignals_FormClosed);
            this.Shown += new System.EventHandler(this.Form_FogCannon_RemoteSignals_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox textBox_Remote_Signals;
        private System.Windows.Forms.Button button_Disable;
        private System.Windows.Forms.Button button_Primary;
        private System.Windows.Forms.Button button_Zone_3;
        private System.Windows.Forms.Button button_Zone_2;
        private System.Windows.Forms.Button button_Blocked;
        private System.Windows.Forms.Button button_Fire_Alarm;
        private System.Windows.Forms.Button button_Panic;
        private System.Windows.Forms.Button button_Test_Fire;
        private System.Windows.Forms.Button button_Heat_Disable;
    }
}
