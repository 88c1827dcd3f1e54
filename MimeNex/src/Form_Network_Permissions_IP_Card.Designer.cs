namespace MimeNex
{
    partial class Form_Network_Permissions_IP_Card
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Network_Permissions_IP_Card));
            this.checkBox_Perm_0 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_3 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_7 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_6 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_5 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_4 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_15 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_14 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_13 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_12 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_11 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_10 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_9 = new System.Windows.Forms.CheckBox();
            this.checkBox_Perm_8 = new System.Windows.Forms.CheckBox();
            this.button_Get = new System.Windows.Forms.Button();
            this.button_Set = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_Perm_0
            // 
            this.checkBox_Perm_0.AutoSize = true;
            this.checkBox_Perm_0.Location = new System.Drawing.Point(12, 12);
            this.checkBox_Perm_0.Name = "checkBox_Perm_0";
            this.checkBox_Perm_0.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_0.TabIndex = 0;
            this.checkBox_Perm_0.Text = "Perm 0";
            this.checkBox_Perm_0.UseVisualStyleBackColor = true;
            this.checkBox_Perm_0.Click += new System.EventHandler(this.checkBox_Perm_0_Click);
            // 
            // checkBox_Perm_1
            // 
            this.checkBox_Perm_1.AutoSize = true;
            this.checkBox_Perm_1.Location = new System.Drawing.Point(12, 35);
            this.checkBox_Perm_1.Name = "checkBox_Perm_1";
            this.checkBox_Perm_1.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_1.TabIndex = 1;
            this.checkBox_Perm_1.Text = "Perm 1";
            this.checkBox_Perm_1.UseVisualStyleBackColor = true;
            this.checkBox_Perm_1.Click += new System.EventHandler(this.checkBox_Perm_1_Click);
            // 
            // checkBox_Perm_2
            // 
            this.checkBox_Perm_2.AutoSize = true;
            this.checkBox_Perm_2.Location = new System.Drawing.Point(12, 58);
            this.checkBox_Perm_2.Name = "checkBox_Perm_2";
            this.checkBox_Perm_2.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_2.TabIndex = 2;
            this.checkBox_Perm_2.Text = "Perm 2";
            this.checkBox_Perm_2.UseVisualStyleBackColor = true;
            this.checkBox_Perm_2.Click += new System.EventHandler(this.checkBox_Perm_2_Click);
            // 
            // checkBox_Perm_3
            // 
            this.checkBox_Perm_3.AutoSize = true;
            this.checkBox_Perm_3.Location = new System.Drawing.Point(12, 81);
            this.checkBox_Perm_3.Name = "checkBox_Perm_3";
            this.checkBox_Perm_3.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_3.TabIndex = 3;
            this.checkBox_Perm_3.Text = "Perm 3";
            this.checkBox_Perm_3.UseVisualStyleBackColor = true;
            this.checkBox_Perm_3.Click += new System.EventHandler(this.checkBox_Perm_3_Click);
            // 
            // checkBox_Perm_7
            // 
            this.checkBox_Perm_7.AutoSize = true;
            this.checkBox_Perm_7.Location = new System.Drawing.Point(12, 173);
            this.checkBox_Perm_7.Name = "checkBox_Perm_7";
            this.checkBox_Perm_7.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_7.TabIndex = 7;
            this.checkBox_Perm_7.Text = "Perm 7";
            this.checkBox_Perm_7.UseVisualStyleBackColor = true;
            this.checkBox_Perm_7.Click += new System.EventHandler(this.checkBox_Perm_7_Click);
            // 
            // checkBox_Perm_6
            // 
            this.checkBox_Perm_6.AutoSize = true;
            this.checkBox_Perm_6.Location = new System.Drawing.Point(12, 150);
            this.checkBox_Perm_6.Name = "checkBox_Perm_6";
            this.checkBox_Perm_6.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_6.TabIndex = 6;
            this.checkBox_Perm_6.Text = "Perm 6";
            this.checkBox_Perm_6.UseVisualStyleBackColor = true;
            this.checkBox_Perm_6.Click += new System.EventHandler(this.checkBox_Perm_6_Click);
            // 
            // checkBox_Perm_5
            // 
            this.checkBox_Perm_5.AutoSize = true;
            this.checkBox_Perm_5.Location = new System.Drawing.Point(12, 127);
            this.checkBox_Perm_5.Name = "checkBox_Perm_5";
            this.checkBox_Perm_5.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_5.TabIndex = 5;
            this.checkBox_Perm_5.Text = "Perm 5";
            this.checkBox_Perm_5.UseVisualStyleBackColor = true;
            this.checkBox_Perm_5.Click += new System.EventHandler(this.checkBox_Perm_5_Click);
            // 
            // checkBox_Perm_4
            // 
            this.checkBox_Perm_4.AutoSize = true;
            this.checkBox_Perm_4.Location = new System.Drawing.Point(12, 104);
            this.checkBox_Perm_4.Name = "checkBox_Perm_4";
            this.checkBox_Perm_4.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_4.TabIndex = 4;
            this.checkBox_Perm_4.Text = "Perm 4";
            this.checkBox_Perm_4.UseVisualStyleBackColor = true;
            this.checkBox_Perm_4.Click += new System.EventHandler(this.checkBox_Perm_4_Click);
            // 
            // checkBox_Perm_15
            // 
            this.checkBox_Perm_15.AutoSize = true;
            this.checkBox_Perm_15.Location = new System.Drawing.Point(12, 357);
            this.checkBox_Perm_15.Name = "checkBox_Perm_15";
            this.checkBox_Perm_15.Size = new System.Drawing.Size(65, 17);
            this.checkBox_Perm_15.TabIndex = 15;
            this.checkBox_Perm_15.Text = "Perm 15";
            this.checkBox_Perm_15.UseVisualStyleBackColor = true;
            this.checkBox_Perm_15.Click += new System.EventHandler(this.checkBox_Perm_15_Click);
            // 
            // checkBox_Perm_14
            // 
            this.checkBox_Perm_14.AutoSize = true;
            this.checkBox_Perm_14.Location = new System.Drawing.Point(12, 334);
            this.checkBox_Perm_14.Name = "checkBox_Perm_14";
            this.checkBox_Perm_14.Size = new System.Drawing.Size(65, 17);
            this.checkBox_Perm_14.TabIndex = 14;
            this.checkBox_Perm_14.Text = "Perm 14";
            this.checkBox_Perm_14.UseVisualStyleBackColor = true;
            this.checkBox_Perm_14.Click += new System.EventHandler(this.checkBox_Perm_14_Click);
            // 
            // checkBox_Perm_13
            // 
            this.checkBox_Perm_13.AutoSize = true;
            this.checkBox_Perm_13.Location = new System.Drawing.Point(12, 311);
            this.checkBox_Perm_13.Name = "checkBox_Perm_13";
            this.checkBox_Perm_13.Size = new System.Drawing.Size(65, 17);
            this.checkBox_Perm_13.TabIndex = 13;
            this.checkBox_Perm_13.Text = "Perm 13";
            this.checkBox_Perm_13.UseVisualStyleBackColor = true;
            this.checkBox_Perm_13.Click += new System.EventHandler(this.checkBox_Perm_13_Click);
            // 
            // checkBox_Perm_12
            // 
            this.checkBox_Perm_12.AutoSize = true;
            this.checkBox_Perm_12.Location = new System.Drawing.Point(12, 288);
            this.checkBox_Perm_12.Name = "checkBox_Perm_12";
            this.checkBox_Perm_12.Size = new System.Drawing.Size(65, 17);
            this.checkBox_Perm_12.TabIndex = 12;
            this.checkBox_Perm_12.Text = "Perm 12";
            this.checkBox_Perm_12.UseVisualStyleBackColor = true;
            this.checkBox_Perm_12.Click += new System.EventHandler(this.checkBox_Perm_12_Click);
            // 
            // checkBox_Perm_11
            // 
            this.checkBox_Perm_11.AutoSize = true;
            this.checkBox_Perm_11.Location = new System.Drawing.Point(12, 265);
            this.checkBox_Perm_11.Name = "checkBox_Perm_11";
            this.checkBox_Perm_11.Size = new System.Drawing.Size(65, 17);
            this.checkBox_Perm_11.TabIndex = 11;
            this.checkBox_Perm_11.Text = "Perm 11";
            this.checkBox_Perm_11.UseVisualStyleBackColor = true;
            this.checkBox_Perm_11.Click += new System.EventHandler(this.checkBox_Perm_11_Click);
            // 
            // checkBox_Perm_10
            // 
            this.checkBox_Perm_10.AutoSize = true;
            this.checkBox_Perm_10.Location = new System.Drawing.Point(12, 242);
            this.checkBox_Perm_10.Name = "checkBox_Perm_10";
            this.checkBox_Perm_10.Size = new System.Drawing.Size(65, 17);
            this.checkBox_Perm_10.TabIndex = 10;
            this.checkBox_Perm_10.Text = "Perm 10";
            this.checkBox_Perm_10.UseVisualStyleBackColor = true;
            this.checkBox_Perm_10.Click += new System.EventHandler(this.checkBox_Perm_10_Click);
            // 
            // checkBox_Perm_9
            // 
            this.checkBox_Perm_9.AutoSize = true;
            this.checkBox_Perm_9.Location = new System.Drawing.Point(12, 219);
            this.checkBox_Perm_9.Name = "checkBox_Perm_9";
            this.checkBox_Perm_9.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_9.TabIndex = 9;
            this.checkBox_Perm_9.Text = "Perm 9";
            this.checkBox_Perm_9.UseVisualStyleBackColor = true;
            this.checkBox_Perm_9.Click += new System.EventHandler(this.checkBox_Perm_9_Click);
            // 
            // checkBox_Perm_8
            // 
            this.checkBox_Perm_8.AutoSize = true;
            this.checkBox_Perm_8.Location = new System.Drawing.Point(12, 196);
            this.checkBox_Perm_8.Name = "checkBox_Perm_8";
            this.checkBox_Perm_8.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Perm_8.TabIndex = 8;
            this.checkBox_Perm_8.Text = "Perm 8";
            this.checkBox_Perm_8.UseVisualStyleBackColor = true;
            this.checkBox_Perm_8.Click += new System.EventHandler(this.checkBox_Perm_8_Click);
            // 
            // button_Get
            // 
            this.button_Get.Location = new System.Drawing.Point(12, 403);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new System.Drawing.Size(107, 23);
            this.button_Get.TabIndex = 16;
            this.button_Get.Text = "Get";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new System.EventHandler(this.button_Get_Click);
            // 
            // button_Set
            // 
            this.button_Set.Location = new System.Drawing.Point(152, 403);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new System.Drawing.Size(107, 23);
            this.button_Set.TabIndex = 17;
            this.button_Set.Text = "Set";
            this.button_Set.UseVisualStyleBackColor = true;
            this.button_Set.Click += new System.EventHandler(this.button_Set_Click);
            // 
            // Form_Network_Permissions_IP_Card
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(267, 436);
            this.Controls.Add(this.button_Set);
            this.Controls.Add(this.button_Get);
            this.Controls.Add(this.checkBox_Perm_15);
            this.Controls.Add(this.checkBox_Perm_14);
            this.Controls.Add(this.checkBox_Perm_13);
            this.Controls.Add(this.checkBox_Perm_12);
            this.Controls.Add(this.checkBox_Perm_11);
            this.Controls.Add(this.checkBox_Perm_10);
            this.Controls.Add(this.checkBox_Perm_9);
            this.Controls.Add(this.checkBox_Perm_8);
            this.Controls.Add(this.checkBox_Perm_7);
            this.Controls.Add(this.checkBox_Perm_6);
            this.Controls.Add(this.checkBox_Perm_5);
            this.Controls.Add(this.checkBox_Perm_4);
            this.Controls.Add(this.checkBox_Perm_3);
            this.Controls.Add(this.checkBox_Perm_2);
            this.Controls.Add(this.checkBox_Perm_1);
            this.Controls.Add(this.checkBox_Perm_0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Network_Permissions_IP_Card";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Permissions for IPCard";
            this.Load += new System.EventHandler(this.Form_Network_Permissions_IP_Card_Load);
            this.Shown += new System.EventHandler(this.Form_Network_Permissions_IP_Card_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_Perm_0;
        private System.Windows.Forms.CheckBox checkBox_Perm_1;
        private System.Windows.Forms.CheckBox checkBox_Perm_2;
        private System.Windows.Forms.CheckBox checkBox_Perm_3;
        private System.Windows.Forms.CheckBox checkBox_Perm_7;
        private System.Windows.Forms.CheckBox checkBox_Perm_6;
        private System.Windows.Forms.CheckBox checkBox_Perm_5;
        private System.Windows.Forms.CheckBox checkBox_Perm_4;
        private System.Windows.Forms.CheckBox checkBox_Perm_15;
        private System.Windows.Forms.CheckBox checkBox_Perm_14;
        private System.Windows.Forms.CheckBox checkBox_Perm_13;
        private System.Windows.Forms.CheckBox checkBox_Perm_12;
        private System.Windows.Forms.CheckBox checkBox_Perm_11;
        private System.Windows.Forms.CheckBox checkBox_Perm_10;
        private System.Windows.Forms.CheckBox checkBox_Perm_9;
        private System.Windows.Forms.CheckBox checkBox_Perm_8;
        private System.Windows.Forms.Button button_Get;
        private System.Windows.Forms.Button button_Set;
    }
}
