namespace TeldeRen
{
    partial class DemoNotification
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.btnContinueDemo = new System.Windows.Forms.Button();
            this.btnActivateNow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.labelTitle.Location = new System.Drawing.Point(16, 16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(292, 18);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "AlnoRel for NSF to PST - Demo Version";
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelMessage.Location = new System.Drawing.Point(16, 46);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(420, 60);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "The Demo Version converts at most 20 items of each folder.\r\nActivate the Full Version to convert all items.";
            // 
            // btnContinueDemo
            // 
            this.btnContinueDemo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnContinueDemo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnContinueDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnContinueDemo.ForeColor = System.Drawing.Color.White;
            this.btnContinueDemo.Location = new System.Drawing.Point(180, 116);
            this.btnContinueDemo.Name = "btnContinueDemo";
            this.btnContinueDemo.Size = new System.Drawing.Size(125, 34);
            this.btnContinueDemo.TabIndex = 2;
            this.btnContinueDemo.Text = "Continue Demo";
            this.btnContinueDemo.UseVisualStyleBackColor = false;
            this.btnContinueDemo.Click += new System.EventHandler(this.btnContinueDemo_Click);
            // 
            // btnActivateNow
            // 
            this.btnActivateNow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnActivateNow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnActivateNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnActivateNow.ForeColor = System.Drawing.Color.White;
            this.btnActivateNow.Location = new System.Drawing.Point(311, 116);
            this.btnActivateNow.Name = "btnActivateNow";
            this.btnActivateNow.Size = new System.Drawing.Size(125, 34);
            this.btnActivateNow.TabIndex = 3;
            this.btnActivateNow.Text = "Activate Now";
            this.btnActivateNow.UseVisualStyleBackColor = false;
            this.btnActivateNow.Click += new System.EventHandler(this.btnActivateNow_Click);
            // 
            // DemoNotification
            // 
            this.AcceptButton = this.btnContinueDemo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(452, 166);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.btnContinueDemo);
            this.Controls.Add(this.btnActivateNow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoNotification";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Demo Version";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button btnContinueDemo;
        private System.Windows.Forms.Button btnActivateNow;
    }
}
