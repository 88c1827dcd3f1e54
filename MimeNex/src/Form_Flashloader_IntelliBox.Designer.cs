using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MimeNex
{
    partial class Form_Flashloader_IntelliBox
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Flashloader_IntelliBox));
            groupBox3 = new GroupBox();
            groupBox18 = new GroupBox();
            textBox_BootLoader_Version = new TextBox();
            groupBox14 = new GroupBox();
            textBox_Programmer_Scource_Created_Time = new TextBox();
            groupBox16 = new GroupBox();
            textBox_Programmer_Destination = new TextBox();
            groupBox15 = new GroupBox();
            textBox_Programmer_PFF_Generated_Time = new TextBox();
            groupBox17 = new GroupBox();
            textBox_Programmer_SoftwareVersion = new TextBox();
            groupBox13 = new GroupBox();
            textBox_Programmer_Comments = new TextBox();
            groupBox7 = new GroupBox();
            textBox_Programmer_Messages = new TextBox();
            button_Program = new Button();
            groupBox4 = new GroupBox();
            button_Select_Flash_File = new Button();
            textBox_FlashFile = new TextBox();
            openFileDialog2 = new OpenFileDialog();
            groupBox3.SuspendLayout();
            groupBox18.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox16.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(groupBox18);
            groupBox3.Controls.Add(groupBox14);
            groupBox3.Controls.Add(groupBox16);
            groupBox3.Controls.Add(groupBox15);
            groupBox3.Controls.Add(groupBox17);
            groupBox3.Controls.Add(groupBox13);
            groupBox3.Controls.Add(groupBox7);
            groupBox3.Controls.Add(button_Program);
            groupBox3.Controls.Add(groupBox4);
            groupBox3.Location = new Point(12, 12);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(958, 323);
            groupBox3.TabIndex = 12;
            groupBox3.TabStop = false;
            groupBox3.Text = "Flash Programmer";
            // 
            // groupBox18
            // 
            groupBox18.Controls.Add(textBox_BootLoader_Version);
            groupBox18.Location = new Point(658, 236);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(278, 50);
            groupBox18.TabIndex = 26;
            groupBox18.TabStop = false;
            groupBox18.Text = "Bootloader version";
            // 
            // textBox_BootLoader_Version
            // 
            textBox_BootLoader_Version.BackColor = SystemColors.ControlLightLight;
            textBox_BootLoader_Version.Location = new Point(6, 16);
            textBox_BootLoader_Version.Name = "textBox_BootLoader_Version";
            textBox_BootLoader_Version.ReadOnly = true;
            textBox_BootLoader_Version.Size = new Size(266, 20);
            textBox_BootLoader_Version.TabIndex = 15;
            textBox_BootLoader_Version.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(textBox_Programmer_Scource_Created_Time);
            groupBox14.Location = new Point(658, 74);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(138, 50);
            groupBox14.TabIndex = 25;
            groupBox14.TabStop = false;
            groupBox14.Text = "Scource File Generated";
            // 
            // textBox_Programmer_Scource_Created_Time
            // 
            textBox_Programmer_Scource_Created_Time.BackColor = SystemColors.ControlLightLight;
            textBox_Programmer_Scource_Created_Time.Location = new Point(6, 16);
            textBox_Programmer_Scource_Created_Time.Name = "textBox_Programmer_Scource_Created_Time";
            textBox_Programmer_Scource_Created_Time.ReadOnly = true;
            textBox_Programmer_Scource_Created_Time.Size = new Size(126, 20);
            textBox_Programmer_Scource_Created_Time.TabIndex = 15;
            textBox_Programmer_Scource_Created_Time.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(textBox_Programmer_Destination);
            groupBox16.Location = new Point(658, 130);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new Size(278, 50);
            groupBox16.TabIndex = 23;
            groupBox16.TabStop = false;
            groupBox16.Text = "Destination Target";
            // 
            // textBox_Programmer_Destination
            // 
            textBox_Programmer_Destination.BackColor = SystemColors.ControlLightLight;
            textBox_Programmer_Destination.Location = new Point(6, 16);
            textBox_Programmer_Destination.Name = "textBox_Programmer_Destination";
            textBox_Programmer_Destination.ReadOnly = true;
            textBox_Programmer_Destination.Size = new Size(266, 20);
            textBox_Programmer_Destination.TabIndex = 15;
            textBox_Programmer_Destination.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(textBox_Programmer_PFF_Generated_Time);
            groupBox15.Location = new Point(802, 74);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(134, 50);
            groupBox15.TabIndex = 24;
            groupBox15.TabStop = false;
            groupBox15.Text = "PFF generated";
            // 
            // textBox_Programmer_PFF_Generated_Time
            // 
            textBox_Programmer_PFF_Generated_Time.BackColor = SystemColors.ControlLightLight;
            textBox_Programmer_PFF_Generated_Time.Location = new Point(6, 16);
            textBox_Programmer_PFF_Generated_Time.Name = "textBox_Programmer_PFF_Generated_Time";
            textBox_Programmer_PFF_Generated_Time.ReadOnly = true;
            textBox_Programmer_PFF_Generated_Time.Size = new Size(122, 20);
            textBox_Programmer_PFF_Generated_Time.TabIndex = 15;
            textBox_Programmer_PFF_Generated_Time.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(textBox_Programmer_SoftwareVersion);
            groupBox17.Location = new Point(658, 180);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(278, 50);
            groupBox17.TabIndex = 22;
            groupBox17.TabStop = false;
            groupBox17.Text = "Software version";
            // 
            // textBox_Programmer_SoftwareVersion
            // 
            textBox_Programmer_SoftwareVersion.BackColor = SystemColors.ControlLightLight;
            textBox_Programmer_SoftwareVersion.Location = new Point(6, 16);
            textBox_Programmer_SoftwareVersion.Name = "textBox_Programmer_SoftwareVersion";
            textBox_Programmer_SoftwareVersion.ReadOnly = true;
            textBox_Programmer_SoftwareVersion.Size = new Size(266, 20);
            textBox_Programmer_SoftwareVersion.TabIndex = 15;
            textBox_Programmer_SoftwareVersion.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(textBox_Programmer_Comments);
            groupBox13.Location = new Point(11, 74);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(630, 185);
            groupBox13.TabIndex = 20;
            groupBox13.TabStop = false;
            groupBox13.Text = "Comments";
            // 
            // textBox_Programmer_Comments
            // 
            textBox_Programmer_Comments.BackColor = SystemColors.ControlLightLight;
            textBox_Programmer_Comments.Location = new Point(6, 16);
            textBox_Programmer_Comments.Multiline = true;
            textBox_Programmer_Comments.Name = "textBox_Programmer_Comments";
            textBox_Programmer_Comments.ReadOnly = true;
            textBox_Programmer_Comments.Size = new Size(617, 163);
            textBox_Programmer_Comments.TabIndex = 15;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(textBox_Programmer_Messages);
            groupBox7.Location = new Point(11, 265);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(630, 50);
            groupBox7.TabIndex = 14;
            groupBox7.TabStop = false;
            groupBox7.Text = "Messages";
            // 
            // textBox_Programmer_Messages
            // 
            textBox_Programmer_Messages.BackColor = SystemColors.ControlLightLight;
            textBox_Programmer_Messages.Location = new Point(6, 19);
            textBox_Programmer_Messages.Name = "textBox_Programmer_Messages";
            textBox_Programmer_Messages.ReadOnly = true;
            textBox_Programmer_Messages.Size = new Size(617, 20);
            textBox_Programmer_Messages.TabIndex = 16;
            // 
            // button_Program
            // 
            button_Program.Location = new Point(658, 292);
            button_Program.Name = "button_Program";
            button_Program.Size = new Size(278, 23);
            button_Program.TabIndex = 12;
            button_Program.Text = "Program";
            button_Program.UseVisualStyleBackColor = true;
            button_Program.Click += button_Program_Click;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(button_Select_Flash_File);
            groupBox4.Controls.Add(textBox_FlashFile);
            groupBox4.Location = new Point(12, 19);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(930, 49);
            groupBox4.TabIndex = 11;
            groupBox4.TabStop = false;
            groupBox4.Text = "Protect Flash File (*.pff)";
            // 
            // button_Select_Flash_File
            // 
            button_Select_Flash_File.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button_Select_Flash_File.Location = new Point(888, 15);
            button_Select_Flash_File.Name = "button_Select_Flash_File";
            button_Select_Flash_File.Size = new Size(36, 24);
            button_Select_Flash_File.TabIndex = 11;
            button_Select_Flash_File.Text = "...";
            button_Select_Flash_File.UseVisualStyleBackColor = true;
            button_Select_Flash_File.Click += button_Select_Flash_File_Click;
            // 
            // textBox_FlashFile
            // 
            textBox_FlashFile.BackColor = SystemColors.ControlLightLight;
            textBox_FlashFile.Location = new Point(6, 19);
            textBox_FlashFile.Name = "textBox_FlashFile";
            textBox_FlashFile.ReadOnly = true;
            textBox_FlashFile.Size = new Size(876, 20);
            textBox_FlashFile.TabIndex = 9;
            // 
            // openFileDialog2
            // 
            openFileDialog2.Filter = "Protect Flash Files(*.pff)|*.pff";
            // 
            // Form_Flashloader_IntelliBox
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(984, 348);
            Controls.Add(groupBox3);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "Form_Flashloader_IntelliBox";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Flashloader IntelliBox";
            Shown += Form_Flashloader_IntelliBox_Shown;
            KeyDown += Form_Flashloader_IntelliBox_KeyDown;
            groupBox3.ResumeLayout(false);
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Button button_Select_Flash_File;
        private TextBox textBox_FlashFile;
        private OpenFileDialog openFileDialog2;
        private Button button_Program;
        private TextBox textBox_Programmer_Messages;
        private GroupBox groupBox7;
        private GroupBox groupBox14;
        private TextBox textBox_Programmer_Scource_Created_Time;
        private GroupBox groupBox16;
        private TextBox textBox_Programmer_Destination;
        private GroupBox groupBox15;
        private TextBox textBox_Programmer_PFF_Generated_Time;
        private GroupBox groupBox17;
        private TextBox textBox_Programmer_SoftwareVersion;
        private GroupBox groupBox13;
        private TextBox textBox_Programmer_Comments;
        private GroupBox groupBox18;
        private TextBox textBox_BootLoader_Version;
    }
}
