namespace TeldeRen
{
    partial class BulkExport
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkExport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.dataGridViewProgressColumn1 = new Sample.DataGridViewProgressColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.exportLoadImage = new System.Windows.Forms.PictureBox();
            this.browseDestination = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbxDestinationPath = new System.Windows.Forms.TextBox();
            this.mailList = new System.Windows.Forms.DataGridView();
            this.btnSearch = new System.Windows.Forms.PictureBox();
            this.BrowsePST = new System.Windows.Forms.PictureBox();
            this.btnDelete = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.toolStripAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripActivate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.NSFPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExportOptions = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SkipAll = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Progress = new Sample.DataGridViewProgressColumn();
            this.Preview = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.exportLoadImage)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrowsePST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.HeaderText = "Progress";
            this.dataGridViewProgressColumn1.MinimumWidth = 6;
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            this.dataGridViewProgressColumn1.ProgressBarColor = System.Drawing.Color.Green;
            this.dataGridViewProgressColumn1.Width = 120;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.Location = new System.Drawing.Point(991, 569);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(97, 34);
            this.btnExport.TabIndex = 126;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // exportLoadImage
            // 
            this.exportLoadImage.BackColor = System.Drawing.Color.White;
            this.exportLoadImage.Image = ((System.Drawing.Image)(resources.GetObject("exportLoadImage.Image")));
            this.exportLoadImage.Location = new System.Drawing.Point(918, 568);
            this.exportLoadImage.Name = "exportLoadImage";
            this.exportLoadImage.Size = new System.Drawing.Size(45, 41);
            this.exportLoadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.exportLoadImage.TabIndex = 129;
            this.exportLoadImage.TabStop = false;
            this.exportLoadImage.Visible = false;
            this.exportLoadImage.Click += new System.EventHandler(this.exportLoadImage_Click);
            // 
            // browseDestination
            // 
            this.browseDestination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.browseDestination.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.browseDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.browseDestination.ForeColor = System.Drawing.Color.White;
            this.browseDestination.Location = new System.Drawing.Point(967, 40);
            this.browseDestination.Name = "browseDestination";
            this.browseDestination.Size = new System.Drawing.Size(93, 26);
            this.browseDestination.TabIndex = 123;
            this.browseDestination.Text = "Browse\r\n";
            this.browseDestination.UseVisualStyleBackColor = false;
            this.browseDestination.Click += new System.EventHandler(this.browseDestination_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.browseDestination);
            this.groupBox2.Controls.Add(this.tbxDestinationPath);
            this.groupBox2.Location = new System.Drawing.Point(12, 456);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1076, 95);
            this.groupBox2.TabIndex = 130;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Destination Path";
            // 
            // tbxDestinationPath
            // 
            this.tbxDestinationPath.BackColor = System.Drawing.Color.White;
            this.tbxDestinationPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tbxDestinationPath.Location = new System.Drawing.Point(25, 40);
            this.tbxDestinationPath.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxDestinationPath.Name = "tbxDestinationPath";
            this.tbxDestinationPath.ReadOnly = true;
            this.tbxDestinationPath.Size = new System.Drawing.Size(935, 26);
            this.tbxDestinationPath.TabIndex = 33;
            // 
            // mailList
            // 
            this.mailList.BackgroundColor = System.Drawing.Color.White;
            this.mailList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mailList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NSFPath,
            this.FileSize,
            this.ExportOptions,
            this.SkipAll,
            this.Status,
            this.Progress,
            this.Preview});
            this.mailList.Location = new System.Drawing.Point(9, 23);
            this.mailList.Name = "mailList";
            this.mailList.RowHeadersWidth = 51;
            this.mailList.Size = new System.Drawing.Size(998, 279);
            this.mailList.TabIndex = 144;
            this.mailList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mailList_CellClick);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::TeldeRen.Properties.Resources.search_file;
            this.btnSearch.Location = new System.Drawing.Point(1013, 92);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(57, 63);
            this.btnSearch.TabIndex = 146;
            this.btnSearch.TabStop = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // BrowsePST
            // 
            this.BrowsePST.Image = global::TeldeRen.Properties.Resources.add_file;
            this.BrowsePST.Location = new System.Drawing.Point(1013, 23);
            this.BrowsePST.Name = "BrowsePST";
            this.BrowsePST.Size = new System.Drawing.Size(57, 63);
            this.BrowsePST.TabIndex = 147;
            this.BrowsePST.TabStop = false;
            this.BrowsePST.Click += new System.EventHandler(this.BrowsePST_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::TeldeRen.Properties.Resources.delete;
            this.btnDelete.Location = new System.Drawing.Point(1013, 161);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(58, 61);
            this.btnDelete.TabIndex = 145;
            this.btnDelete.TabStop = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBoxPreview);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.BrowsePST);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.mailList);
            this.groupBox1.Location = new System.Drawing.Point(12, 113);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1076, 319);
            this.groupBox1.TabIndex = 131;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bulk Export";
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackColor = System.Drawing.Color.White;
            this.pictureBoxPreview.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPreview.Image")));
            this.pictureBoxPreview.Location = new System.Drawing.Point(442, 127);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(45, 41);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxPreview.TabIndex = 133;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1100, 100);
            this.tabControl1.TabIndex = 132;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.toolStripTop);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1092, 74);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "File";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // toolStripTop
            // 
            this.toolStripTop.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripAdd,
            this.toolStripSeparator1,
            this.toolStripSave,
            this.toolStripSeparator2});
            this.toolStripTop.Location = new System.Drawing.Point(3, 3);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new System.Drawing.Size(1086, 72);
            this.toolStripTop.TabIndex = 2;
            this.toolStripTop.Text = "toolStrip1";
            // 
            // toolStripAdd
            // 
            this.toolStripAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAdd.Image")));
            this.toolStripAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAdd.Name = "toolStripAdd";
            this.toolStripAdd.Size = new System.Drawing.Size(54, 69);
            this.toolStripAdd.Text = "Add File";
            this.toolStripAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripAdd.Click += new System.EventHandler(this.toolStripAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripSave
            // 
            this.toolStripSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSave.Image")));
            this.toolStripSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.Size = new System.Drawing.Size(54, 69);
            this.toolStripSave.Text = "Export";
            this.toolStripSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripSave.Click += new System.EventHandler(this.toolStripSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 72);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.toolStrip1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1001, 74);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Help";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripSeparator6,
            this.toolStripButton2,
            this.toolStripSeparator12,
            this.toolStripButton7,
            this.toolStripSeparator5,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(995, 72);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(54, 69);
            this.toolStripButton3.Text = "Guide";
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton3.ToolTipText = "Help";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(59, 69);
            this.toolStripButton2.Text = "Purchase";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton2.ToolTipText = "Help";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(54, 69);
            this.toolStripButton7.Text = "About";
            this.toolStripButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton7.ToolTipText = "Help";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(54, 69);
            this.toolStripButton4.Text = "Support";
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton4.ToolTipText = "Help";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.toolStrip2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1001, 74);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Registration";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripActivate,
            this.toolStripSeparator4,
            this.toolStripButton1});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(995, 72);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripActivate
            // 
            this.toolStripActivate.Image = global::TeldeRen.Properties.Resources.activate;
            this.toolStripActivate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripActivate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripActivate.Name = "toolStripActivate";
            this.toolStripActivate.Size = new System.Drawing.Size(54, 69);
            this.toolStripActivate.Text = "Activate";
            this.toolStripActivate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripActivate.Click += new System.EventHandler(this.toolStripActivate_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 72);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(59, 69);
            this.toolStripButton1.Text = "Purchase";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton1.ToolTipText = "Help";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "(NSF File)*.nsf|*.nsf";
            // 
            // NSFPath
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.NSFPath.DefaultCellStyle = dataGridViewCellStyle1;
            this.NSFPath.FillWeight = 300F;
            this.NSFPath.HeaderText = "NSF File Path";
            this.NSFPath.MinimumWidth = 6;
            this.NSFPath.Name = "NSFPath";
            this.NSFPath.ReadOnly = true;
            this.NSFPath.Width = 210;
            // 
            // FileSize
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FileSize.DefaultCellStyle = dataGridViewCellStyle2;
            this.FileSize.HeaderText = "         File Size ";
            this.FileSize.MinimumWidth = 6;
            this.FileSize.Name = "FileSize";
            this.FileSize.ReadOnly = true;
            this.FileSize.Width = 125;
            // 
            // ExportOptions
            // 
            this.ExportOptions.HeaderText = "Export Option";
            this.ExportOptions.Items.AddRange(new object[] {
            "PST",
            "EMLX",
            "EML",
            "MSG",
            "HTML",
            "MHTML",
            "RTF"});
            this.ExportOptions.MinimumWidth = 6;
            this.ExportOptions.Name = "ExportOptions";
            this.ExportOptions.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExportOptions.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // SkipAll
            // 
            this.SkipAll.HeaderText = "Skip \"All\" Folder";
            this.SkipAll.Name = "SkipAll";
            // 
            // Status
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Green;
            this.Status.DefaultCellStyle = dataGridViewCellStyle3;
            this.Status.HeaderText = "               Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 140;
            // 
            // Progress
            // 
            this.Progress.HeaderText = "            Progress";
            this.Progress.MinimumWidth = 6;
            this.Progress.Name = "Progress";
            this.Progress.ProgressBarColor = System.Drawing.Color.Green;
            this.Progress.ReadOnly = true;
            this.Progress.Width = 125;
            // 
            // Preview
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.NullValue = "Preview";
            this.Preview.DefaultCellStyle = dataGridViewCellStyle4;
            this.Preview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Preview.HeaderText = "Preview NSF File";
            this.Preview.MinimumWidth = 6;
            this.Preview.Name = "Preview";
            this.Preview.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Preview.Width = 125;
            // 
            // BulkExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1100, 615);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.exportLoadImage);
            this.Controls.Add(this.btnExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BulkExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlnoRel for NSF to PST";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BulkExport_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BulkExport_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.exportLoadImage)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mailList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrowsePST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private Sample.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.PictureBox exportLoadImage;
        private System.Windows.Forms.Button browseDestination;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbxDestinationPath;
        private System.Windows.Forms.DataGridView mailList;
        private System.Windows.Forms.PictureBox btnSearch;
        private System.Windows.Forms.PictureBox BrowsePST;
        private System.Windows.Forms.PictureBox btnDelete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripActivate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.ToolStripButton toolStripAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.DataGridViewTextBoxColumn NSFPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.DataGridViewComboBoxColumn ExportOptions;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SkipAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private Sample.DataGridViewProgressColumn Progress;
        private System.Windows.Forms.DataGridViewButtonColumn Preview;
    }
}
