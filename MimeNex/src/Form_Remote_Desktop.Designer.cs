namespace MimeNex
{
    partial class Form_Remote_Desktop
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Remote_Desktop));
            this.timer_Led = new System.Windows.Forms.Timer(this.components);
            this.textBox_Display_Tekst = new System.Windows.Forms.TextBox();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.ovalShape_LED = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.button_Up = new System.Windows.Forms.Button();
            this.button_Down = new System.Windows.Forms.Button();
            this.button_Right = new System.Windows.Forms.Button();
            this.button_Left = new System.Windows.Forms.Button();
            this.button_Esc = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer_Opdater = new System.Windows.Forms.Timer(this.components);
            this.textBox_ResponseTime = new System.Windows.Forms.TextBox();
            this.textBox_updateInterval = new System.Windows.Forms.TextBox();
            this.textBox_LostTelegrams = new System.Windows.Forms.TextBox();
            this.label_LostTelegrams = new System.Windows.Forms.Label();
            this.label_UpdateInterval = new System.Windows.Forms.Label();
            this.label_ResponsTime = new System.Windows.Forms.Label();
            this.groupBox_LinkQuality = new System.Windows.Forms.GroupBox();
            this.label_waiting_for_signal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_LinkQuality.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer_Led
            // 
            this.timer_Led.Enabled = true;
            this.timer_Led.Tick += new System.EventHandler(this.timer_Led_Tick);
            // 
            // textBox_Display_Tekst
            // 
            this.textBox_Display_Tekst.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Display_Tekst.Location = new System.Drawing.Point(37, 23);
            this.textBox_Display_Tekst.Multiline = true;
            this.textBox_Display_Tekst.Name = "textBox_Display_Tekst";
            this.textBox_Display_Tekst.Size = new System.Drawing.Size(471, 247);
            this.textBox_Display_Tekst.TabIndex = 0;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.ovalShape_LED});
            this.shapeContainer1.Size = new System.Drawing.Size(800, 397);
            this.shapeContainer1.TabIndex = 3;
            this.shapeContainer1.TabStop = false;
            // 
            // ovalShape_LED
            // 
            this.ovalShape_LED.FillColor = System.Drawing.Color.Silver;
            this.ovalShape_LED.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            this.ovalShape_LED.Location = new System.Drawing.Point(740, 22);
            this.ovalShape_LED.Name = "ovalShape_LED";
            this.ovalShape_LED.Size = new System.Drawing.Size(30, 30);
            // 
            // button_Up
            // 
            this.button_Up.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Up.Location = new System.Drawing.Point(608, 39);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(80, 50);
            this.button_Up.TabIndex = 4;
            this.button_Up.Text = "˄";
            this.button_Up.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // button_Down
            // 
            this.button_Down.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Down.Location = new System.Drawing.Point(608, 211);
            this.button_Down.Name = "button_Down";
            this.button_Down.Size = new System.Drawing.Size(80, 50);
            this.button_Down.TabIndex = 5;
            this.button_Down.Text = "˅";
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // button_Right
            // 
            this.button_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Right.Location = new System.Drawing.Point(670, 107);
            this.button_Right.Name = "button_Right";
            this.button_Right.Size = new System.Drawing.Size(50, 80);
            this.button_Right.TabIndex = 6;
            this.button_Right.Text = ">";
            this.button_Right.UseVisualStyleBackColor = true;
            this.button_Right.Click += new System.EventHandler(this.button_Right_Click);
            // 
            // button_Left
            // 
            this.button_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Left.Location = new System.Drawing.Point(570, 107);
            this.button_Left.Name = "button_Left";
            this.button_Left.Size = new System.Drawing.Size(50, 80);
            this.button_Left.TabIndex = 7;
            this.button_Left.Text = "<";
            this.button_Left.UseVisualStyleBackColor = true;
            this.button_Left.Click += new System.EventHandler(this.button_Left_Click);
            // 
            // button_Esc
            // 
            this.button_Esc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Esc.Location = new System.Drawing.Point(549, 311);
            this.button_Esc.Name = "button_Esc";
            this.button_Esc.Size = new System.Drawing.Size(80, 50);
            this.button_Esc.TabIndex = 8;
            this.button_Esc.Text = "ESC";
            this.button_Esc.UseVisualStyleBackColor = true;
            this.button_Esc.Click += new System.EventHandler(this.button_Esc_Click);
            // 
            // button_OK
            // 
            this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.Location = new System.Drawing.Point(661, 311);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 50);
            this.button_OK.TabIndex = 9;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::MimeNex.Properties.Resources.IntelliBox___Protect_Logo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(37, 294);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(204, 88);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // timer_Opdater
            // 
            this.timer_Opdater.Tick += new System.EventHandler(this.timer_Opdater_Tick_1);
            // 
            // textBox_ResponseTime
            // 
            this.textBox_ResponseTime.Location = new System.Drawing.Point(97, 75);
            this.textBox_ResponseTime.Name = "textBox_ResponseTime";
            this.textBox_ResponseTime.Size = new System.Drawing.Size(83, 20);
            this.textBox_ResponseTime.TabIndex = 11;
            this.textBox_ResponseTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_updateInterval
            // 
            this.textBox_updateInterval.Location = new System.Drawing.Point(97, 49);
            this.textBox_updateInterval.Name = "textBox_updateInterval";
            this.textBox_updateInterval.Size = new System.Drawing.Size(83, 20);
            this.textBox_updateInterval.TabIndex = 12;
            this.textBox_updateInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_LostTelegrams
            // 
            this.textBox_LostTelegrams.Location = new System.Drawing.Point(97, 23);
            this.textBox_LostTelegrams.Name = "textBox_LostTelegrams";
            this.textBox_LostTelegrams.Size = new System.Drawing.Size(83, 20);
            this.textBox_LostTelegrams.TabIndex = 13;
            this.textBox_LostTelegrams.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_LostTelegrams
            // 
            this.label_LostTelegrams.AutoSize = true;
            this.label_LostTelegrams.Location = new System.Drawing.Point(12, 26);
            this.label_LostTelegrams.Name = "label_LostTelegrams";
            this.label_LostTelegrams.Size = new System.Drawing.Size(76, 13);
            this.label_LostTelegrams.TabIndex = 14;
            this.label_LostTelegrams.Text = "Telegram Stat.";
            // 
            // label_UpdateInterval
            // 
            this.label_UpdateInterval.AutoSize = true;
            this.label_UpdateInterval.Location = new System.Drawing.Point(12, 52);
            this.label_UpdateInterval.Name = "label_UpdateInterval";
            this.label_UpdateInterval.Size = new System.Drawing.Size(80, 13);
            this.label_UpdateInterval.TabIndex = 15;
            this.label_UpdateInterval.Text = "Update Interval";
            // 
            // label_ResponsTime
            // 
            this.label_ResponsTime.AutoSize = true;
            this.label_ResponsTime.Location = new System.Drawing.Point(11, 78);
            this.label_ResponsTime.Name = "label_ResponsTime";
            this.label_ResponsTime.Size = new System.Drawing.Size(81, 13);
            this.label_ResponsTime.TabIndex = 16;
            this.label_ResponsTime.Text = "Response Time";
            // 
            // groupBox_LinkQuality
            // 
            this.groupBox_LinkQuality.Controls.Add(this.label_UpdateInterval);
            this.groupBox_LinkQuality.Controls.Add(this.label_ResponsTime);
            this.groupBox_LinkQuality.Controls.Add(this.textBox_ResponseTime);
            this.groupBox_LinkQuality.Controls.Add(this.textBox_updateInterval);
            this.groupBox_LinkQuality.Controls.Add(this.label_LostTelegrams);
            this.groupBox_LinkQuality.Controls.Add(this.textBox_LostTelegrams);
            this.groupBox_LinkQuality.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_LinkQuality.Location = new System.Drawing.Point(308, 282);
            this.groupBox_LinkQuality.Name = "groupBox_LinkQuality";
            this.groupBox_LinkQuality.Size = new System.Drawing.Size(200, 100);
            this.groupBox_LinkQuality.TabIndex = 17;
            this.groupBox_LinkQuality.TabStop = false;
            this.groupBox_LinkQuality.Text = "Link Quality";
            this.groupBox_LinkQuality.Visible = false;
            // 
            // label_waiting_for_signal
            // 
            this.label_waiting_for_signal.AutoSize = true;
            this.label_waiting_for_signal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_waiting_for_signal.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_waiting_for_signal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_waiting_for_signal.Location = new System.Drawing.Point(86, 126);
            this.label_waiting_for_signal.Name = "label_waiting_for_signal";
            this.label_waiting_for_signal.Size = new System.Drawing.Size(378, 38);
            this.label_waiting_for_signal.TabIndex = 18;
            this.label_waiting_for_signal.Text = "Waiting for signal!";
            this.label_waiting_for_signal.Visible = false;
            // 
            // Form_Remote_Desktop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(800, 397);
            this.Controls.Add(this.label_waiting_for_signal);
            this.Controls.Add(this.groupBox_LinkQuality);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Esc);
            this.Controls.Add(this.button_Left);
            this.Controls.Add(this.button_Right);
            this.Controls.Add(this.button_Down);
            this.Controls.Add(this.button_Up);
            this.Controls.Add(this.textBox_Display_Tekst);
            this.Controls.Add(this.shapeContainer1);
            this.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form_Remote_Desktop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Remote_Desktop_FormClosing);
            this.Load += new System.EventHandler(this.Form_Remote_Desktop_Load);
            this.Shown += new System.EventHandler(this.Form_Remote_Desktop_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Remote_Desktop_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_LinkQuality.ResumeLayout(false);
            this.groupBox_LinkQuality.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.Timer timer_Led;
        private System.Windows.Forms.TextBox textBox_Display_Tekst;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.OvalShape ovalShape_LED;
        private System.Windows.Forms.Button button_Up;
        private System.Windows.Forms.Button button_Down;
        private System.Windows.Forms.Button button_Right;
        private System.Windows.Forms.Button button_Left;
        private System.Windows.Forms.Button button_Esc;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer timer_Opdater;
        private System.Windows.Forms.TextBox textBox_ResponseTime;
        private System.Windows.Forms.TextBox textBox_updateInterval;
        private System.Windows.Forms.TextBox textBox_LostTelegrams;
        private System.Windows.Forms.Label label_LostTelegrams;
        private System.Windows.Forms.Label label_UpdateInterval;
        private System.Windows.Forms.Label label_ResponsTime;
        private System.Windows.Forms.GroupBox groupBox_LinkQuality;
        private System.Windows.Forms.Label label_waiting_for_signal;
    }
}
