namespace TeldeRen
{
    partial class ActivateNow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelLicenseKey = new System.Windows.Forms.Label();
            this.tbxLicenseKey = new System.Windows.Forms.TextBox();
            this.btnActivate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLicenseKey
            // 
            this.labelLicenseKey.AutoSize = true;
            this.labelLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelLicenseKey.Location = new System.Drawing.Point(16, 24);
            this.labelLicenseKey.Name = "labelLicenseKey";
            this.labelLicenseKey.Size = new System.Drawing.Size(87, 16);
            this.labelLicenseKey.TabIndex = 0;
            this.labelLicenseKey.Text = "License Key :";
            // 
            // tbxLicenseKey
            // 
            this.tbxLicenseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.tbxLicenseKey.Location = new System.Drawing.Point(112, 21);
            this.tbxLicenseKey.Name = "tbxLicenseKey";
            this.tbxLicenseKey.Size = new System.Drawing.Size(300, 22);
            this.tbxLicenseKey.TabIndex = 1;
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnActivate.ForeColor = System.Drawing.Color.White;
            this.btnActivate.Location = new System.Drawing.Point(315, 60);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(97, 34);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // ActivateNow
            // 
            this.AcceptButton = this.btnActivate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 110);
            this.Controls.Add(this.labelLicenseKey);
            this.Controls.Add(this.tbxLicenseKey);
            this.Controls.Add(this.btnActivate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateNow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activate AlnoRel for NSF to PST";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLicenseKey;
        private System.Windows.Forms.TextBox tbxLicenseKey;
        private System.Windows.Forms.Button btnActivate;
    }
}
