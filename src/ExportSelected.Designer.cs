namespace TeldeRen
{
    partial class ExportSelected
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
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.labelFormat = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.labelNaming = new System.Windows.Forms.Label();
            this.comboBoxNaming = new System.Windows.Forms.ComboBox();
            this.labelDestination = new System.Windows.Forms.Label();
            this.tbxDestinationPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFormat
            // 
            this.labelFormat.AutoSize = true;
            this.labelFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelFormat.Location = new System.Drawing.Point(12, 20);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(100, 16);
            this.labelFormat.TabIndex = 0;
            this.labelFormat.Text = "Export Format :";
            // 
            // comboBoxFormat
            // 
            this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxFormat.Items.AddRange(new object[] {
            "PST",
            "EML",
            "EMLX",
            "HTML",
            "MHTML",
            "RTF",
            "ICS",
            "VCF"});
            this.comboBoxFormat.Location = new System.Drawing.Point(130, 17);
            this.comboBoxFormat.Name = "comboBoxFormat";
            this.comboBoxFormat.Size = new System.Drawing.Size(260, 24);
            this.comboBoxFormat.TabIndex = 1;
            // 
            // labelNaming
            // 
            this.labelNaming.AutoSize = true;
            this.labelNaming.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelNaming.Location = new System.Drawing.Point(12, 56);
            this.labelNaming.Name = "labelNaming";
            this.labelNaming.Size = new System.Drawing.Size(96, 16);
            this.labelNaming.TabIndex = 2;
            this.labelNaming.Text = "File Naming :";
            // 
            // comboBoxNaming
            // 
            this.comboBoxNaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNaming.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxNaming.Items.AddRange(new object[] {
            "Subject",
            "Subject+Date(YYYY-MM-DD)",
            "Subject+Date(DD-MM-YYYY)",
            "Date(YYYY-MM-DD)+Subject",
            "From+Subject+Date(DD-MM-YYYY)",
            "From+Subject+Date(YYYY-MM-DD)",
            "Date(DD-MM-YYYY)+From+Subject",
            "Date(YYYY-MM-DD)+From+Subject"});
            this.comboBoxNaming.Location = new System.Drawing.Point(130, 53);
            this.comboBoxNaming.Name = "comboBoxNaming";
            this.comboBoxNaming.Size = new System.Drawing.Size(260, 24);
            this.comboBoxNaming.TabIndex = 3;
            // 
            // labelDestination
            // 
            this.labelDestination.AutoSize = true;
            this.labelDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelDestination.Location = new System.Drawing.Point(12, 92);
            this.labelDestination.Name = "labelDestination";
            this.labelDestination.Size = new System.Drawing.Size(83, 16);
            this.labelDestination.TabIndex = 4;
            this.labelDestination.Text = "Destination :";
            // 
            // tbxDestinationPath
            // 
            this.tbxDestinationPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.tbxDestinationPath.Location = new System.Drawing.Point(130, 89);
            this.tbxDestinationPath.Name = "tbxDestinationPath";
            this.tbxDestinationPath.Size = new System.Drawing.Size(260, 22);
            this.tbxDestinationPath.TabIndex = 5;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnBrowse.ForeColor = System.Drawing.Color.White;
            this.btnBrowse.Location = new System.Drawing.Point(398, 83);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 34);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(381, 130);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(97, 34);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ExportSelected
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(492, 178);
            this.Controls.Add(this.labelFormat);
            this.Controls.Add(this.comboBoxFormat);
            this.Controls.Add(this.labelNaming);
            this.Controls.Add(this.comboBoxNaming);
            this.Controls.Add(this.labelDestination);
            this.Controls.Add(this.tbxDestinationPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSelected";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Selected Mails";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label labelFormat;
        private System.Windows.Forms.ComboBox comboBoxFormat;
        private System.Windows.Forms.Label labelNaming;
        private System.Windows.Forms.ComboBox comboBoxNaming;
        private System.Windows.Forms.Label labelDestination;
        private System.Windows.Forms.TextBox tbxDestinationPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnExport;
    }
}
