namespace MimeNex
{
    partial class Form_InputBox_IntelliBox_Lokations_ID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_InputBox_IntelliBox_Lokations_ID));
            this.textBox_Location_ID = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_Location_ID
            // 
            this.textBox_Location_ID.Location = new System.Drawing.Point(12, 12);
            this.textBox_Location_ID.Multiline = true;
            this.textBox_Location_ID.Name = "textBox_Location_ID";
            this.textBox_Location_ID.Size = new System.Drawing.Size(278, 19);
            this.textBox_Location_ID.TabIndex = 0;
            this.textBox_Location_ID.Text = "123456789123456789123456789012345678901234";
            // 
            // Form_InputBox_IntelliBox_Lokations_ID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 41);
            this.Controls.Add(this.textBox_Location_ID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_InputBox_IntelliBox_Lokations_ID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_IntelliBox_Lokations_ID";
            this.Activated += new System.EventHandler(this.Form_IntelliBox_Lokations_ID_Activated);
            this.Shown += new System.EventHandler(this.Form_IntelliBox_Lokations_ID_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_IntelliBox_Lokations_ID_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_Location_ID;
    }
}
