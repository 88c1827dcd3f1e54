namespace MimeNex
{
    partial class Form_BlockingMode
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_BlockingMode));
            this.button_Block = new System.Windows.Forms.Button();
            this.button_Un_Block = new System.Windows.Forms.Button();
            this.button_Status = new System.Windows.Forms.Button();
            this.timer1_Hent_Status = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // button_Block
            // 
            this.button_Block.Location = new System.Drawing.Point(132, 74);
            this.button_Block.Name = "button_Block";
            this.button_Block.Size = new System.Drawing.Size(97, 23);
            this.button_Block.TabIndex = 0;
            this.button_Block.Text = "Block";
            this.button_Block.UseVisualStyleBackColor = true;
            this.button_Block.Click += new System.EventHandler(this.button_Block_Click);
            // 
            // button_Un_Block
            // 
            this.button_Un_Block.Location = new System.Drawing.Point(12, 74);
            this.button_Un_Block.Name = "button_Un_Block";
            this.button_Un_Block.Size = new System.Drawing.Size(97, 23);
            this.button_Un_Block.TabIndex = 1;
            this.button_Un_Block.Text = "Un-Block";
            this.button_Un_Block.UseVisualStyleBackColor = true;
            this.button_Un_Block.Click += new System.EventHandler(this.button_Un_Block_Click);
            // 
            // button_Status
            // 
            this.button_Status.Location = new System.Drawing.Point(12, 12);
            this.button_Status.Name = "button_Status";
            this.button_Status.Size = new System.Drawing.Size(217, 37);
            this.button_Status.TabIndex = 2;
            this.button_Status.Text = "-";
            this.button_Status.UseVisualStyleBackColor = true;
            // 
            // timer1_Hent_Status
            // 
            this.timer1_Hent_Status.Interval = 500;
            this.timer1_Hent_Status.Tick += new System.EventHandler(this.timer1_Hent_Status_Tick);
            // 
            // Form_BlockingMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 106);
            this.Controls.Add(this.button_Status);
            this.Controls.Add(this.button_Un_Block);
            this.Controls.Add(this.button_Block);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_BlockingMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Blocking Mode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_BlockingMode_FormClosing);
            this.Load += new System.EventHandler(this.Form_BlockingMode_Load);
            this.Shown += new System.EventHandler(this.Form_BlockingMode_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Block;
        private System.Windows.Forms.Button button_Un_Block;
        private System.Windows.Forms.Button button_Status;
        private System.Windows.Forms.Timer timer1_Hent_Status;
    }
}
