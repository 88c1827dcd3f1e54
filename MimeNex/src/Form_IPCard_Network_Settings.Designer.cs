namespace MimeNex
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class Form_IPCard_Network_Settings
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_IPCard_Network_Settings));
            this.groupBox_IP_Address = new System.Windows.Forms.GroupBox();
            this.textBox_IP_Address_3 = new System.Windows.Forms.TextBox();
            this.textBox_IP_Address_2 = new System.Windows.Forms.TextBox();
            this.textBox_IP_Address_1 = new System.Windows.Forms.TextBox();
            this.textBox_IP_Address_0 = new System.Windows.Forms.TextBox();
            this.groupBox_Subnet_Mask = new System.Windows.Forms.GroupBox();
            this.textBox_Subnet_3 = new System.Windows.Forms.TextBox();
            this.textBox_Subnet_2 = new System.Windows.Forms.TextBox();
            this.textBox_Subnet_1 = new System.Windows.Forms.TextBox();
            this.textBox_Subnet_0 = new System.Windows.Forms.TextBox();
            this.groupBox_Gateway = new System.Windows.Forms.GroupBox();
            this.textBox_Gateway_3 = new System.Windows.Forms.TextBox();
            this.textBox_Gateway_2 = new System.Windows.Forms.TextBox();
            this.textBox_Gateway_1 = new System.Windows.Forms.TextBox();
            this.textBox_Gateway_0 = new System.Windows.Forms.TextBox();
            this.groupBox_DNS_1 = new System.Windows.Forms.GroupBox();
            this.textBox_DNS_1_3 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_1_2 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_1_1 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_1_0 = new System.Windows.Forms.TextBox();
            this.groupBox_DNS_2 = new System.Windows.Forms.GroupBox();
            this.textBox_DNS_2_3 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_2_2 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_2_1 = new System.Windows.Forms.TextBox();
            this.textBox_DNS_2_0 = new System.Windows.Forms.TextBox();
            this.groupBox_MAC_Address = new System.Windows.Forms.GroupBox();
            this.textBox_MAC_Addresse = new System.Windows.Forms.TextBox();
            this.groupBox_Network_Mode = new System.Windows.Forms.GroupBox();
            this.checkBox_DHCP = new System.Windows.Forms.CheckBox();
            this.checkBox_Fixed = new System.Windows.Forms.CheckBox();
            this.button_Get = new System.Windows.Forms.Button();
            this.button_Set = new System.Windows.Forms.Button();
            this.groupBox_IP_Address.SuspendLayout();
            this.groupBox_Subnet_Mask.SuspendLayout();
            this.groupBox_Gateway.SuspendLayout();
            this.groupBox_DNS_1.SuspendLayout();
            this.groupBox_DNS_2.SuspendLayout();
            this.groupBox_MAC_Address.SuspendLayout();
            this.groupBox_Network_Mode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_IP_Address
            // 
            this.groupBox_IP_Address.Controls.Add(this.textBox_IP_Address_3);
            this.groupBox_IP_Address.Controls.Add(this.textBox_IP_Address_2);
            this.groupBox_IP_Address.Controls.Add(this.textBox_IP_Address_1);
            this.groupBox_IP_Address.Controls.Add(this.textBox_IP_Address_0);
            this.groupBox_IP_Address.Location = new System.Drawing.Point(12, 89);
            this.groupBox_IP_Address.Name = "groupBox_IP_Address";
            this.groupBox_IP_Address.Size = new System.Drawing.Size(151, 48);
            this.groupBox_IP_Address.TabIndex = 0;
            this.groupBox_IP_Address.TabStop = false;
            this.groupBox_IP_Address.Text = "IP Address";
            // 
            // textBox_IP_Address_3
            // 
            this.textBox_IP_Address_3.Location = new System.Drawing.Point(112, 19);
            this.textBox_IP_Address_3.Name = "textBox_IP_Address_3";
            this.textBox_IP_Address_3.Size = new System.Drawing.Size(25, 20);
            this.textBox_IP_Address_3.TabIndex = 4;
            this.textBox_IP_Address_3.Text = "000";
            this.textBox_IP_Address_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_IP_Address_2
            // 
            this.textBox_IP_Address_2.Location = new System.Drawing.Point(81, 19);
            this.textBox_IP_Address_2.Name = "textBox_IP_Address_2";
            this.textBox_IP_Address_2.Size = new System.Drawing.Size(25, 20);
            this.textBox_IP_Address_2.TabIndex = 3;
            this.textBox_IP_Address_2.Text = "000";
            this.textBox_IP_Address_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_IP_Address_1
            // 
            this.textBox_IP_Address_1.Location = new System.Drawing.Point(50, 19);
            this.textBox_IP_Address_1.Name = "textBox_IP_Address_1";
            this.textBox_IP_Address_1.Size = new System.Drawing.Size(25, 20);
            this.textBox_IP_Address_1.TabIndex = 2;
            this.textBox_IP_Address_1.Text = "000";
            this.textBox_IP_Address_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_IP_Address_0
            // 
            this.textBox_IP_Address_0.Location = new System.Drawing.Point(19, 19);
            this.textBox_IP_Address_0.Name = "textBox_IP_Address_0";
            this.textBox_IP_Address_0.Size = new System.Drawing.Size(25, 20);
            this.textBox_IP_Address_0.TabIndex = 1;
            this.textBox_IP_Address_0.Text = "000";
            this.textBox_IP_Address_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_Subnet_Mask
            // 
            this.groupBox_Subnet_Mask.Controls.Add(this.textBox_Subnet_3);
            this.groupBox_Subnet_Mask.Controls.Add(this.textBox_Subnet_2);
            this.groupBox_Subnet_Mask.Controls.Add(this.textBox_Subnet_1);
            this.groupBox_Subnet_Mask.Controls.Add(this.textBox_Subnet_0);
            this.groupBox_Subnet_Mask.Location = new System.Drawing.Point(12, 143);
            this.groupBox_Subnet_Mask.Name = "groupBox_Subnet_Mask";
            this.groupBox_Subnet_Mask.Size = new System.Drawing.Size(151, 48);
            this.groupBox_Subnet_Mask.TabIndex = 1;
            this.groupBox_Subnet_Mask.TabStop = false;
            this.groupBox_Subnet_Mask.Text = "Subnet Mask";
            // 
            // textBox_Subnet_3
            // 
            this.textBox_Subnet_3.Location = new System.Drawing.Point(112, 19);
            this.textBox_Subnet_3.Name = "textBox_Subnet_3";
            this.textBox_Subnet_3.Size = new System.Drawing.Size(25, 20);
            this.textBox_Subnet_3.TabIndex = 4;
            this.textBox_Subnet_3.Text = "000";
            this.textBox_Subnet_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Subnet_2
            // 
            this.textBox_Subnet_2.Location = new System.Drawing.Point(81, 19);
            this.textBox_Subnet_2.Name = "textBox_Subnet_2";
            this.textBox_Subnet_2.Size = new System.Drawing.Size(25, 20);
            this.textBox_Subnet_2.TabIndex = 3;
            this.textBox_Subnet_2.Text = "000";
            this.textBox_Subnet_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Subnet_1
            // 
            this.textBox_Subnet_1.Location = new System.Drawing.Point(50, 19);
            this.textBox_Subnet_1.Name = "textBox_Subnet_1";
            this.textBox_Subnet_1.Size = new System.Drawing.Size(25, 20);
            this.textBox_Subnet_1.TabIndex = 2;
            this.textBox_Subnet_1.Text = "000";
            this.textBox_Subnet_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Subnet_0
            // 
            this.textBox_Subnet_0.Location = new System.Drawing.Point(19, 19);
            this.textBox_Subnet_0.Name = "textBox_Subnet_0";
            this.textBox_Subnet_0.Size = new System.Drawing.Size(25, 20);
            this.textBox_Subnet_0.TabIndex = 1;
            this.textBox_Subnet_0.Text = "000";
            this.textBox_Subnet_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_Gateway
            // 
            this.groupBox_Gateway.Controls.Add(this.textBox_Gateway_3);
            this.groupBox_Gateway.Controls.Add(this.textBox_Gateway_2);
            this.groupBox_Gateway.Controls.Add(this.textBox_Gateway_1);
            this.groupBox_Gateway.Controls.Add(this.textBox_Gateway_0);
            this.groupBox_Gateway.Location = new System.Drawing.Point(12, 197);
            this.groupBox_Gateway.Name = "groupBox_Gateway";
            this.groupBox_Gateway.Size = new System.Drawing.Size(151, 48);
            this.groupBox_Gateway.TabIndex = 2;
            this.groupBox_Gateway.TabStop = false;
            this.groupBox_Gateway.Text = "Gateway";
            // 
            // textBox_Gateway_3
            // 
            this.textBox_Gateway_3.Location = new System.Drawing.Point(112, 19);
            this.textBox_Gateway_3.Name = "textBox_Gateway_3";
            this.textBox_Gateway_3.Size = new System.Drawing.Size(25, 20);
            this.textBox_Gateway_3.TabIndex = 4;
            this.textBox_Gateway_3.Text = "000";
            this.textBox_Gateway_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Gateway_2
            // 
            this.textBox_Gateway_2.Location = new System.Drawing.Point(81, 19);
            this.textBox_Gateway_2.Name = "textBox_Gateway_2";
            this.textBox_Gateway_2.Size = new System.Drawing.Size(25, 20);
            this.textBox_Gateway_2.TabIndex = 3;
            this.textBox_Gateway_2.Text = "000";
            this.textBox_Gateway_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Gateway_1
            // 
            this.textBox_Gateway_1.Location = new System.Drawing.Point(50, 19);
            this.textBox_Gateway_1.Name = "textBox_Gateway_1";
            this.textBox_Gateway_1.Size = new System.Drawing.Size(25, 20);
            this.textBox_Gateway_1.TabIndex = 2;
            this.textBox_Gateway_1.Text = "000";
            this.textBox_Gateway_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_Gateway_0
            // 
            this.textBox_Gateway_0.Location = new System.Drawing.Point(19, 19);
            this.textBox_Gateway_0.Name = "textBox_Gateway_0";
            this.textBox_Gateway_0.Size = new System.Drawing.Size(25, 20);
            this.textBox_Gateway_0.TabIndex = 1;
            this.textBox_Gateway_0.Text = "000";
            this.textBox_Gateway_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_DNS_1
            // 
            this.groupBox_DNS_1.Controls.Add(this.textBox_DNS_1_3);
            this.groupBox_DNS_1.Controls.Add(this.textBox_DNS_1_2);
            this.groupBox_DNS_1.Controls.Add(this.textBox_DNS_1_1);
            this.groupBox_DNS_1.Controls.Add(this.textBox_DNS_1_0);
            this.groupBox_DNS_1.Location = new System.Drawing.Point(12, 251);
            this.groupBox_DNS_1.Name = "groupBox_DNS_1";
            this.groupBox_DNS_1.Size = new System.Drawing.Size(151, 48);
            this.groupBox_DNS_1.TabIndex = 3;
            this.groupBox_DNS_1.TabStop = false;
            this.groupBox_DNS_1.Text = "DNS 1";
            // 
            // textBox_DNS_1_3
            // 
            this.textBox_DNS_1_3.Location = new System.Drawing.Point(112, 19);
            this.textBox_DNS_1_3.Name = "textBox_DNS_1_3";
            this.textBox_DNS_1_3.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_1_3.TabIndex = 4;
            this.textBox_DNS_1_3.Text = "000";
            this.textBox_DNS_1_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DNS_1_2
            // 
            this.textBox_DNS_1_2.Location = new System.Drawing.Point(81, 19);
            this.textBox_DNS_1_2.Name = "textBox_DNS_1_2";
            this.textBox_DNS_1_2.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_1_2.TabIndex = 3;
            this.textBox_DNS_1_2.Text = "000";
            this.textBox_DNS_1_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DNS_1_1
            // 
            this.textBox_DNS_1_1.Location = new System.Drawing.Point(50, 19);
            this.textBox_DNS_1_1.Name = "textBox_DNS_1_1";
            this.textBox_DNS_1_1.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_1_1.TabIndex = 2;
            this.textBox_DNS_1_1.Text = "000";
            this.textBox_DNS_1_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DNS_1_0
            // 
            this.textBox_DNS_1_0.Location = new System.Drawing.Point(19, 19);
            this.textBox_DNS_1_0.Name = "textBox_DNS_1_0";
            this.textBox_DNS_1_0.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_1_0.TabIndex = 1;
            this.textBox_DNS_1_0.Text = "000";
            this.textBox_DNS_1_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_DNS_2
            // 
            this.groupBox_DNS_2.Controls.Add(this.textBox_DNS_2_3);
            this.groupBox_DNS_2.Controls.Add(this.textBox_DNS_2_2);
            this.groupBox_DNS_2.Controls.Add(this.textBox_DNS_2_1);
            this.groupBox_DNS_2.Controls.Add(this.textBox_DNS_2_0);
            this.groupBox_DNS_2.Location = new System.Drawing.Point(12, 305);
            this.groupBox_DNS_2.Name = "groupBox_DNS_2";
            this.groupBox_DNS_2.Size = new System.Drawing.Size(151, 48);
            this.groupBox_DNS_2.TabIndex = 4;
            this.groupBox_DNS_2.TabStop = false;
            this.groupBox_DNS_2.Text = "DNS 2";
            // 
            // textBox_DNS_2_3
            // 
            this.textBox_DNS_2_3.Location = new System.Drawing.Point(112, 19);
            this.textBox_DNS_2_3.Name = "textBox_DNS_2_3";
            this.textBox_DNS_2_3.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_2_3.TabIndex = 4;
            this.textBox_DNS_2_3.Text = "000";
            this.textBox_DNS_2_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DNS_2_2
            // 
            this.textBox_DNS_2_2.Location = new System.Drawing.Point(81, 19);
            this.textBox_DNS_2_2.Name = "textBox_DNS_2_2";
            this.textBox_DNS_2_2.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_2_2.TabIndex = 3;
            this.textBox_DNS_2_2.Text = "000";
            this.textBox_DNS_2_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DNS_2_1
            // 
            this.textBox_DNS_2_1.Location = new System.Drawing.Point(50, 19);
            this.textBox_DNS_2_1.Name = "textBox_DNS_2_1";
            this.textBox_DNS_2_1.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_2_1.TabIndex = 2;
            this.textBox_DNS_2_1.Text = "000";
            this.textBox_DNS_2_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DNS_2_0
            // 
            this.textBox_DNS_2_0.Location = new System.Drawing.Point(19, 19);
            this.textBox_DNS_2_0.Name = "textBox_DNS_2_0";
            this.textBox_DNS_2_0.Size = new System.Drawing.Size(25, 20);
            this.textBox_DNS_2_0.TabIndex = 1;
            this.textBox_DNS_2_0.Text = "000";
            this.textBox_DNS_2_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_MAC_Address
            // 
            this.groupBox_MAC_Address.Controls.Add(this.textBox_MAC_Addresse);
            this.groupBox_MAC_Address.Location = new System.Drawing.Point(12, 359);
            this.groupBox_MAC_Address.Name = "groupBox_MAC_Address";
            this.groupBox_MAC_Address.Size = new System.Drawing.Size(151, 48);
            this.groupBox_MAC_Address.TabIndex = 5;
            this.groupBox_MAC_Address.TabStop = false;
            this.groupBox_MAC_Address.Text = "MAC Address";
            // 
            // textBox_MAC_Addresse
            // 
            this.textBox_MAC_Addresse.Location = new System.Drawing.Point(19, 19);
            this.textBox_MAC_Addresse.Name = "textBox_MAC_Addresse";
            this.textBox_MAC_Addresse.Size = new System.Drawing.Size(118, 20);
            this.textBox_MAC_Addresse.TabIndex = 1;
            this.textBox_MAC_Addresse.Text = "00-00-00-00-00-00";
            this.textBox_MAC_Addresse.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_Network_Mode
            // 
            this.groupBox_Network_Mode.Controls.Add(this.checkBox_DHCP);
            this.groupBox_Network_Mode.Controls.Add(this.checkBox_Fixed);
            this.groupBox_Network_Mode.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Network_Mode.Name = "groupBox_Network_Mode";
            this.groupBox_Network_Mode.Size = new System.Drawing.Size(151, 71);
            this.groupBox_Network_Mode.TabIndex = 6;
            this.groupBox_Network_Mode.TabStop = false;
            this.groupBox_Network_Mode.Text = "Network Mode";
            // 
            // checkBox_DHCP
            // 
            this.checkBox_DHCP.AutoSize = true;
            this.checkBox_DHCP.Location = new System.Drawing.Point(6, 43);
            this.checkBox_DHCP.Name = "checkBox_DHCP";
            this.checkBox_DHCP.Size = new System.Drawing.Size(56, 17);
            this.checkBox_DHCP.TabIndex = 1;
            this.checkBox_DHCP.Text = "DHCP";
            this.checkBox_DHCP.UseVisualStyleBackColor = true;
            this.checkBox_DHCP.Click += new System.EventHandler(this.checkBox_DHCP_Click);
            // 
            // checkBox_Fixed
            // 
            this.checkBox_Fixed.AutoSize = true;
            this.checkBox_Fixed.Location = new System.Drawing.Point(6, 20);
            this.checkBox_Fixed.Name = "checkBox_Fixed";
            this.checkBox_Fixed.Size = new System.Drawing.Size(51, 17);
            this.checkBox_Fixed.TabIndex = 0;
            this.checkBox_Fixed.Text = "Fixed";
            this.checkBox_Fixed.UseVisualStyleBackColor = true;
            this.checkBox_Fixed.Click += new System.EventHandler(this.checkBox_Fixed_Click);
            // 
            // button_Get
            // 
            this.button_Get.Location = new System.Drawing.Point(12, 413);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new System.Drawing.Size(75, 36);
            this.button_Get.TabIndex = 7;
            this.button_Get.Text = "Get";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new System.EventHandler(this.button_Get_Click);
            // 
            // button_Set
            // 
            this.button_Set.Location = new System.Drawing.Point(93, 413);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new System.Drawing.Size(75, 36);
            this.button_Set.TabIndex = 8;
            this.button_Set.Text = "Set and Restart";
            this.button_Set.UseVisualStyleBackColor = true;
            this.button_Set.Click += new System.EventHandler(this.button_Set_Click);
            // 
            // Form_IPCard_Network_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 457);
            this.Controls.Add(this.button_Set);
            this.Controls.Add(this.button_Get);
            this.Controls.Add(this.groupBox_Network_Mode);
            this.Controls.Add(this.groupBox_MAC_Address);
            this.Controls.Add(this.groupBox_DNS_2);
            this.Controls.Add(this.groupBox_DNS_1);
            this.Controls.Add(this.groupBox_Gateway);
            this.Controls.Add(this.groupBox_Subnet_Mask);
            this.Controls.Add(this.groupBox_IP_Address);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_IPCard_Network_Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IPCard Net. Settings";
            this.Load += new System.EventHandler(this.Form_IPCard_Network_Settings_Load);
            this.Shown += new System.EventHandler(this.Form_IPCard_Network_Settings_Shown);
            this.groupBox_IP_Address.ResumeLayout(false);
            this.groupBox_IP_Address.PerformLayout();
            this.groupBox_Subnet_Mask.ResumeLayout(false);
            this.groupBox_Subnet_Mask.PerformLayout();
            this.groupBox_Gateway.ResumeLayout(false);
            this.groupBox_Gateway.PerformLayout();
            this.groupBox_DNS_1.ResumeLayout(false);
            this.groupBox_DNS_1.PerformLayout();
            this.groupBox_DNS_2.ResumeLayout(false);
            this.groupBox_DNS_2.PerformLayout();
            this.groupBox_MAC_Address.ResumeLayout(false);
            this.groupBox_MAC_Address.PerformLayout();
            this.groupBox_Network_Mode.ResumeLayout(false);
            this.groupBox_Network_Mode.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
