namespace MimeNex
{
    partial class Form_Password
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Password));
            this.textBox_EntryCode = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_EntryCode
            // 
            this.textBox_EntryCode.Location = new System.Drawing.Point(12, 22);
            this.textBox_EntryCode.Name = "textBox_EntryCode";
            this.textBox_EntryCode.Size = new System.Drawing.Size(192, 20);
            this.textBox_EntryCode.TabIndex = 1;
            this.textBox_EntryCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_EntryCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_EntryCode_KeyPress);
            this.textBox_EntryCode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_EntryCode_PreviewKeyDown);
            // 
            // Form_Password
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(216, 62);
            this.Controls.Add(this.textBox_EntryCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Password";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Password";
            this.Shown += new System.EventHandler(this.Form_Password_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_EntryCode;
    }
}
