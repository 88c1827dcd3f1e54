namespace MimeNex
{
	partial class Form_MultiCard_Monitor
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MultiCard_Monitor));
			this.groupBox_System_Information = new System.Windows.Forms.GroupBox();
			this.textBox_System_Information = new System.Windows.Forms.TextBox();
			this.timer_UpdateValues = new System.Windows.Forms.Timer(this.components);
			this.groupBox_System_Information.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_System_Information
			// 
			this.groupBox_System_Information.Controls.Add(this.textBox_System_Information);
			this.groupBox_System_Information.Location = new System.Drawing.Point(12, 12);
			this.groupBox_System_Information.Name = "groupBox_System_Information";
			this.groupBox_System_Information.Size = new System.Drawing.Size(271, 83);
			this.groupBox_System_Information.TabIndex = 0;
			this.groupBox_System_Information.TabStop = false;
			this.groupBox_System_Information.Text = "System Information";
			// 
			// textBox_System_Information
			// 
			this.textBox_System_Information.Location = new System.Drawing.Point(12, 19);
			this.textBox_System_Information.Multiline = true;
			this.textBox_System_Information.Name = "textBox_System_Information";
			this.textBox_System_Information.Size = new System.Drawing.Size(243, 47);
			this.textBox_System_Information.TabIndex = 1;
			// 
			// timer_UpdateValues
			// 
			this.timer_UpdateValues.Interval = 330;
			this.timer_UpdateValues.Tick += new System.EventHandler(this.timer_UpdateValues_Tick);
			// 
			// Form_MultiCard_Monitor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(293, 104);
			this.Controls.Add(this.groupBox_System_Information);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_MultiCard_Monitor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MultiCard Monitor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_MultiCard_Monitor_FormClosing);
			this.Load += new System.EventHandler(this.Form_MultiCard_Monitor_Load);
			this.Shown += new System.EventHandler(this.Form_MultiCard_Monitor_Shown);
			this.groupBox_System_Information.ResumeLayout(false);
			this.groupBox_System_Information.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox_System_Information;
		private System.Windows.Forms.TextBox textBox_System_Information;
		private System.Windows.Forms.Timer timer_UpdateValues;
	}
}
