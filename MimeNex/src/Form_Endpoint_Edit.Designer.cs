namespace MimeNex
{
    partial class Form_Endpoint_Edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Endpoint_Edit));
            this.textBox_Endpoint = new System.Windows.Forms.TextBox();
            this.label_Endpoint = new System.Windows.Forms.Label();
            this.label_Identification = new System.Windows.Forms.Label();
            this.textBox_Identification = new System.Windows.Forms.TextBox();
            this.button_Update = new System.Windows.Forms.Button();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_Endpoint
            // 
            this.textBox_Endpoint.Location = new System.Drawing.Point(467, 31);
            this.textBox_Endpoint.Name = "textBox_Endpoint";
            this.textBox_Endpoint.Size = new System.Drawing.Size(129, 20);
            this.textBox_Endpoint.TabIndex = 0;
            this.textBox_Endpoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Endpoint_KeyPress);
            // 
            // label_Endpoint
            // 
            this.label_Endpoint.AutoSize = true;
            this.label_Endpoint.Location = new System.Drawing.Point(464, 9);
            this.label_Endpoint.Name = "label_Endpoint";
            this.label_Endpoint.Size = new System.Drawing.Size(132, 13);
            this.label_Endpoint.TabIndex = 2;
            this.label_Endpoint.Text = "Endpoint (IP.IP.IP.IP:Port):";
            // 
            // label_Identification
            // 
            this.label_Identification.AutoSize = true;
            this.label_Identification.Location = new System.Drawing.Point(12, 9);
            this.label_Identification.Name = "label_Identification";
            this.label_Identification.Size = new System.Drawing.Size(70, 13);
            this.label_Identification.TabIndex = 4;
            this.label_Identification.Text = "Identification:";
            // 
            // textBox_Identification
            // 
            this.textBox_Identification.Location = new System.Drawing.Point(15, 31);
            this.textBox_Identification.Name = "textBox_Identification";
            this.textBox_Identification.Size = new System.Drawing.Size(446, 20);
            this.textBox_Identification.TabIndex = 3;
            // 
            // button_Update
            // 
            this.button_Update.Location = new System.Drawing.Point(693, 28);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(75, 23);
            this.button_Update.TabIndex = 5;
            this.button_Update.Text = "Update";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // label_Password
            // 
            this.label_Password.AutoSize = true;
            this.label_Password.Location = new System.Drawing.Point(602, 9);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(56, 13);
            this.label_Password.TabIndex = 7;
            this.label_Password.Text = "Password:";
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(602, 30);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(85, 20);
            this.textBox_Password.TabIndex = 6;
            this.textBox_Password.Click += new System.EventHandler(this.textBox_Password_Click);
            this.textBox_Password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Password_KeyPress);
            // 
            // Form_Endpoint_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 63);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.label_Identification);
            this.Controls.Add(this.textBox_Identification);
            this.Controls.Add(this.label_Endpoint);
            this.Controls.Add(this.textBox_Endpoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Endpoint_Edit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Endpoint";
            this.Shown += new System.EventHandler(this.Form_Endpoint_Edit_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_Endpoint;
        private System.Windows.Forms.Label label_Endpoint;
        private System.Windows.Forms.Label label_Identification;
        private System.Windows.Forms.TextBox textBox_Identification;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox textBox_Password;
    }
}
