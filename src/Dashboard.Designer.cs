namespace TeldeRen
{
    partial class Dashboard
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

        private void InitializeComponent()
        {
            this.treeViewMail = new System.Windows.Forms.TreeView();
            this.listViewItems = new System.Windows.Forms.ListView();
            this.columnFrom = new System.Windows.Forms.ColumnHeader();
            this.columnSubject = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.tbxBody = new System.Windows.Forms.TextBox();
            this.groupBoxExport = new System.Windows.Forms.GroupBox();
            this.labelFormat = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.chkSplit = new System.Windows.Forms.CheckBox();
            this.numSplitSize = new System.Windows.Forms.NumericUpDown();
            this.cmbSplitUnit = new System.Windows.Forms.ComboBox();
            this.chkSkipAll = new System.Windows.Forms.CheckBox();
            this.labelDestination = new System.Windows.Forms.Label();
            this.tbxDestinationPath = new System.Windows.Forms.TextBox();
            this.browseDestination = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitSize)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewMail
            // 
            this.treeViewMail.CheckBoxes = true;
            this.treeViewMail.HideSelection = false;
            this.treeViewMail.Location = new System.Drawing.Point(12, 12);
            this.treeViewMail.Name = "treeViewMail";
            this.treeViewMail.ShowNodeToolTips = true;
            this.treeViewMail.Size = new System.Drawing.Size(260, 440);
            this.treeViewMail.TabIndex = 0;
            this.treeViewMail.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMail_AfterCheck);
            this.treeViewMail.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMail_AfterSelect);
            // 
            // listViewItems
            // 
            this.listViewItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFrom,
            this.columnSubject,
            this.columnDate});
            this.listViewItems.FullRowSelect = true;
            this.listViewItems.HideSelection = false;
            this.listViewItems.Location = new System.Drawing.Point(282, 12);
            this.listViewItems.MultiSelect = false;
            this.listViewItems.Name = "listViewItems";
            this.listViewItems.Size = new System.Drawing.Size(690, 220);
            this.listViewItems.TabIndex = 1;
            this.listViewItems.UseCompatibleStateImageBehavior = false;
            this.listViewItems.View = System.Windows.Forms.View.Details;
            this.listViewItems.SelectedIndexChanged += new System.EventHandler(this.listViewItems_SelectedIndexChanged);
            // 
            // columnFrom
            // 
            this.columnFrom.Text = "FROM";
            this.columnFrom.Width = 220;
            // 
            // columnSubject
            // 
            this.columnSubject.Text = "SUBJECT";
            this.columnSubject.Width = 270;
            // 
            // columnDate
            // 
            this.columnDate.Text = "DATE/TIME";
            this.columnDate.Width = 180;
            // 
            // tbxBody
            // 
            this.tbxBody.BackColor = System.Drawing.Color.White;
            this.tbxBody.Location = new System.Drawing.Point(282, 242);
            this.tbxBody.Multiline = true;
            this.tbxBody.Name = "tbxBody";
            this.tbxBody.ReadOnly = true;
            this.tbxBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxBody.Size = new System.Drawing.Size(690, 210);
            this.tbxBody.TabIndex = 2;
            // 
            // groupBoxExport
            // 
            this.groupBoxExport.Controls.Add(this.labelFormat);
            this.groupBoxExport.Controls.Add(this.cmbFormat);
            this.groupBoxExport.Controls.Add(this.chkSplit);
            this.groupBoxExport.Controls.Add(this.numSplitSize);
            this.groupBoxExport.Controls.Add(this.cmbSplitUnit);
            this.groupBoxExport.Controls.Add(this.chkSkipAll);
            this.groupBoxExport.Controls.Add(this.labelDestination);
            this.groupBoxExport.Controls.Add(this.tbxDestinationPath);
            this.groupBoxExport.Controls.Add(this.browseDestination);
            this.groupBoxExport.Controls.Add(this.btnSearch);
            this.groupBoxExport.Controls.Add(this.btnExport);
            this.groupBoxExport.Location = new System.Drawing.Point(12, 462);
            this.groupBoxExport.Name = "groupBoxExport";
            this.groupBoxExport.Size = new System.Drawing.Size(960, 137);
            this.groupBoxExport.TabIndex = 3;
            this.groupBoxExport.TabStop = false;
            this.groupBoxExport.Text = "Export Checked Folders";
            // 
            // labelFormat
            // 
            this.labelFormat.AutoSize = true;
            this.labelFormat.Location = new System.Drawing.Point(15, 31);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(51, 13);
            this.labelFormat.TabIndex = 0;
            this.labelFormat.Text = "Save As :";
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.Items.AddRange(new object[] {
            "PST",
            "ICS (Calendars)",
            "VCF (Contacts)",
            "CSV (Contacts)",
            "MBOX (One File)",
            "MBOX (A File Per Folder)",
            "Default (MSG, ICS, VCF)",
            "EMLX",
            "EML",
            "MSG",
            "HTML",
            "MHTML",
            "RTF"});
            this.cmbFormat.Location = new System.Drawing.Point(95, 27);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(200, 21);
            this.cmbFormat.TabIndex = 1;
            // 
            // chkSplit
            // 
            this.chkSplit.AutoSize = true;
            this.chkSplit.Location = new System.Drawing.Point(320, 29);
            this.chkSplit.Name = "chkSplit";
            this.chkSplit.Size = new System.Drawing.Size(92, 17);
            this.chkSplit.TabIndex = 2;
            this.chkSplit.Text = "Split PST Into";
            this.chkSplit.UseVisualStyleBackColor = true;
            this.chkSplit.CheckedChanged += new System.EventHandler(this.chkSplit_CheckedChanged);
            // 
            // numSplitSize
            // 
            this.numSplitSize.Enabled = false;
            this.numSplitSize.Location = new System.Drawing.Point(420, 27);
            this.numSplitSize.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numSplitSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSplitSize.Name = "numSplitSize";
            this.numSplitSize.Size = new System.Drawing.Size(60, 20);
            this.numSplitSize.TabIndex = 3;
            this.numSplitSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbSplitUnit
            // 
            this.cmbSplitUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSplitUnit.Enabled = false;
            this.cmbSplitUnit.Items.AddRange(new object[] {
            "MB",
            "GB"});
            this.cmbSplitUnit.Location = new System.Drawing.Point(487, 27);
            this.cmbSplitUnit.Name = "cmbSplitUnit";
            this.cmbSplitUnit.Size = new System.Drawing.Size(55, 21);
            this.cmbSplitUnit.TabIndex = 4;
            // 
            // chkSkipAll
            // 
            this.chkSkipAll.AutoSize = true;
            this.chkSkipAll.Location = new System.Drawing.Point(570, 29);
            this.chkSkipAll.Name = "chkSkipAll";
            this.chkSkipAll.Size = new System.Drawing.Size(124, 17);
            this.chkSkipAll.TabIndex = 5;
            this.chkSkipAll.Text = "Skip The All Folder";
            this.chkSkipAll.UseVisualStyleBackColor = true;
            // 
            // labelDestination
            // 
            this.labelDestination.AutoSize = true;
            this.labelDestination.Location = new System.Drawing.Point(15, 70);
            this.labelDestination.Name = "labelDestination";
            this.labelDestination.Size = new System.Drawing.Size(66, 13);
            this.labelDestination.TabIndex = 6;
            this.labelDestination.Text = "Destination :";
            // 
            // tbxDestinationPath
            // 
            this.tbxDestinationPath.Location = new System.Drawing.Point(95, 67);
            this.tbxDestinationPath.Name = "tbxDestinationPath";
            this.tbxDestinationPath.Size = new System.Drawing.Size(740, 20);
            this.tbxDestinationPath.TabIndex = 7;
            // 
            // browseDestination
            // 
            this.browseDestination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.browseDestination.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.browseDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.browseDestination.ForeColor = System.Drawing.Color.White;
            this.browseDestination.Location = new System.Drawing.Point(845, 60);
            this.browseDestination.Name = "browseDestination";
            this.browseDestination.Size = new System.Drawing.Size(97, 31);
            this.browseDestination.TabIndex = 8;
            this.browseDestination.Text = "Browse";
            this.browseDestination.UseVisualStyleBackColor = false;
            this.browseDestination.Click += new System.EventHandler(this.browseDestination_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(738, 97);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(97, 31);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(845, 97);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(97, 31);
            this.btnExport.TabIndex = 10;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 611);
            this.Controls.Add(this.treeViewMail);
            this.Controls.Add(this.listViewItems);
            this.Controls.Add(this.tbxBody);
            this.Controls.Add(this.groupBoxExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dashboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preview NSF File";
            this.Load += new System.EventHandler(this.Dashboard_Load);
            this.groupBoxExport.ResumeLayout(false);
            this.groupBoxExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSplitSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewMail;
        private System.Windows.Forms.ListView listViewItems;
        private System.Windows.Forms.ColumnHeader columnFrom;
        private System.Windows.Forms.ColumnHeader columnSubject;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.TextBox tbxBody;
        private System.Windows.Forms.GroupBox groupBoxExport;
        private System.Windows.Forms.Label labelFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.CheckBox chkSplit;
        private System.Windows.Forms.NumericUpDown numSplitSize;
        private System.Windows.Forms.ComboBox cmbSplitUnit;
        private System.Windows.Forms.CheckBox chkSkipAll;
        private System.Windows.Forms.Label labelDestination;
        private System.Windows.Forms.TextBox tbxDestinationPath;
        private System.Windows.Forms.Button browseDestination;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
