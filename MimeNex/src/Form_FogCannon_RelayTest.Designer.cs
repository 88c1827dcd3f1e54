namespace MimeNex
{
    partial class Form_FogCannon_RelayTest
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FogCannon_RelayTest));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Fluid = new System.Windows.Forms.Button();
            this.button_Fault = new System.Windows.Forms.Button();
            this.button_Smoke = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(186, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Test relays by pressing  buttons below";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Relay status will change for two seconds";
            // 
            // button_Fluid
            // 
            this.button_Fluid.Location = new System.Drawing.Point(12, 59);
            this.button_Fluid.Name = "button_Fluid";
            this.button_Fluid.Size = new System.Drawing.Size(75, 23);
            this.button_Fluid.TabIndex = 2;
            this.button_Fluid.Text = "Fluid";
            this.button_Fluid.UseVisualStyleBackColor = true;
            this.button_Fluid.Click += new System.EventHandler(this.button_Fluid_Click);
            // 
            // button_Fault
            // 
            this.button_Fault.Location = new System.Drawing.Point(93, 59);
            this.button_Fault.Name = "button_Fault";
            this.button_Fault.Size = new System.Drawing.Size(75, 23);
            this.button_Fault.TabIndex = 3;
            this.button_Fault.Text = "Fault";
            this.button_Fault.UseVisualStyleBackColor = true;
            this.button_Fault.Click += new System.EventHandler(this.button_Fault_Click);
            // 
            // button_Smoke
            // 
            this.button_Smoke.Location = new System.Drawing.Point(174, 59);
            this.button_Smoke.Name = "button_Smoke";
            this.button_Smoke.Size = new System.Drawing.Size(75, 23);
            this.button_Smoke.TabIndex = 4;
            this.button_Smoke.Text = "Smoke";
            this.button_Smoke.UseVisualStyleBackColor = true;
            this.button_Smoke.Click += new System.EventHandler(this.button_Smoke_Click);
            // 
            // Form_FogCannon_RelayTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 93);
            this.Controls.Add(this.button_Smoke);
            this.Controls.Add(this.button_Fault);
            this.Controls.Add(this.button_Fluid);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FogCannon_RelayTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RelayTest";
            this.Shown += new System.EventHandler(this.Form_FogCannon_RelayTest_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Fluid;
        private System.Windows.Forms.Button button_Fault;
        private System.Windows.Forms.Button button_Smoke;
    }
}
