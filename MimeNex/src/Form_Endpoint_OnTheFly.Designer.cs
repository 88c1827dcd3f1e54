namespace MimeNex
{
    partial class Form_Endpoint_OnTheFly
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Endpoint_OnTheFly));
            this.textBox_Endpoint = new System.Windows.Forms.TextBox();
            this.label_Title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_Endpoint
            // 
            this.textBox_Endpoint.Location = new System.Drawing.Point(12, 25);
            this.textBox_Endpoint.Name = "textBox_Endpoint";
            this.textBox_Endpoint.Size = new System.Drawing.Size(168, 20);
            this.textBox_Endpoint.TabIndex = 0;
            this.textBox_Endpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Endpoint_KeyPress);
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(9, 9);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(145, 13);
            this.label_Title.TabIndex = 2;
            this.label_Title.Text = "IP Endpoint (IP.IP.IP.IP:Port):";
            // 
            // Form_Endpoint_OnTheFly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(197, 58);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.textBox_Endpoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Endpoint_OnTheFly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_Endpoint_OnTheFly";
            this.Shown += new System.EventHandler(this.Form_Endpoint_OnTheFly_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_Endpoint;
        private System.Windows.Forms.Label label_Title;
    }
}
