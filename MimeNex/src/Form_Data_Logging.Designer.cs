namespace MimeNex
{
    partial class Form_Data_Logging
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Data_Logging));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_File_Select = new System.Windows.Forms.Button();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_LogInterval = new System.Windows.Forms.TextBox();
            this.button_Start_Stop_Logging = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_Information = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox_Channel_Enable_Cold_Junction = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_8 = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Channel_Enable_1 = new System.Windows.Forms.CheckBox();
            this.textBox_T_Cold_Junction = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_Cold_Junction = new System.Windows.Forms.TextBox();
            this.textBox_T8 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_8 = new System.Windows.Forms.TextBox();
            this.textBox_T7 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_7 = new System.Windows.Forms.TextBox();
            this.textBox_T6 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_6 = new System.Windows.Forms.TextBox();
            this.textBox_T5 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_5 = new System.Windows.Forms.TextBox();
            this.textBox_T4 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_4 = new System.Windows.Forms.TextBox();
            this.textBox_T3 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_3 = new System.Windows.Forms.TextBox();
            this.textBox_T2 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_2 = new System.Windows.Forms.TextBox();
            this.textBox_T1 = new System.Windows.Forms.TextBox();
            this.textBox_Channel_Name_1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_Enable_PicoLog = new System.Windows.Forms.CheckBox();
            this.textBox_Conversion_Time = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_File_Select);
            this.groupBox1.Controls.Add(this.textBox_FileName);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(475, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data File";
            // 
            // button_File_Select
            // 
            this.button_File_Select.Location = new System.Drawing.Point(385, 25);
            this.button_File_Select.Name = "button_File_Select";
            this.button_File_Select.Size = new System.Drawing.Size(75, 23);
            this.button_File_Select.TabIndex = 1;
            this.button_File_Select.Text = "Select";
            this.button_File_Select.UseVisualStyleBackColor = true;
            this.button_File_Select.Click += new System.EventHandler(this.button_File_Select_Click);
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.Enabled = false;
            this.textBox_FileName.Location = new System.Drawing.Point(12, 28);
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.Size = new System.Drawing.Size(356, 20);
            this.textBox_FileName.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_LogInterval);
            this.groupBox2.Location = new System.Drawing.Point(504, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(102, 67);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Log Interval (s).";
            // 
            // textBox_LogInterval
            // 
            this.textBox_LogInterval.Location = new System.Drawing.Point(17, 28);
            this.textBox_LogInterval.Name = "textBox_LogInterval";
            this.textBox_LogInterval.Size = new System.Drawing.Size(67, 20);
            this.textBox_LogInterval.TabIndex = 0;
            this.textBox_LogInterval.Text = "0,1";
            this.textBox_LogInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_Start_Stop_Logging
            // 
            this.button_Start_Stop_Logging.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Start_Stop_Logging.Location = new System.Drawing.Point(504, 90);
            this.button_Start_Stop_Logging.Name = "button_Start_Stop_Logging";
            this.button_Start_Stop_Logging.Size = new System.Drawing.Size(102, 132);
            this.button_Start_Stop_Logging.TabIndex = 2;
            this.button_Start_Stop_Logging.Text = "Start";
            this.button_Start_Stop_Logging.UseVisualStyleBackColor = true;
            this.button_Start_Stop_Logging.Click += new System.EventHandler(this.button_Start_Stop_Logging_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_Information);
            this.groupBox3.Location = new System.Drawing.Point(12, 85);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(475, 137);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Information";
            // 
            // textBox_Information
            // 
            this.textBox_Information.Location = new System.Drawing.Point(12, 28);
            this.textBox_Information.Multiline = true;
            this.textBox_Information.Name = "textBox_Information";
            this.textBox_Information.Size = new System.Drawing.Size(448, 94);
            this.textBox_Information.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.textBox_Conversion_Time);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.checkBox_Enable_PicoLog);
            this.groupBox4.Location = new System.Drawing.Point(12, 228);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(594, 319);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pico Log";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_Cold_Junction);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_8);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_7);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_6);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_5);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_4);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_3);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_2);
            this.groupBox5.Controls.Add(this.checkBox_Channel_Enable_1);
            this.groupBox5.Controls.Add(this.textBox_T_Cold_Junction);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_Cold_Junction);
            this.groupBox5.Controls.Add(this.textBox_T8);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_8);
            this.groupBox5.Controls.Add(this.textBox_T7);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_7);
            this.groupBox5.Controls.Add(this.textBox_T6);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_6);
            this.groupBox5.Controls.Add(this.textBox_T5);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_5);
            this.groupBox5.Controls.Add(this.textBox_T4);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_4);
            this.groupBox5.Controls.Add(this.textBox_T3);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_3);
            this.groupBox5.Controls.Add(this.textBox_T2);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_2);
            this.groupBox5.Controls.Add(this.textBox_T1);
            this.groupBox5.Controls.Add(this.textBox_Channel_Name_1);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(12, 42);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(564, 271);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Channels";
            // 
            // checkBox_Channel_Enable_Cold_Junction
            // 
            this.checkBox_Channel_Enable_Cold_Junction.AutoCheck = false;
            this.checkBox_Channel_Enable_Cold_Junction.AutoSize = true;
            this.checkBox_Channel_Enable_Cold_Junction.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_Cold_Junction.Location = new System.Drawing.Point(3, 240);
            this.checkBox_Channel_Enable_Cold_Junction.Name = "checkBox_Channel_Enable_Cold_Junction";
            this.checkBox_Channel_Enable_Cold_Junction.Size = new System.Drawing.Size(90, 17);
            this.checkBox_Channel_Enable_Cold_Junction.TabIndex = 38;
            this.checkBox_Channel_Enable_Cold_Junction.Text = "Cold Junction";
            this.checkBox_Channel_Enable_Cold_Junction.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_Cold_Junction.Click += new System.EventHandler(this.checkBox_Channel_Enable_Cold_Junction_Click);
            // 
            // checkBox_Channel_Enable_8
            // 
            this.checkBox_Channel_Enable_8.AutoCheck = false;
            this.checkBox_Channel_Enable_8.AutoSize = true;
            this.checkBox_Channel_Enable_8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_8.Location = new System.Drawing.Point(19, 214);
            this.checkBox_Channel_Enable_8.Name = "checkBox_Channel_Enable_8";
            this.checkBox_Channel_Enable_8.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_8.TabIndex = 37;
            this.checkBox_Channel_Enable_8.Text = "Channel 8";
            this.checkBox_Channel_Enable_8.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_8.Click += new System.EventHandler(this.checkBox_Channel_Enable_8_Click);
            // 
            // checkBox_Channel_Enable_7
            // 
            this.checkBox_Channel_Enable_7.AutoCheck = false;
            this.checkBox_Channel_Enable_7.AutoSize = true;
            this.checkBox_Channel_Enable_7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_7.Location = new System.Drawing.Point(19, 188);
            this.checkBox_Channel_Enable_7.Name = "checkBox_Channel_Enable_7";
            this.checkBox_Channel_Enable_7.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_7.TabIndex = 36;
            this.checkBox_Channel_Enable_7.Text = "Channel 7";
            this.checkBox_Channel_Enable_7.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_7.Click += new System.EventHandler(this.checkBox_Channel_Enable_7_Click);
            // 
            // checkBox_Channel_Enable_6
            // 
            this.checkBox_Channel_Enable_6.AutoCheck = false;
            this.checkBox_Channel_Enable_6.AutoSize = true;
            this.checkBox_Channel_Enable_6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_6.Location = new System.Drawing.Point(19, 162);
            this.checkBox_Channel_Enable_6.Name = "checkBox_Channel_Enable_6";
            this.checkBox_Channel_Enable_6.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_6.TabIndex = 35;
            this.checkBox_Channel_Enable_6.Text = "Channel 6";
            this.checkBox_Channel_Enable_6.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_6.Click += new System.EventHandler(this.checkBox_Channel_Enable_6_Click);
            // 
            // checkBox_Channel_Enable_5
            // 
            this.checkBox_Channel_Enable_5.AutoCheck = false;
            this.checkBox_Channel_Enable_5.AutoSize = true;
            this.checkBox_Channel_Enable_5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_5.Location = new System.Drawing.Point(19, 136);
            this.checkBox_Channel_Enable_5.Name = "checkBox_Channel_Enable_5";
            this.checkBox_Channel_Enable_5.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_5.TabIndex = 34;
            this.checkBox_Channel_Enable_5.Text = "Channel 5";
            this.checkBox_Channel_Enable_5.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_5.Click += new System.EventHandler(this.checkBox_Channel_Enable_5_Click);
            // 
            // checkBox_Channel_Enable_4
            // 
            this.checkBox_Channel_Enable_4.AutoCheck = false;
            this.checkBox_Channel_Enable_4.AutoSize = true;
            this.checkBox_Channel_Enable_4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_4.Location = new System.Drawing.Point(19, 110);
            this.checkBox_Channel_Enable_4.Name = "checkBox_Channel_Enable_4";
            this.checkBox_Channel_Enable_4.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_4.TabIndex = 33;
            this.checkBox_Channel_Enable_4.Text = "Channel 4";
            this.checkBox_Channel_Enable_4.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_4.Click += new System.EventHandler(this.checkBox_Channel_Enable_4_Click);
            // 
            // checkBox_Channel_Enable_3
            // 
            this.checkBox_Channel_Enable_3.AutoCheck = false;
            this.checkBox_Channel_Enable_3.AutoSize = true;
            this.checkBox_Channel_Enable_3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_3.Location = new System.Drawing.Point(19, 84);
            this.checkBox_Channel_Enable_3.Name = "checkBox_Channel_Enable_3";
            this.checkBox_Channel_Enable_3.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_3.TabIndex = 32;
            this.checkBox_Channel_Enable_3.Text = "Channel 3";
            this.checkBox_Channel_Enable_3.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_3.Click += new System.EventHandler(this.checkBox_Channel_Enable_3_Click);
            // 
            // checkBox_Channel_Enable_2
            // 
            this.checkBox_Channel_Enable_2.AutoCheck = false;
            this.checkBox_Channel_Enable_2.AutoSize = true;
            this.checkBox_Channel_Enable_2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_2.Location = new System.Drawing.Point(19, 58);
            this.checkBox_Channel_Enable_2.Name = "checkBox_Channel_Enable_2";
            this.checkBox_Channel_Enable_2.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_2.TabIndex = 31;
            this.checkBox_Channel_Enable_2.Text = "Channel 2";
            this.checkBox_Channel_Enable_2.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_2.Click += new System.EventHandler(this.checkBox_Channel_Enable_2_Click);
            // 
            // checkBox_Channel_Enable_1
            // 
            this.checkBox_Channel_Enable_1.AutoCheck = false;
            this.checkBox_Channel_Enable_1.AutoSize = true;
            this.checkBox_Channel_Enable_1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Channel_Enable_1.Location = new System.Drawing.Point(19, 33);
            this.checkBox_Channel_Enable_1.Name = "checkBox_Channel_Enable_1";
            this.checkBox_Channel_Enable_1.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Channel_Enable_1.TabIndex = 30;
            this.checkBox_Channel_Enable_1.Text = "Channel 1";
            this.checkBox_Channel_Enable_1.UseVisualStyleBackColor = true;
            this.checkBox_Channel_Enable_1.Click += new System.EventHandler(this.checkBox_Channel_Enable_1_Click);
            // 
            // textBox_T_Cold_Junction
            // 
            this.textBox_T_Cold_Junction.Location = new System.Drawing.Point(477, 240);
            this.textBox_T_Cold_Junction.Name = "textBox_T_Cold_Junction";
            this.textBox_T_Cold_Junction.Size = new System.Drawing.Size(67, 20);
            this.textBox_T_Cold_Junction.TabIndex = 28;
            this.textBox_T_Cold_Junction.Text = "-";
            this.textBox_T_Cold_Junction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_Cold_Junction
            // 
            this.textBox_Channel_Name_Cold_Junction.Enabled = false;
            this.textBox_Channel_Name_Cold_Junction.Location = new System.Drawing.Point(110, 239);
            this.textBox_Channel_Name_Cold_Junction.Name = "textBox_Channel_Name_Cold_Junction";
            this.textBox_Channel_Name_Cold_Junction.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_Cold_Junction.TabIndex = 27;
            this.textBox_Channel_Name_Cold_Junction.Text = "Cold Junction";
            this.textBox_Channel_Name_Cold_Junction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_T8
            // 
            this.textBox_T8.Location = new System.Drawing.Point(478, 214);
            this.textBox_T8.Name = "textBox_T8";
            this.textBox_T8.Size = new System.Drawing.Size(67, 20);
            this.textBox_T8.TabIndex = 25;
            this.textBox_T8.Text = "-";
            this.textBox_T8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_8
            // 
            this.textBox_Channel_Name_8.Location = new System.Drawing.Point(111, 213);
            this.textBox_Channel_Name_8.Name = "textBox_Channel_Name_8";
            this.textBox_Channel_Name_8.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_8.TabIndex = 24;
            this.textBox_Channel_Name_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_8.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_8_Validating);
            this.textBox_Channel_Name_8.Validated += new System.EventHandler(this.textBox_Channel_Name_8_Validated);
            // 
            // textBox_T7
            // 
            this.textBox_T7.Location = new System.Drawing.Point(477, 188);
            this.textBox_T7.Name = "textBox_T7";
            this.textBox_T7.Size = new System.Drawing.Size(67, 20);
            this.textBox_T7.TabIndex = 22;
            this.textBox_T7.Text = "-";
            this.textBox_T7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_7
            // 
            this.textBox_Channel_Name_7.Location = new System.Drawing.Point(110, 187);
            this.textBox_Channel_Name_7.Name = "textBox_Channel_Name_7";
            this.textBox_Channel_Name_7.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_7.TabIndex = 21;
            this.textBox_Channel_Name_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_7.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_7_Validating);
            this.textBox_Channel_Name_7.Validated += new System.EventHandler(this.textBox_Channel_Name_7_Validated);
            // 
            // textBox_T6
            // 
            this.textBox_T6.Location = new System.Drawing.Point(477, 162);
            this.textBox_T6.Name = "textBox_T6";
            this.textBox_T6.Size = new System.Drawing.Size(67, 20);
            this.textBox_T6.TabIndex = 19;
            this.textBox_T6.Text = "-";
            this.textBox_T6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_6
            // 
            this.textBox_Channel_Name_6.Location = new System.Drawing.Point(110, 161);
            this.textBox_Channel_Name_6.Name = "textBox_Channel_Name_6";
            this.textBox_Channel_Name_6.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_6.TabIndex = 18;
            this.textBox_Channel_Name_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_6.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_6_Validating);
            this.textBox_Channel_Name_6.Validated += new System.EventHandler(this.textBox_Channel_Name_6_Validated);
            // 
            // textBox_T5
            // 
            this.textBox_T5.Location = new System.Drawing.Point(477, 136);
            this.textBox_T5.Name = "textBox_T5";
            this.textBox_T5.Size = new System.Drawing.Size(67, 20);
            this.textBox_T5.TabIndex = 16;
            this.textBox_T5.Text = "-";
            this.textBox_T5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_5
            // 
            this.textBox_Channel_Name_5.Location = new System.Drawing.Point(110, 135);
            this.textBox_Channel_Name_5.Name = "textBox_Channel_Name_5";
            this.textBox_Channel_Name_5.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_5.TabIndex = 15;
            this.textBox_Channel_Name_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_5.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_5_Validating);
            this.textBox_Channel_Name_5.Validated += new System.EventHandler(this.textBox_Channel_Name_5_Validated);
            // 
            // textBox_T4
            // 
            this.textBox_T4.Location = new System.Drawing.Point(477, 110);
            this.textBox_T4.Name = "textBox_T4";
            this.textBox_T4.Size = new System.Drawing.Size(67, 20);
            this.textBox_T4.TabIndex = 13;
            this.textBox_T4.Text = "-";
            this.textBox_T4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_4
            // 
            this.textBox_Channel_Name_4.Location = new System.Drawing.Point(110, 109);
            this.textBox_Channel_Name_4.Name = "textBox_Channel_Name_4";
            this.textBox_Channel_Name_4.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_4.TabIndex = 12;
            this.textBox_Channel_Name_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_4.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_4_Validating);
            this.textBox_Channel_Name_4.Validated += new System.EventHandler(this.textBox_Channel_Name_4_Validated);
            // 
            // textBox_T3
            // 
            this.textBox_T3.Location = new System.Drawing.Point(477, 84);
            this.textBox_T3.Name = "textBox_T3";
            this.textBox_T3.Size = new System.Drawing.Size(67, 20);
            this.textBox_T3.TabIndex = 10;
            this.textBox_T3.Text = "-";
            this.textBox_T3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_3
            // 
            this.textBox_Channel_Name_3.Location = new System.Drawing.Point(110, 83);
            this.textBox_Channel_Name_3.Name = "textBox_Channel_Name_3";
            this.textBox_Channel_Name_3.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_3.TabIndex = 9;
            this.textBox_Channel_Name_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_3.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_3_Validating);
            this.textBox_Channel_Name_3.Validated += new System.EventHandler(this.textBox_Channel_Name_3_Validated);
            // 
            // textBox_T2
            // 
            this.textBox_T2.Location = new System.Drawing.Point(477, 58);
            this.textBox_T2.Name = "textBox_T2";
            this.textBox_T2.Size = new System.Drawing.Size(67, 20);
            this.textBox_T2.TabIndex = 7;
            this.textBox_T2.Text = "-";
            this.textBox_T2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_2
            // 
            this.textBox_Channel_Name_2.Location = new System.Drawing.Point(110, 57);
            this.textBox_Channel_Name_2.Name = "textBox_Channel_Name_2";
            this.textBox_Channel_Name_2.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_2.TabIndex = 6;
            this.textBox_Channel_Name_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_2.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_2_Validating);
            this.textBox_Channel_Name_2.Validated += new System.EventHandler(this.textBox_Channel_Name_2_Validated);
            // 
            // textBox_T1
            // 
            this.textBox_T1.Location = new System.Drawing.Point(477, 32);
            this.textBox_T1.Name = "textBox_T1";
            this.textBox_T1.Size = new System.Drawing.Size(67, 20);
            this.textBox_T1.TabIndex = 4;
            this.textBox_T1.Text = "-";
            this.textBox_T1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Channel_Name_1
            // 
            this.textBox_Channel_Name_1.Location = new System.Drawing.Point(110, 31);
            this.textBox_Channel_Name_1.Name = "textBox_Channel_Name_1";
            this.textBox_Channel_Name_1.Size = new System.Drawing.Size(338, 20);
            this.textBox_Channel_Name_1.TabIndex = 3;
            this.textBox_Channel_Name_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Channel_Name_1.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Channel_Name_1_Validating);
            this.textBox_Channel_Name_1.Validated += new System.EventHandler(this.textBox_Channel_Name_1_Validated);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(474, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Measured Temp.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(107, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Channel Name/Describtion";
            // 
            // checkBox_Enable_PicoLog
            // 
            this.checkBox_Enable_PicoLog.AutoCheck = false;
            this.checkBox_Enable_PicoLog.AutoSize = true;
            this.checkBox_Enable_PicoLog.Location = new System.Drawing.Point(12, 19);
            this.checkBox_Enable_PicoLog.Name = "checkBox_Enable_PicoLog";
            this.checkBox_Enable_PicoLog.Size = new System.Drawing.Size(204, 17);
            this.checkBox_Enable_PicoLog.TabIndex = 0;
            this.checkBox_Enable_PicoLog.Text = "Enable Pico Log Temperature logging";
            this.checkBox_Enable_PicoLog.UseVisualStyleBackColor = true;
            this.checkBox_Enable_PicoLog.CheckedChanged += new System.EventHandler(this.checkBox_Enable_PicoLog_CheckedChanged);
            this.checkBox_Enable_PicoLog.Click += new System.EventHandler(this.checkBox_Enable_PicoLog_Click);
            // 
            // textBox_Conversion_Time
            // 
            this.textBox_Conversion_Time.Location = new System.Drawing.Point(489, 16);
            this.textBox_Conversion_Time.Name = "textBox_Conversion_Time";
            this.textBox_Conversion_Time.Size = new System.Drawing.Size(67, 20);
            this.textBox_Conversion_Time.TabIndex = 5;
            this.textBox_Conversion_Time.Text = "-";
            this.textBox_Conversion_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(397, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Conversion Time";
            // 
            // Form_Data_Logging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 559);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button_Start_Stop_Logging);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form_Data_Logging";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Logging";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Data_Logging_FormClosing);
            this.Load += new System.EventHandler(this.Form_Data_Logging_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_File_Select;
        private System.Windows.Forms.TextBox textBox_FileName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_LogInterval;
        private System.Windows.Forms.Button button_Start_Stop_Logging;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_Information;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBox_T8;
        private System.Windows.Forms.TextBox textBox_Channel_Name_8;
        private System.Windows.Forms.TextBox textBox_T7;
        private System.Windows.Forms.TextBox textBox_Channel_Name_7;
        private System.Windows.Forms.TextBox textBox_T6;
        private System.Windows.Forms.TextBox textBox_Channel_Name_6;
        private System.Windows.Forms.TextBox textBox_T5;
        private System.Windows.Forms.TextBox textBox_Channel_Name_5;
        private System.Windows.Forms.TextBox textBox_T4;
        private System.Windows.Forms.TextBox textBox_Channel_Name_4;
        private System.Windows.Forms.TextBox textBox_T3;
        private System.Windows.Forms.TextBox textBox_Channel_Name_3;
        private System.Windows.Forms.TextBox textBox_T2;
        private System.Windows.Forms.TextBox textBox_Channel_Name_2;
        private System.Windows.Forms.TextBox textBox_T1;
        private System.Windows.Forms.TextBox textBox_Channel_Name_1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_Enable_PicoLog;
        private System.Windows.Forms.TextBox textBox_T_Cold_Junction;
        private System.Windows.Forms.TextBox textBox_Channel_Name_Cold_Junction;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_Cold_Junction;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_8;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_7;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_6;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_5;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_4;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_3;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_2;
        private System.Windows.Forms.CheckBox checkBox_Channel_Enable_1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Conversion_Time;
    }
}
