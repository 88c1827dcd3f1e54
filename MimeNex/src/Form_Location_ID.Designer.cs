namespace MimeNex
{
	partial class Form_Location_ID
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Location_ID));
			this.textBox_location_ID = new System.Windows.Forms.TextBox();
			this.button_Get = new System.Windows.Forms.Button();
			this.button_Set = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox_location_ID
			// 
			this.textBox_location_ID.Location = new System.Drawing.Point(12, 12);
			this.textBox_location_ID.Multiline = true;
			this.textBox_location_ID.Name = "textBox_location_ID";
			this.textBox_location_ID.Size = new System.Drawing.Size(332, 53);
			this.textBox_location_ID.TabIndex = 0;
			this.textBox_location_ID.Text = "1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890";
			// 
			// button_Get
			// 
			this.button_Get.Location = new System.Drawing.Point(69, 71);
			this.button_Get.Name = "button_Get";
			this.button_Get.Size = new System.Drawing.Size(75, 23);
			this.button_Get.TabIndex = 1;
			this.button_Get.Text = "Get";
			this.button_Get.UseVisualStyleBackColor = true;
			this.button_Get.Click += new System.EventHandler(this.button_Get_Click);
			// 
			// button_Set
			// 
			this.button_Set.Location = new System.Drawing.Point(207, 71);
			this.button_Set.Name = "button_Set";
			this.button_Set.Size = new System.Drawing.Size(75, 23);
			this.button_Set.TabIndex = 2;
			this.button_Set.Text = "Set";
			this.button_Set.UseVisualStyleBackColor = true;
			this.button_Set.Click += new System.EventHandler(this.button_Set_Click);
			// 
			// Form_Location_ID
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(359, 106);
			this.Controls.Add(this.button_Set);
			this.Controls.Add(this.button_Get);
			this.Controls.Add(this.textBox_location_ID);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Location_ID";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IPCard Loaction-ID";
			this.Load += new System.EventHandler(this.Form_Location_ID_Load);
			this.Shown += new System.EventHandler(this.Form_Location_ID_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox textBox_location_ID;
		private System.Windows.Forms.Button button_Get;
		private System.Windows.Forms.Button button_Set;
	}
}
