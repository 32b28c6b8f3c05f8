/*
 * Exports the checked parts of a tree of NSF databases, read through the Domino API, into one
 * chosen format on a worker thread started when the form loads. StartExportingThread branches on
 * Format and hands each database node's children to recursive exporters. Those exporters open the
 * view named by a node's Name, convert each document with NSFUtility and write it with
 * Aspose.Email to a PST, an mbox or one file per item. IsNodeSelected only ever sets the shared
 * Selected field, so each caller clears it first. Every control update goes through Invoke, and
 * demo mode stops each view at 20 items.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using Aspose.Email;
using Aspose.Email.Tools;
using Aspose.Email.Mapi;
using Aspose.Email.Calendar;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Mbox;
using Domino;
using MailsDaddy;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Collections;

namespace TeldeRen
{
    public partial class ExportProgress : Form
    {
        #region Variables
        // Variables
        PersonalStorage PST;              // For .pst
        TreeView PstTree;
        /// <summary>
        /// Replaced in the constructor by the caller's tree. Every export branch walks the root
        /// nodes of this field, one per database, and each node's Tag must be an NSFInfo.
        /// </summary>
        TreeView TreeViewMail = new TreeView();
        /// <summary>
        /// Each of these becomes '-' wherever a subject or display name is turned into a file name.
        /// A subject such as "Re: a/b" yields "Re- a-b", so a subject cannot add path levels.
        /// </summary>
        char[] InvalidChars = new char[] { '\\', '/', ':', '*', '?', '\"', '<', '>', '|', '[', ']', '^', '`', '~' }; //To remove character from file name
        char[] EntryCountChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' }; //To remove the entry count from node text

        /// <summary>
        /// Created and started in ExportProgress_Load; the Abort button aborts it.
        /// </summary>
        private Thread ExportingThread;		// For Exporting
        string folderName;                  // To Store NSF folder name
        string folderId;                    // To Store Folder Name
        FolderInfo Folder;                  // For .pst
        /// <summary>
        /// Root of every output. Paths below it are joined with '/' and the database file name
        /// without its extension.
        /// </summary>
        string DestinationPath;             // Destination path
        /// <summary>
        /// Compared against "pst", "ics", "vcf", "csv", "smbox", "dmbox" and "default". Any other
        /// value reaches SaveAs, which picks the file type and falls back to .eml. The "default"
        /// branch overwrites this field with "msg".
        /// </summary>
        string Format;                      // Save As option
        string NSFFilePath;                 // For .nsf
        string NamingConvention;            // Save.PST option
        string Option;                      // For structure option
        /// <summary>
        /// Read only by the "pst" branch, after all folders of a database have been written into
        /// its PST.
        /// </summary>
        bool SplitPST;                      // For splitting PST on selected size
        /// <summary>
        /// Becomes the progress maximum while splitting, once it is replaced by the source size
        /// divided by the chunk size.
        /// </summary>
        int SplitCount = 1;                 // For setting splitting count in progress bar
        /// <summary>
        /// Number of units per chunk; SplitUnit decides whether one unit is 1,000,000 or
        /// 1,000,000,000 bytes.
        /// </summary>
        decimal SplitSize;                  // For setting splitting size
        /// <summary>
        /// Exactly "MB" selects megabytes. Any other value, including null, selects the
        /// 1,000,000,000-byte unit.
        /// </summary>
        string SplitUnit;                   // For splitting size unit
        Hashtable CalendarIdTable = new Hashtable(); // For calendar UID
        /// <summary>
        /// When true, each view stops after 20 items have been written, and its progress maximum is
        /// capped at 20.
        /// </summary>
        bool Demo = false;                  // To toggle the Demo process
        /// <summary>
        /// When true, a node whose folder name is exactly "All" is not written itself by the PST,
        /// mbox and per-file exporters. Checked nodes beneath it are still reached through their
        /// else branches.
        /// </summary>
        bool ExcludeAll = true;
        /// <summary>
        /// Used by every exporter to open the database at NSFInfo.File before it reads a view.
        /// </summary>
        NotesSession Session;               // To Store Session
        /// <summary>
        /// Created in ExportProgress_Load just before the worker starts. It converts each Notes
        /// document into the Aspose item that is written out.
        /// </summary>
        NSFUtility NSF;                     // To convert NSF documents
        long FileSize;                      // To get NSF File Size
        bool check = false;                 //Check if node has items
        /// <summary>
        /// Result slot for IsNodeSelected. It is one field shared by all recursion levels, so a
        /// nested exporter can change it. Every caller outside IsNodeSelected sets it false, calls
        /// IsNodeSelected and tests it before making any further call.
        /// </summary>
        bool Selected = false;
        /// <summary>
        /// Assigned by ExportAllPST and ExportAllMBOX. The other exporters open the database into a
        /// local variable of the same name.
        /// </summary>
        NotesDatabase NSFDatabase = null;   // For getting Mail Db
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the export options; nothing is exported until the form loads. The tree must
        /// have at least one root node whose Tag is an NSFInfo naming an existing file. The
        /// constructor reads that file's length and throws otherwise.
        /// </summary>
        public ExportProgress(NotesSession session, TreeView tree, string nameconvention, string path, string option, string format, bool splitoption, decimal splitsize, string sizeunit, bool demo, bool excludeAll)
        {
            InitializeComponent();
            FormClosed += Program.ReleaseOwnedForms;
            Session = session;
            PstTree = tree;
            NamingConvention = nameconvention;
            DestinationPath = path;
            Option = option;
            Format = format;
            SplitPST = splitoption;
            SplitSize = splitsize;
            SplitUnit = sizeunit;
            Demo = demo;
            TreeViewMail = tree;
            ExcludeAll = excludeAll;
            //To get NSF File Size
            FileSize = new FileInfo(((NSFInfo)TreeViewMail.Nodes[0].Tag).File).Length;
        }

        #endregion

        /// <summary>
        /// Load runs after the window handle exists. The worker needs that handle, because Invoke
        /// on a form without one throws.
        /// </summary>
        private void ExportProgress_Load(object sender, EventArgs e)
        {
            // Built before the thread starts, so the worker never sees it null.
            NSF = new MailsDaddy.NSFUtility(Session);
            // A new Thread is a foreground thread by default, so the process stays alive until the
            // export finishes or is aborted.
            ExportingThread = new Thread(new ThreadStart(StartExportingThread));
            ExportingThread.Start();
        }

        #region Start Exporting Thread
        /// <summary>
        /// Start Export process
        /// </summary>
        private void StartExportingThread()
        {
            #region pst
            //If Format is .pst
            if (Format == "pst")
            {
                //loop for tree nodes
                foreach (TreeNode Node in TreeViewMail.Nodes)
                {
                    // A database is exported to PST only when it, or any node below it, is
                    // checked.
                    Selected = false;
                    IsNodeSelected(Node);
                    //if node is selected
                    if (Selected == true)
                    {
                        //Destination path
                        string pst_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Node.Text)
                          + "-Selected Folders"
                          + DateTime.Now.ToLongTimeString().Replace(":", "").Replace("/", "") + ".pst";

                        //Create .pst File
                        using (PersonalStorage pst = PersonalStorage.Create(pst_path, FileFormatVersion.Unicode))
                        {
                            //Display name for .pst 
                            pst.Store.ChangeDisplayName(System.IO.Path.GetFileNameWithoutExtension(Node.Text));

                            //check if it's addressbook then call separate function to export addressbook
                            if (Node.Text.Contains("names"))
                            {
                                // The predefined Contacts folder of the new PST holds every
                                // address-book contact. It is fetched first and created only when
                                // absent.
                                FolderInfo contactsFolder = null;
                                // If fetching or creating throws, the catch fetches once more.
                                // Whatever that returns is handed to ExportContactsPST for each
                                // top-level address-book node.
                                try
                                {
                                    //Create new FolderInfo named Contacts
                                    contactsFolder = pst.GetPredefinedFolder(StandardIpmFolder.Contacts);
                                    if (contactsFolder == null)
                                    {
                                        contactsFolder = pst.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    //Create new FolderInfo named Contacts
                                    contactsFolder = pst.GetPredefinedFolder(StandardIpmFolder.Contacts);
                                }
                                //loop for folder inside the AddressBook
                                foreach (TreeNode childNode in Node.Nodes)
                                {
                                    //ExportContactsPST to export contacts of every
                                    //nodes in TreeView to .pst
                                    ExportContactsPST(childNode, contactsFolder);

                                }
                            }
                            //if node is normal
                            else
                            {
                                //Variable to calculate No. of splits
                                //Get size of NSF File
                                long size = new FileInfo(((NSFInfo)Node.Tag).File).Length;

                                //loop for Nodes inside the source treeview
                                foreach (TreeNode childNode in Node.Nodes)
                                {
                                    //ExportAll function for exporting NSF mail db in .pst
                                    ExportAllPST(pst, childNode, pst.RootFolder);
                                }

                                // Splitting runs after every folder of this source has been
                                // written, and while pst is still open inside its using block.
                                if (SplitPST)
                                {
                                    // The exception filter keeps a ThreadAbortException raised by
                                    // the Abort button out of this catch, so aborting during a
                                    // split shows no message box. Any other failure is reported,
                                    // and the next database is still exported.
                                    try
                                    {
                                        //Calculation of size to be split
                                        long splitSize = (long)(SplitUnit == "MB" ? SplitSize * 1000000 : SplitSize * 1000000000);
                                        // This is integer division of the source file size by the
                                        // chunk size, worked out before it becomes the progress
                                        // maximum. With "MB" a chunk is SplitSize × 1,000,000
                                        // bytes, otherwise SplitSize × 1,000,000,000. A
                                        // 1,250,000,000-byte file with a 500 MB chunk gives 2. A
                                        // chunk size of zero makes this line throw, and the catch
                                        // below then tells of the failure. Both event handlers are
                                        // registered before SplitInto so that chunk progress
                                        // reaches the label.
                                        SplitCount = (int)(size / splitSize);

                                        //Set file path in progress label
                                        this.Invoke(
                                            new MethodInvoker(
                                                delegate
                                                {
                                                    // Runs on the UI thread through Invoke. The bar is
                                                    // emptied and its maximum set to SplitCount. With a
                                                    // 300,000,000-byte file and 500 MB chunks the
                                                    // maximum is 0, so the bar stays empty during the
                                                    // split.
                                                    labelProgress.Text = "[ " + "Splitting File :  " + System.IO.Path.GetFileName(Node.Text) + " ]";
                                                    this.ProgressExport.Value = 0;
                                                    this.ProgressExport.Maximum = SplitCount;
                                                }
                                                )
                                            );


                                        //To register event which fires when storage is processed for Split
                                        pst.StorageProcessed += new StorageProcessedEventHandler(PstSplit_OnStorageProcessed);
                                        //To register event which fires when a MAPI message or a message item is moved to another folder or to the source location
                                        pst.ItemMoved += new ItemMovedEventHandler(PstSplit_OnItemMoved);

                                        //Splitting .pst
                                        pst.SplitInto(splitSize, DestinationPath + "/");

                                        //Set message in progress label
                                        this.Invoke(
                                            new MethodInvoker(
                                            delegate
                                            {
                                                // Reached only when SplitInto returns without
                                                // throwing.
                                                labelProgress.Text = "[ " + "PST File Splitted Successfully." + " ]";
                                            }
                                            )
                                        );

                                    }
                                    catch (Exception es) when (!(es is ThreadAbortException))
                                    {
                                        // A failed split is told, not left behind "Export Completed!".
                                        this.Invoke(new MethodInvoker(delegate
                                        {
                                            // Invoke blocks the worker until the box is dismissed,
                                            // so the next database is not started while the
                                            // message is open.
                                            MessageBox.Show(this, es.Message, "Unable To Split PST File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }));
                                    }
                                }
                            }

                        }
                    }
                }
            }
            #endregion
            #region ICS
            //if Format is .ics
            else if (Format == "ics")
            {
                //loop for tree nodes
                foreach (TreeNode Node in TreeViewMail.Nodes)
                {
                    //destination path
                    string temp_Destination_path = "";
                    //loop for nodes inside Node
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        //if Node contains calendar
                        if (childNode.Text.Contains("Calendar"))
                        {
                            //destination path
                            temp_Destination_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Node.Text);
                            //Create directory
                            System.IO.Directory.CreateDirectory(temp_Destination_path);
                            //Call function for exporting calendar in NSF node to ICS
                            ExportCalendar(childNode, temp_Destination_path);
                        }
                    }
                }
            }
            #endregion
            #region VCF

            else if (Format == "vcf")
            {
                //destination path

                string temp_Destination_path = "";
                //loop for nodes inside source tree
                foreach (TreeNode Node in TreeViewMail.Nodes)
                {
                    // Every database gets a directory named after its file, even one with no
                    // contact views. Root nodes are not tested for selection here, since the
                    // exporters check each view's own Checked flag.
                    temp_Destination_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Node.Text);
                    //Create directory
                    System.IO.Directory.CreateDirectory(temp_Destination_path);

                    //Check if node is AddressBook
                    if (Node.Text.Contains("names"))
                    {
                        //loop for nodes inside Node
                        foreach (TreeNode childNode in Node.Nodes)
                        {
                            //Export in .vcf
                            ExportContactsVCF(childNode, temp_Destination_path);
                        }
                        // Address books export all their child trees as contacts and skip the
                        // per-view test below. Other databases export only the children whose
                        // ToolTipText contains "Contacts".
                        continue;
                    }
                    //loop for nodes inside Node
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        //if Node contains contact
                        if (childNode.ToolTipText.Contains("Contacts"))
                            //Export in .vcf
                            ExportContactsVCF(childNode, temp_Destination_path);
                    }
                }
            }

            #endregion
            #region CSV

            else if (Format == "csv")
            {
                // Follows the vcf branch, but writes one CSV per checked contact view instead of
                // one vCard per contact.
                string temp_Destination_path = "";
                //Loop for nodes inside the Source treeview
                foreach (TreeNode Node in TreeViewMail.Nodes)
                {
                    temp_Destination_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Node.Text);
                    //Create directory
                    System.IO.Directory.CreateDirectory(temp_Destination_path);

                    //Check if node is AddressBook
                    if (Node.Text.Contains("names"))
                    {
                        //Loop for Nodes inside Node
                        foreach (TreeNode childNode in Node.Nodes)
                        {
                            //Call function to Export in .csv format
                            ExportContactsCSV(childNode, temp_Destination_path);
                        }
                        // All child trees of an address book go through ExportContactsCSV. The
                        // ToolTipText test below applies only to other databases.
                        continue;
                    }
                    //If node is normal
                    //Loop for Nodes inside Node
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        //if Node contains contact
                        if (childNode.ToolTipText.Contains("Contacts"))
                            //Call function to Export in .csv format
                            ExportContactsCSV(childNode, temp_Destination_path);
                    }
                }
            }
            #endregion
            #region mbox
            else if (Format == "smbox")
            {
                //Destination path
                string temp_Destination_path = "";
                //Loop through the each folder in source
                foreach (TreeNode Folder in TreeViewMail.Nodes)
                {
                    // In "smbox" mode each selected database becomes one mbox file in its own
                    // directory. The file is named after the database plus the current long time
                    // with ':' and '/' removed. Address books become vCards instead.
                    Selected = false;
                    IsNodeSelected(Folder);
                    if (Selected == true)
                    {
                        //destination path
                        temp_Destination_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Folder.Text);
                        //Create directory
                        System.IO.Directory.CreateDirectory(temp_Destination_path);

                        //Check if node is AddressBook
                        if (Folder.Text.Contains("names"))
                        {
                            //Loop for Nodes inside Node
                            foreach (TreeNode childNode in Folder.Nodes)
                            {
                                //Call function to Export in .vcf format
                                ExportContactsVCF(childNode, temp_Destination_path);
                            }
                        }
                        else
                        {
                            //Create Mbox file
                            using (FileStream stream = new FileStream(temp_Destination_path + "/" + System.IO.Path.GetFileNameWithoutExtension(Folder.Text) + DateTime.Now.ToLongTimeString().Replace(":", "").Replace("/", "") + ".mbox", FileMode.Create, FileAccess.ReadWrite))
                            {
                                //Mbox writer for the file
                                using (MboxrdStorageWriter mbox = new MboxrdStorageWriter(stream, false))
                                {
                                    //Loop for Nodes inside Node
                                    foreach (TreeNode Node in Folder.Nodes)
                                    {
                                        // Each selected top-level folder appends to the same
                                        // writer, so the file holds the folders in tree order.
                                        Selected = false;
                                        IsNodeSelected(Node);
                                        if (Selected == true)
                                        {
                                            //Call ExportAll function to Export 
                                            ExportAllMBOX(Node, mbox);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            #endregion
            #region dmbox
            //If Format is mbox
            else if (Format == "dmbox")
            {
                //Destination path
                string temp_Destination_path = "";
                //Loop for each folder in source
                foreach (TreeNode Folder in TreeViewMail.Nodes)
                {
                    // In "dmbox" mode each selected database gets a directory, and each folder
                    // gets its own mbox file laid out by ExportFolderMBOX.
                    Selected = false;
                    IsNodeSelected(Folder);
                    if (Selected == true)
                    {
                        //destination path
                        temp_Destination_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Folder.Text);
                        //Create directory
                        System.IO.Directory.CreateDirectory(temp_Destination_path);

                        //Check if node is AddressBook
                        if (Folder.Text.Contains("names"))
                        {
                            //Loop for Nodes inside Node
                            foreach (TreeNode Node in Folder.Nodes)
                            {
                                //Call function to Export in .vcf format
                                ExportContactsVCF(Node, temp_Destination_path);
                            }
                        }
                        else
                        {
                            //Loop for Nodes inside Node
                            foreach (TreeNode Node in Folder.Nodes)
                            {
                                Selected = false;
                                IsNodeSelected(Folder);
                                if (Selected == true)
                                {
                                    //Call function to Export whole folder in .mbox format
                                    ExportFolderMBOX(Node, temp_Destination_path);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            #region DEFAULT
            //If Format is default
            else if (Format == "default")
            {
                //Destination path
                string temp_Destination_path = "";
                // Changing the field here makes SaveAs, reached through ExportFolder, write mail
                // as .msg. The field keeps that value afterwards.
                Format = "msg";
                //Loop for each folder in source
                foreach (TreeNode Folder in TreeViewMail.Nodes)
                {
                    // In "default" mode calendars go to .ics, contact folders to .vcf, and other
                    // folders to one .msg per item.
                    Selected = false;
                    IsNodeSelected(Folder);
                    if (Selected == true)
                    {
                        //destination path
                        temp_Destination_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Folder.Text);
                        //Create directory
                        System.IO.Directory.CreateDirectory(temp_Destination_path);

                        //Check if node is AddressBook
                        if (Folder.Text.Contains("names"))
                        {
                            //Loop for Nodes inside Node
                            foreach (TreeNode Node in Folder.Nodes)
                            {
                                //Call function to Export in .vcf format
                                ExportContactsVCF(Node, temp_Destination_path);
                            }
                        }
                        else
                        {
                            //Loop for Nodes inside Node
                            foreach (TreeNode Node in Folder.Nodes)
                            {
                                // The node text is tested for "Calendar" first, then for
                                // "Contacts". A node whose text holds both is exported as a
                                // calendar.
                                Selected = false;
                                IsNodeSelected(Node);
                                if (Selected == true)
                                {
                                    //Check node contains calendar
                                    if (Node.Text.Contains("Calendar"))
                                        //Call function to Export in .ics format
                                        ExportCalendar(Node, temp_Destination_path);

                                    //if node contains contact
                                    else if (Node.Text.Contains("Contacts"))
                                        //Call function to Export in .vcf format
                                        ExportContactsVCF(Node, temp_Destination_path);

                                    //Else is normal node
                                    else
                                        //Call function to Export in .EML format
                                        ExportFolder(Node, temp_Destination_path);
                                }

                            }
                        }
                    }
                }
            }

            //All other formats
            else
            {
                //Destination path
                string temp_Destination_path = "";
                //Loop for each folder in source
                foreach (TreeNode Folder in TreeViewMail.Nodes)
                {
                    // Any remaining Format value exports every selected folder of a selected
                    // database through ExportFolder. That writes one file per item, in the type
                    // SaveAs chooses.
                    Selected = false;
                    IsNodeSelected(Folder);
                    if (Selected == true)
                    {
                        //destination path
                        temp_Destination_path = DestinationPath + "/" + Path.GetFileNameWithoutExtension(Folder.Text);
                        //Create directory
                        System.IO.Directory.CreateDirectory(temp_Destination_path);

                        //Check if node is AddressBook
                        if (Folder.Text.Contains("names"))
                        {
                            //Loop for Nodes inside Node
                            foreach (TreeNode Node in Folder.Nodes)
                            {
                                //Call function to Export in .vcf format
                                ExportContactsVCF(Node, temp_Destination_path);
                            }
                        }
                        else
                        {
                            //Loop for Nodes inside Node
                            foreach (TreeNode Node in Folder.Nodes)
                            {
                                // Each child of a selected database is tested on its own, so
                                // unchecked branches are skipped without their views being opened.
                                Selected = false;
                                IsNodeSelected(Node);
                                if (Selected == true)
                                {
                                    //Call function to Export Mails for user selected format
                                    ExportFolder(Node, temp_Destination_path);
                                }
                            }

                        }
                    }
                }
            }
            #endregion

            // Runs after whichever branch ran, including after a failed split. Setting
            // DialogResult lets the caller see OK, and it closes the form when the form was shown
            // with ShowDialog.
            this.Invoke(
                new MethodInvoker(
                delegate
                {
                    labelProgress.Text = "[ Export Completed! ]";
                    // Fills the bar, whose maximum is whatever the last view or split set.
                    ProgressExport.Value = ProgressExport.Maximum;
                    DialogResult = DialogResult.OK;
                }
                )
            );


        }

        #endregion

        #region Split Events
        /// <summary>
        /// Event for splitting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PstSplit_OnItemMoved(object sender, ItemMovedEventArgs e)
        {

        }
        /// <summary>
        /// Event for splitting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PstSplit_OnStorageProcessed(object sender, StorageProcessedEventArgs e)
        {
            // Raised during SplitInto once for each chunk written. Invoke moves the update to the
            // UI thread, whichever thread raised the event.
            this.Invoke(
                new MethodInvoker(
                delegate
                {
                    labelProgress.Text = "[ The chunk is processed:" + System.IO.Path.GetFileName(e.FileName) + " ]";
                    // The check leaves the bar full when more chunks arrive than SplitCount
                    // predicted. An example is a third chunk when 1,250,000,000 bytes divided by
                    // 500 MB gave a count of 2.
                    if (ProgressExport.Value < ProgressExport.Maximum)
                    {
                        ProgressExport.Increment(1);
                    }
                }
                )
            );
        }
        #endregion

        #region Abort
        //To abort the exporting process
        private void btnAbort_Click(object sender, EventArgs e)
        {

            ExportingThread.Abort();
            Close();
        }
        #endregion

        #region Function

        /// <summary>
        /// Returns file unchanged when nothing exists there; otherwise it numbers the name until it
        /// finds a free path. "out/Report.msg" becomes "out/Report (1).msg", or "out/Report
        /// (2).msg" if that exists too.
        /// </summary>
        private string AppendFileNumberIfExists(string file, string ext)
        {
            if (File.Exists(file))
            {
                //as file exists, create from filename a counter based filename*(2).docx, ... to avoid overwriting
                string directory = Path.GetDirectoryName(file);
                // The counter is placed between the bare name and the extension, so the name is
                // split off first.
                string filename = Path.GetFileNameWithoutExtension(file);
                string extension = string.Empty;
                // ext is the extension to keep, and callers pass the one they appended. An empty
                // ext takes the extension from file instead.
                if (ext == string.Empty)
                {
                    extension = Path.GetExtension(file);
                }
                else
                {
                    extension = ext;
                }

                int filecounter = 0;

                // Matches a counter in brackets at the very end of the name, such as the 3 in
                // "Report (3)".
                Regex pattern = new Regex(@"\(([0-9]+)\)$");
                Match match = pattern.Match(filename);

                string brackets_open = @"(";
                string brackets_close = @")";

                // check if file already ends with number in brackets - then increment this counter as we append the next counter onto the file
                string br = @" ";
                // A name that already ends in a counter continues from it. "Report (3)" loses
                // "(3)", keeps its trailing space and adds no extra separator, so the loop yields
                // "Report (4)". Replace removes every "(3)" in the name, not only the last.
                if (match.Success)
                {
                    br = String.Empty;
                    string result = match.Groups[1].Captures[0].Value;
                    filecounter = Int32.Parse(result);
                    filename = filename.Replace(brackets_open + result + brackets_close, "");
                }

                // Runs at least once, so the returned name always differs from the existing one.
                // It stops at the first counter with no file on disk.
                do
                {
                    filecounter++;
                    // The format places the filename, the separator, the counter in brackets and
                    // the extension, giving "Report (1).msg" for a plain name.
                    file = Path.Combine(directory, string.Format("{0}{3}({1}){2}", filename, filecounter, extension, br));
                } while (File.Exists(file));
            }

            return file;
        }

        /// <summary>
        /// Characters listed in InvalidChars become '-'. For example, "A/B: C" becomes "A-B- C". Null or
        /// empty names are returned unchanged.
        /// </summary>
        private string ToFileName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            foreach (char c in InvalidChars)
            {
                name = name.Replace(c, '-');
            }
            return name;
        }

        /// <summary>
        /// The value as a CSV field: in double quotes, with each quote doubled. A null value gives
        /// an empty field.
        /// </summary>
        private string ToCsvField(object value)
        {
            return "\"" + Convert.ToString(value).Replace("\"", "\"\"") + "\"";
        }
        #endregion

        #region Unused
        private void ProgressExport_Click(object sender, EventArgs e)
        {

        }

        private void labelProgress_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Searches depth first. A checked node sets Selected and its children are not searched; an
        /// unchecked node recurses into every child. Nothing here sets Selected to false, so the
        /// result only means something when the caller cleared it just before.
        /// </summary>
        private void IsNodeSelected(TreeNode Node)
        {
            if (Node.Checked == true)
            {
                Selected = true;
            }
            else
            {
                if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        IsNodeSelected(childNode);
                    }
                }
            }
        }
        #endregion

        #region Export functions

        #region Export in ContactsVCF

        /// <summary>
        /// Export contacts to .vcf
        /// </summary>
        /// <param name="Node"></param>
        /// <param name="path"></param>
        private void ExportContactsVCF(TreeNode Node, string path)
        {
            
            // Counts contacts saved in this view; it drives the demo limit of 20.
            int i = 0;                          //loop variable
            NotesView folderInfo;               //To create folder
            // The Tag must be an NSFInfo. Its Title, when set, names the output folder; otherwise
            // the node text does.
            NSFInfo NsfInfo = (NSFInfo)Node.Tag; //To store contact related information
            string folderName = (NsfInfo.Title == null) ? Node.Text : NsfInfo.Title;    //Folder name

            //If Node is normal not personalized; intermediate nodes have an empty Name and no view
            if (!folderName.Equals("Folders") && !folderName.Equals("To do's") && Node.Name != "")
            {
                // Grouping nodes named "Folders" or "To do's" have no view of their own; their
                // children are handled below. Only a checked view is exported.
                if (Node.Tag != null && Node.Checked)
                {
                    // Each checked view becomes a directory under path, named after the folder,
                    // that receives one vCard per contact.
                    string temp = path + "/" + folderName;
                    System.IO.Directory.CreateDirectory(temp);
                    // The database is opened again for every view, from the file recorded in the
                    // node's NSFInfo. Node.Name is the view looked up.
                    Domino.NotesDatabase NSFDatabase = Session.GetDatabase("", NsfInfo.File, false);
                    folderInfo = NSFDatabase.GetView(Node.Name);
                    this.Invoke(
                    new MethodInvoker(
                    delegate
                    {
                        // With Demo on, 35 entries give a maximum of 20, and 12 entries give 12.
                        this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                        this.ProgressExport.Value = 0;
                        this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                    }
                    )
                );


                    // An empty view still gets its directory, but no files.
                    if (folderInfo.EntryCount > 0)
                    {
                        this.Invoke(
                            new MethodInvoker(
                            delegate
                            {
                                this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                            }
                            )
                        );

                        // Documents are walked with GetFirstDocument and GetNextDocument.
                        // GetNextDocument takes the current document, so getDoc must stay the last
                        // document read.
                        NotesDocument getDoc = folderInfo.GetFirstDocument();

                        //Loop through to export all items
                        while (getDoc != null)
                        {
                            try
                            {
                                //if Demo version
                                if (Demo == true && i >= 20)
                                {
                                    // In demo mode this returns from the whole method. After 20
                                    // contacts, the child nodes of this view are not visited
                                    // either.
                                    return;
                                }
                                //Get Contact
                                MapiMessage Msg = NSF.ToMapiContact(getDoc);
                                //Convert to MapiContact
                                MapiContact contact = (MapiContact)Msg.ToMapiMessageItem();

                                //Save in .vcf format
                                contact.Save(AppendFileNumberIfExists(temp + "/" + ToFileName(contact.NameInfo.DisplayName) + ".vcf", ".vcf"), ContactSaveFormat.VCard);

                                // An exception while converting or saving one contact skips that
                                // contact without a message. Only successful saves reach this
                                // update and the count below.
                                this.Invoke(
                                        new MethodInvoker(
                                        delegate
                                        {
                                            //Exporting progress
                                            if (ProgressExport.Value < ProgressExport.Maximum)
                                                this.ProgressExport.Increment(1);

                                            this.ProgressExport.Refresh();
                                            this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + "/"
                                                            + contact.NameInfo.DisplayName + " ]";
                                            this.labelProgress.Refresh();
                                        }
                                        )
                                    );
                                i++;
                            }
                            catch (Exception er)
                            {
                            }
                            // This advance is outside the try, so the loop moves on even after a
                            // contact fails.
                            getDoc = folderInfo.GetNextDocument(getDoc);
                        }
                    } //if entries > 0
                }
            }
            //loop if Nodes inside Node
            if (Node.Nodes.Count > 0)
            {
                // Grouping nodes and views are descended into only when something below them is
                // checked. Each child gets a subdirectory named after the node.
                Selected = false;
                // Children are exported into path/folderName, the same directory as this node's
                // own vCards.
                IsNodeSelected(Node);
                if (Selected == true)
                {
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        string temp = path + "/" + folderName;
                        System.IO.Directory.CreateDirectory(temp);
                        //recursive call for exporting contacts
                        ExportContactsVCF(childNode, temp);
                    }
                }
            }
        }

        #endregion

        #region Export in ContactsPST
        /// <summary>
        /// Method to export .NSF Contacts to .pst
        /// </summary>
        /// <param name="Node">TreeView Node</param>
        /// <param name="ContactsFolder">FolderInfo</param>
        private void ExportContactsPST(TreeNode Node, FolderInfo ContactsFolder)
        {
            
            int i = 0;                          //loop variable
            NotesView folderInfo;               //To create folder
            // Uses the same node rules as ExportContactsVCF. The Tag must be an NSFInfo, and
            // grouping nodes named "Folders" or "To do's", or with an empty Name, export nothing
            // themselves.
            NSFInfo NsfInfo = (NSFInfo)Node.Tag; //To store contact related information
            string folderName = (NsfInfo.Title == null) ? Node.Text : NsfInfo.Title; //Folder name

            //If Node is normal not personalized; intermediate nodes have an empty Name and no view
            if (!folderName.Equals("Folders") && !folderName.Equals("To do's") && Node.Name != "")
            {
                // Only a checked view is read, and all of its contacts land in ContactsFolder.
                if (Node.Tag != null && Node.Checked)
                {
                    // Opened afresh for each view, from the file in the node's NSFInfo.
                    Domino.NotesDatabase NSFDatabase = Session.GetDatabase("", NsfInfo.File, false);
                    folderInfo = NSFDatabase.GetView(Node.Name);

                    this.Invoke(
                        new MethodInvoker(
                        delegate
                        {
                            this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                            this.ProgressExport.Value = 0;
                            this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                        }
                        )
                    );
                    if (folderInfo.EntryCount > 0)
                    {
                        this.Invoke(
                            new MethodInvoker(
                            delegate
                            {
                                this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                            }
                            )
                        );

                        NotesDocument getDoc = folderInfo.GetFirstDocument();

                        //Loop through to export all items
                        while (getDoc != null)
                        {
                            try
                            {
                                //if Demo version
                                if (Demo == true && i >= 20)
                                {
                                    // Returns from the method, so in demo mode this view's
                                    // children are skipped once 20 contacts have been added.
                                    return;
                                }
                                //Get Contact
                                MapiMessage Msg = NSF.ToMapiContact(getDoc);
                                //Convert to MapiContact
                                MapiContact contact = (MapiContact)Msg.ToMapiMessageItem();

                                //Add to .pst
                                ContactsFolder.AddMessage(Msg);

                                // The folder receives the MapiMessage itself. The MapiContact only
                                // supplies the display name for the label.
                                this.Invoke(
                                    new MethodInvoker(
                                    delegate
                                    {
                                        //Exporting progress
                                        if (ProgressExport.Value < ProgressExport.Maximum)
                                            this.ProgressExport.Increment(1);

                                        this.ProgressExport.Refresh();
                                        this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + "/"
                                                        + contact.NameInfo.DisplayName + " ]";
                                        this.labelProgress.Refresh();
                                    }
                                    )
                                );
                                i++;
                            }
                            catch (Exception er)
                            {
                            }
                            getDoc = folderInfo.GetNextDocument(getDoc);
                        }
                    } // if entries > 0
                }
            }
            //loop if Nodes inside Node
            if (Node.Nodes.Count > 0)
            {
                // The node is searched again so that its children are visited only when one of
                // them is checked.
                Selected = false;
                IsNodeSelected(Node);
                if (Selected == true)
                {
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        // Every level passes the same ContactsFolder, so nested address-book views
                        // are flattened into one PST folder.
                        ExportContactsPST(childNode, ContactsFolder);
                    }
                }
            }
        }
        #endregion

        #region Export in ContactsCSV
        /// <summary>
        /// Method to export .NSF Contacts to .csv
        /// </summary>
        /// <param name="Node">Tree Node</param>
        /// <param name="path">Destination path</param>
        private void ExportContactsCSV(TreeNode Node, string path)
        {
            
            // Counts rows written, for this view's demo limit.
            int i = 0;                          //loop variable
            NotesView folderInfo;               //To create folder
            NSFInfo NsfInfo = (NSFInfo)Node.Tag; //To store contact related information
            string folderName = (NsfInfo.Title == null) ? Node.Text : NsfInfo.Title; //Folder name

            //If Node is normal not personalized; intermediate nodes have an empty Name and no view
            if (!folderName.Equals("Folders") && !folderName.Equals("To do's") && Node.Name != "")
            {
                // A checked view yields one file, path/folderName.csv. Its children go one
                // directory deeper.
                if (Node.Tag != null && Node.Checked)
                {
                    NotesDatabase NSFDatabase = Session.GetDatabase("", NsfInfo.File, false);
                    folderInfo = NSFDatabase.GetView(Node.Name);

                    this.Invoke(
                        new MethodInvoker(
                        delegate
                        {
                            this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                            this.ProgressExport.Value = 0;
                            this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                        }
                        )
                    );
                    // A view with no entries writes no CSV file at all.
                    if (folderInfo.EntryCount > 0)
                    {
                        // Rows are collected in memory and written in one call after the loop
                        // ends.
                        StringBuilder ContactsCSV = new StringBuilder();


                        //First row with Column names
                        ContactsCSV.AppendLine("First Name,Middle Name,Last Name,Title,Initials,Web Page,Gender,Birthday,Anniversary,Location,"
                            + "Language,Internet Free Busy,Notes,E-mail Address,"
                            + "E-mail 2 Address,E-mail 3 Address,Primary Phone,Home Phone,Home Phone 2,"
                            + "Mobile Phone,Pager,Home Fax,Home Address,Home Street,"
                            + "Home Address PO Box,Home City,Home State,Home Postal Code,"
                            + "Home Country,Spouse,Children,Manager's Name,"
                            + "Assistant's Name,Referred By,Company Main Phone,"
                            + "Business Phone,Business Phone 2,Business Fax,Assistant's Phone,Company,"
                            + "Job Title,Department,Office Location,"
                            + "Organizational ID Number,Profession,Account,"
                            + "Business Address,Business Street,Business Address PO Box,Business City,Business State,Business Postal Code,"
                            + "Business Country,Other Phone,"
                            + "Other Address,Other Street,Other Address PO Box,"
                            + "Other City,Other State,Other Postal Code,Other Country,"
                            + "Callback,Car Phone,ISDN,TTY/TDD Phone,"
                            + "Telex,User 1,User 2,User 3,User 4,Mileage,Hobby,Billing Information,Sensitivity,Categories");

                        this.Invoke(
                            new MethodInvoker(
                            delegate
                            {
                                this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                            }
                            )
                        );

                        NotesDocument getDoc = folderInfo.GetFirstDocument();

                        //Loop through to export all items
                        while (getDoc != null)
                        {
                            try
                            {
                                //if Demo version
                                if (Demo == true && i >= 20)
                                {
                                    // Unlike the vCard and PST contact exporters, this only leaves
                                    // the loop. The rows so far are still written, and child views
                                    // are still visited.
                                    break;
                                }
                                //Get Contact
                                MapiMessage Msg = NSF.ToMapiContact(getDoc);
                                //Convert to MapiContact
                                MapiContact contact = (MapiContact)Msg.ToMapiMessageItem();

                                //Birthday if set
                                string bday;
                                // A birthday equal to DateTime.MinValue's date is taken as unset
                                // and written as an empty field.
                                if (contact.Events.Birthday.Date != DateTime.MinValue.Date)
                                {
                                    // ToShortDateString follows the current culture, so the same
                                    // date can read 3/14/1990 or 14/03/1990 depending on the
                                    // machine.
                                    bday = contact.Events.Birthday.Date.ToShortDateString();
                                }
                                else bday = "";

                                //Contact row, each value quoted so that commas and quotes stay in their column
                                string row = ToCsvField(contact.NameInfo.GivenName) + "," + ToCsvField(contact.NameInfo.MiddleName) + "," +
                                    ToCsvField(contact.NameInfo.Surname) + "," + ToCsvField(contact.NameInfo.DisplayNamePrefix) + "," + ToCsvField(contact.NameInfo.Initials) + "," + ToCsvField(contact.PersonalInfo.BusinessHomePage) + "," + ToCsvField(contact.PersonalInfo.Gender.ToString())
                                    + "," + ToCsvField(bday) + "," + ToCsvField(contact.Events.WeddingAnniversary.Date.ToString()) + "," + ToCsvField(contact.ProfessionalInfo.OfficeLocation) + "," + ToCsvField(contact.PersonalInfo.Language)
                                    + "," + ToCsvField(contact.PersonalInfo.FreeBusyLocation) + "," + ToCsvField(contact.Body) + "," + ToCsvField(contact.ElectronicAddresses.Email1.EmailAddress) + "," + ToCsvField(contact.ElectronicAddresses.Email2.EmailAddress)
                                    + "," + ToCsvField(contact.ElectronicAddresses.Email3.EmailAddress) + "," + ToCsvField(contact.Telephones.PrimaryTelephoneNumber) + "," + ToCsvField(contact.Telephones.HomeTelephoneNumber) + "," + ToCsvField(contact.Telephones.Home2TelephoneNumber)
                                    + "," + ToCsvField(contact.Telephones.MobileTelephoneNumber) + "," + ToCsvField(contact.Telephones.PagerTelephoneNumber) + "," + ToCsvField(contact.ElectronicAddresses.HomeFax.FaxNumber) + "," + ToCsvField(contact.PhysicalAddresses.HomeAddress.Address)
                                    + "," + ToCsvField(contact.PhysicalAddresses.HomeAddress.Street) + "," + ToCsvField(contact.PhysicalAddresses.HomeAddress.PostOfficeBox) + "," + ToCsvField(contact.PhysicalAddresses.HomeAddress.City) + "," + ToCsvField(contact.PhysicalAddresses.HomeAddress.StateOrProvince)
                                    + "," + ToCsvField(contact.PhysicalAddresses.HomeAddress.PostalCode) + "," + ToCsvField(contact.PhysicalAddresses.HomeAddress.CountryCode) + "," + ToCsvField(contact.PersonalInfo.SpouseName) + "," + ToCsvField(contact.PersonalInfo.Children?.ToString())
                                    + "," + ToCsvField(contact.ProfessionalInfo.ManagerName) + "," + ToCsvField(contact.ProfessionalInfo.Assistant) + "," + ToCsvField(contact.PersonalInfo.ReferredByName) + "," + ToCsvField(contact.Telephones.CompanyMainTelephoneNumber)
                                    + "," + ToCsvField(contact.Telephones.BusinessTelephoneNumber) + "," + ToCsvField(contact.Telephones.Business2TelephoneNumber) + "," + ToCsvField(contact.ElectronicAddresses.BusinessFax.FaxNumber) + "," + ToCsvField(contact.Telephones.AssistantTelephoneNumber)
                                    + "," + ToCsvField(contact.Companies?.ToString()) + "," + ToCsvField(contact.ProfessionalInfo.Title) + "," + ToCsvField(contact.ProfessionalInfo.DepartmentName) + "," + ToCsvField(contact.ProfessionalInfo.OfficeLocation)
                                    + "," + ToCsvField(contact.PersonalInfo.OrganizationalIdNumber) + "," + ToCsvField(contact.ProfessionalInfo.Profession) + "," + ToCsvField(contact.PersonalInfo.Account) + "," + ToCsvField(contact.PhysicalAddresses.WorkAddress.Address)
                                    + "," + ToCsvField(contact.PhysicalAddresses.WorkAddress.Street) + "," + ToCsvField(contact.PhysicalAddresses.WorkAddress.PostOfficeBox) + "," + ToCsvField(contact.PhysicalAddresses.WorkAddress.City) + "," + ToCsvField(contact.PhysicalAddresses.WorkAddress.StateOrProvince)
                                    + "," + ToCsvField(contact.PhysicalAddresses.WorkAddress.PostalCode) + "," + ToCsvField(contact.PhysicalAddresses.WorkAddress.Country) + "," + ToCsvField(contact.Telephones.OtherTelephoneNumber) + "," + ToCsvField(contact.PhysicalAddresses.OtherAddress.Address)
                                    + "," + ToCsvField(contact.PhysicalAddresses.OtherAddress.Street) + "," + ToCsvField(contact.PhysicalAddresses.OtherAddress.PostOfficeBox) + "," + ToCsvField(contact.PhysicalAddresses.OtherAddress.City) + "," + ToCsvField(contact.PhysicalAddresses.OtherAddress.StateOrProvince)
                                    + "," + ToCsvField(contact.PhysicalAddresses.OtherAddress.PostalCode) + "," + ToCsvField(contact.PhysicalAddresses.OtherAddress.Country) + "," + ToCsvField(contact.Telephones.CallbackTelephoneNumber) + "," + ToCsvField(contact.Telephones.CarTelephoneNumber)
                                    + "," + ToCsvField(contact.Telephones.IsdnNumber) + "," + ToCsvField(contact.Telephones.TtyTddPhoneNumber) + "," + ToCsvField(contact.Telephones.TelexNumber) + "," + ToCsvField(contact.OtherFields.UserField1) + "," + ToCsvField(contact.OtherFields.UserField2)
                                    + "," + ToCsvField(contact.OtherFields.UserField3) + "," + ToCsvField(contact.OtherFields.UserField4) + "," + ToCsvField(contact.Mileage) + "," + ToCsvField(contact.PersonalInfo.Hobbies) + "," + ToCsvField(contact.Billing)
                                    + "," + ToCsvField(contact.Sensitivity.ToString()) + "," + ToCsvField(contact.Categories?.ToString());

                                //Remove line breaks and append the row
                                ContactsCSV.AppendLine(row.Replace("\r\n, \r\n", "").Replace("\r\n", ""));

                                // Progress moves only for contacts whose row was built. A contact
                                // that throws during conversion adds no row.
                                this.Invoke(
                                    new MethodInvoker(
                                    delegate
                                    {
                                        if (this.ProgressExport.Value < this.ProgressExport.Maximum)
                                            this.ProgressExport.Increment(1);

                                        this.ProgressExport.Refresh();
                                        this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + "/"
                                                        + contact.NameInfo.DisplayName + " ]";
                                        this.labelProgress.Refresh();
                                    }
                                    )
                                );
                                i++;
                            }
                            catch (Exception er)
                            {
                            }
                            getDoc = folderInfo.GetNextDocument(getDoc);
                        }
                        // AppendAllText creates the file or appends to it. Exporting again into
                        // the same destination adds a second header and a second set of rows.
                        System.IO.File.AppendAllText(path + "/" + folderName + ".csv", ContactsCSV.ToString());
                    }
                }
            }
            //if Nodes inside Node
            if (Node.Nodes.Count > 0)
            {
                // Child views are written into path/folderName, and this view's own CSV sits
                // beside that directory.
                Selected = false;
                IsNodeSelected(Node);
                if (Selected == true)
                {
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        string temp = path + "/" + folderName;
                        System.IO.Directory.CreateDirectory(temp);
                        //recursive call for exporting contacts
                        ExportContactsCSV(childNode, temp);
                    }
                }
            }
        }
        #endregion

        #region Export in Calendar


        /// <summary>
        /// Method to export .NSF Calendar to .ics
        /// </summary>
        /// <param name="Node">Tree Node</param>
        /// <param name="path">Destination path</param>
        private void ExportCalendar(TreeNode Node, string path)
        {
            NotesView folderInfo;               //To create folder
            string SubjectLine;                 //Mail subject
            // Every calendar export goes into a Calendar subdirectory of path. The directory is
            // created even when the node turns out to be unchecked.
            path = path + "/" + "Calendar" + "/";
            int i = 0;                          //loop variable
            System.IO.Directory.CreateDirectory(path);
            NSFInfo NsfInfo = (NSFInfo)Node.Tag; //To store mail related information
            string folderName = (NsfInfo.Title == null) ? Node.Text : NsfInfo.Title; //Folder name

            //If Node is normal not personalized
            if (!folderName.Equals("Folders") && !folderName.Equals("To do's")) 
            {
                // Unlike the contact exporters, this method has no Node.Name test and never
                // descends into child nodes. Only this view is exported.
                if (Node.Tag != null && Node.Checked)
                {

                    NotesDatabase NSFDatabase = Session.GetDatabase("", NsfInfo.File, false);
                    // The node's Name selects the view in the database named by its NSFInfo.
                    folderInfo = NSFDatabase.GetView(Node.Name);

                    this.Invoke(
                        new MethodInvoker(
                        delegate
                        {
                            this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                            this.ProgressExport.Value = 0;
                            this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                        }
                        )
                    );
                    SubjectLine = "";   //Subject
                    if (folderInfo.EntryCount > 0)
                    {
                        NotesDocument getDoc = folderInfo.GetFirstDocument();
                        //Loop for export all mails
                        while (getDoc != null)
                        {
                            try
                            {
                                //if Demo version
                                if (Demo == true && i >= 20)
                                {
                                    // Leaves the loop in demo mode after 20 saved items; items
                                    // that failed do not count.
                                    break;
                                }
                                MapiCalendar CalendarMailItem = NSF.ToMapiCalendarItem(getDoc);
                                SubjectLine = CalendarMailItem.Subject;

                                // Subjects are used as file names. An empty subject becomes "(no
                                // subject)", and characters in InvalidChars become '-'.
                                if (SubjectLine == "" || SubjectLine == null)
                                {
                                    SubjectLine = "(no subject)";
                                }
                                else
                                    foreach (char c in InvalidChars)
                                    {
                                        SubjectLine = SubjectLine.Replace(c, '-');
                                    }
                                //Save in .ics format
                                CalendarMailItem.Save(AppendFileNumberIfExists(path + "/" + SubjectLine + ".ics", ".ics"), AppointmentSaveFormat.Ics);
                                // Counted only after the .ics save succeeds. Duplicate subjects
                                // were already numbered by AppendFileNumberIfExists, so a second
                                // "Staff meeting.ics" becomes "Staff meeting (1).ics".
                                i++;
                                this.Invoke(
                                    new MethodInvoker(
                                    delegate
                                    {
                                        //Exporting progress
                                        if (this.ProgressExport.Value < this.ProgressExport.Maximum)
                                            this.ProgressExport.Increment(1);

                                        this.ProgressExport.Refresh();
                                        this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + "/"
                                                        + SubjectLine + " ]";
                                        this.labelProgress.Refresh();
                                    }
                                    )
                                );
                            }
                            catch (Exception er)
                            {

                            }
                            getDoc = folderInfo.GetNextDocument(getDoc);
                        }
                        CalendarIdTable.Clear();
                    } // if entries > 0
                } // if node !=null
            }

        }
        #endregion
        #endregion

        #region Export All Folder

        #region Export All .pst
        /// <summary>
        /// Method to export the whole .NSF Folder into PST
        /// </summary>
        /// <param name="pst">PersonalStorage instance</param>
        /// <param name="Node">Tree Node</param>
        /// <param name="parentFolder">parent Folder</param>
        private void ExportAllPST(PersonalStorage pst, TreeNode Node, FolderInfo parentFolder)
        {
            // Items written in this view, for the demo limit of 20.
            int i = 0;              //Loop variable
            // Replaced by the folder created below. Children attach to whatever Folder holds when
            // the recursion runs.
            FolderInfo Folder = new FolderInfo();   //To create folder
            NSFInfo NsfInfo = (NSFInfo)Node.Tag;    //To store mail related information
            string folderName = (NsfInfo.Title == null) ? Node.Text : NsfInfo.Title;    //Folder name
            // The node's Name is the view to read. Grouping nodes have an empty Name and only
            // create a folder.
            string folderId = Node.Name;
            // An exception after this point that the inner catches do not absorb ends this node
            // and its subtree without a message.
            try
            {
                // A node is written only when it is itself checked and is not the "All" view while
                // ExcludeAll is set. Otherwise the else branch below still visits checked
                // descendants.
                if (Node.Checked == true && !(ExcludeAll == true && folderName == "All"))
                {
                    this.Invoke(
                    new MethodInvoker(
                    delegate
                    {
                        labelProgress.Text = "[ " + "Creating Folder : " + folderName + " ]";
                    }
                    )
                );
                    #region Create Folder
                    //Create Folders
                    try
                    {
                        // The kind of folder follows the node. A folder named exactly "Calendar"
                        // or "Contacts", a Tag whose text contains "notebook", or a Name
                        // containing "To do's" each become a predefined folder, created through
                        // the PST itself rather than under parentFolder. Everything else becomes a
                        // plain subfolder of parentFolder. A failure to create is swallowed, and
                        // Folder keeps its previous value.
                        if (folderName == "Calendar")
                        {
                            Folder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Appointments);
                        }
                        else if (folderName == "Contacts")
                        {
                            Folder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Contacts);
                        }
                        else if (Node.Tag.ToString().Contains("notebook"))
                        {
                            Folder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Notes);
                        }
                        else if (Node.Name.Contains("To do's"))
                        {
                            Folder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Tasks);
                        }
                        else
                        {
                            Folder = parentFolder.AddSubFolder(folderName);
                        }

                    }
                    catch (Exception e)
                    {
                    }
                    #endregion

                    // Views are read only for nodes that have a Name. The database is opened into
                    // the shared NSFDatabase field.
                    if (folderId != null && folderId != "")
                    {
                        NSFDatabase = Session.GetDatabase("", NsfInfo.File, false);
                        NotesView folderInfo = NSFDatabase.GetView(folderId);

                        this.Invoke(
                        new MethodInvoker(
                            delegate
                            {
                                this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                                this.ProgressExport.Value = 0;
                                this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                            }
                        )
                        );

                        //Add items in .pst
                        NotesDocument getDoc = folderInfo.GetFirstDocument();

                        while (getDoc != null)
                        {
                            try
                            {
                                // In demo mode the loop stops after 20 items, but child folders
                                // are still visited below.
                                if (Demo == true && i >= 20)
                                {
                                    break;
                                }
                                try
                                {
                                    // Conversion tests in the same order as folder creation. The
                                    // first two tests, however, look for "Calendar" or "Contacts"
                                    // anywhere in the node text instead of comparing the folder
                                    // name exactly.
                                    if (Node.Text.Contains("Calendar"))
                                    {
                                        var calendar = NSF.ToMapiCalendarItem(getDoc);
                                        this.Invoke(
                                        new MethodInvoker(
                                            delegate
                                            {
                                                labelProgress.Text = "[ " + "Exporting : " + folderName + " / " + calendar.Subject + " ]";
                                            }
                                        )
                                        );
                                        Folder.AddMapiMessageItem(calendar);
                                    }
                                    else if (Node.Text.Contains("Contacts"))
                                    {
                                        var contact = NSF.ToMapiContactItem(getDoc);
                                        this.Invoke(
                                        new MethodInvoker(
                                            delegate
                                            {
                                                labelProgress.Text = "[ " + "Exporting : " + folderName + " / " + contact.NameInfo.DisplayName + " ]";
                                            }
                                        )
                                        );
                                        Folder.AddMapiMessageItem(contact);
                                    }
                                    else if (Node.Tag.ToString().Contains("notebook"))
                                    {
                                        var note = NSF.ToMapiNoteItem(getDoc);
                                        this.Invoke(
                                        new MethodInvoker(
                                            delegate
                                            {
                                                labelProgress.Text = "[ " + "Exporting : " + folderName + " / " + note.Subject + " ]";
                                            }
                                        )
                                        );
                                        Folder.AddMapiMessageItem(note);
                                    }
                                    else if (Node.Name.Contains("To do's"))
                                    {
                                        var task = NSF.ToMapiTaskItem(getDoc);
                                        this.Invoke(
                                        new MethodInvoker(
                                            delegate
                                            {
                                                labelProgress.Text = "[ " + "Exporting : " + folderName + " / " + task.Subject + " ]";
                                            }
                                        )
                                        );
                                        Folder.AddMapiMessageItem(task);
                                    }
                                    else
                                    {
                                        var message = NSF.ToMapiMessage(getDoc);
                                        this.Invoke(
                                        new MethodInvoker(
                                            delegate
                                            {
                                                labelProgress.Text = "[ " + "Exporting : " + folderName + " / " + message.Subject + " ]";
                                            }
                                        )
                                        );
                                        Folder.AddMapiMessageItem(message);
                                    }

                                    // Reached only when conversion and adding both succeed. A
                                    // failing document is skipped by the empty catch and is not
                                    // counted.
                                    this.Invoke(
                                        new MethodInvoker(
                                        delegate
                                        {
                                            //Exporting progress
                                            if (this.ProgressExport.Value < this.ProgressExport.Maximum)
                                                this.ProgressExport.Value++;
                                        }
                                        )
                                    );
                                    i++;
                                }
                                catch (Exception er)
                                {
                                }
                            }
                            catch (Exception er)
                            {
                            }
                            getDoc = folderInfo.GetNextDocument(getDoc);
                        }
                        CalendarIdTable.Clear();
                    }
                    this.Invoke(
                        new MethodInvoker(
                        delegate
                        {
                            // The bar is emptied after each view, so the next view or child starts
                            // from zero.
                            this.ProgressExport.Value = 0;
                        }
                        )
                    );
                    // Children of a written node go inside the folder just created, so the PST
                    // repeats the tree's nesting.
                    if (Node.Nodes.Count > 0)
                    {
                        Selected = false;
                        IsNodeSelected(Node);
                        if (Selected == true)
                        {
                            foreach (TreeNode childNode in Node.Nodes)
                            {
                                ExportAllPST(pst, childNode, Folder);
                            }
                        }
                    }
                }
                else
                {
                    // A node that is unchecked or excluded creates no folder, and its checked
                    // descendants attach to parentFolder instead. An unchecked "Folders" node with
                    // a checked "Projects" child puts "Projects" directly under the parent.
                    if (Node.Nodes.Count > 0)
                    {
                        Selected = false;
                        IsNodeSelected(Node);
                        if (Selected == true)
                        {
                            foreach (TreeNode childNode in Node.Nodes)
                            {
                                ExportAllPST(pst, childNode, parentFolder);
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
            }

        }

        #endregion

        #region Export All .MBOX

        /// <summary>
        /// Method to export whole NSF Folder into single MBOX File
        /// </summary>
        /// <param name="Node">Tree Node</param>
        /// <param name="mbox">MboxrdStorageWriter instance</param>
        private void ExportAllMBOX(TreeNode Node, MboxrdStorageWriter mbox)
        {
            int i = 0;             //Loop variable
            NSFInfo NsfInfo = (NSFInfo)Node.Tag;    //To store mail related information
            // Only the Title is used here, with no fallback to the node text.
            string folderName = NsfInfo.Title; //Folder name
            string folderId = Node.Name;        //For ID of Mail DB
            try
            {
                // Besides the checked and "All" tests, nodes without a Title and the folder titled
                // exactly "Calendar" are not written. Their checked descendants are still reached
                // through the else branch.
                if (Node.Checked == true && !(ExcludeAll == true && folderName == "All") && NsfInfo.Title != null && folderName != "Calendar")
                {
                    this.Invoke(
                    new MethodInvoker(
                    delegate
                    {
                        labelProgress.Text = "[ " + "Creating Folder : " + folderName + " ]";
                    }
                    )
                );

                    if (folderId != null && folderId != "" && Node.Tag != null)
                    {
                        // Opened into the shared NSFDatabase field, from the node's NSFInfo.File.
                        NSFDatabase = Session.GetDatabase("", NsfInfo.File, false);
                        NotesView folderInfo = NSFDatabase.GetView(folderId);

                        this.Invoke(
                        new MethodInvoker(
                            delegate
                            {
                                this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                                this.ProgressExport.Value = 0;
                                this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                            }
                        )
                        );

                        //Write items to mbox
                        NotesDocument getDoc = folderInfo.GetFirstDocument();

                        while (getDoc != null)
                        {
                            try
                            {
                                MapiMessage message = NSF.ToMapiMessage(getDoc);
                                this.Invoke(
                                new MethodInvoker(
                                    delegate
                                    {
                                        labelProgress.Text = "[ " + "Exporting : " + folderName + " / " + message.Subject + " ]";
                                    }
                                )
                                );
                                if (Demo == true && i >= 20)
                                {
                                    break;
                                }
                                try
                                {

                                    // Each message is converted to a MailMessage with TNEF
                                    // conversion requested. It is appended to the writer shared by
                                    // the whole database, so every selected folder ends up in one
                                    // mbox, in the order visited.
                                    mbox.WriteMessage(message.ToMailMessage(new MailConversionOptions() { ConvertAsTnef = true }));
                                    this.Invoke(
                                    new MethodInvoker(
                                        delegate
                                        {
                                            //Exporting progress
                                            if (this.ProgressExport.Value < this.ProgressExport.Maximum)
                                                this.ProgressExport.Value++;
                                        }
                                    )
                                    );
                                    // Only successful writes count toward the demo limit of 20.
                                    i++;
                                }
                                catch (Exception er)
                                {
                                }
                            }
                            catch (Exception er)
                            {
                            }
                            getDoc = folderInfo.GetNextDocument(getDoc);
                        }
                        CalendarIdTable.Clear();
                    }
                    this.Invoke(
                        new MethodInvoker(
                        delegate
                        {
                            this.ProgressExport.Value = 0;
                        }
                        )
                    );
                    // Children append to the same writer as their parent.
                    if (Node.Nodes.Count > 0)
                    {
                        Selected = false;
                        IsNodeSelected(Node);
                        if (Selected == true)
                        {
                            foreach (TreeNode childNode in Node.Nodes)
                            {
                                ExportAllMBOX(childNode, mbox);
                            }
                        }
                    }
                }
                else
                {
                    if (Node.Nodes.Count > 0)
                    {
                        Selected = false;
                        IsNodeSelected(Node);
                        if (Selected == true)
                        {
                            foreach (TreeNode childNode in Node.Nodes)
                            {
                                ExportAllMBOX(childNode, mbox);
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
            }

        }
        #endregion

        #region Export Folder in DMBOX
        /// <summary>
        /// Method to export particular NSF Folder in separate MBOX file
        /// </summary>
        /// <param name="Node">Tree Node</param>
        /// <param name="path">Destination path</param>
        private void ExportFolderMBOX(TreeNode Node, string path)
        {
            int i = 0;              //Loop variable
            NSFInfo NsfInfo = (NSFInfo)Node.Tag;    //To store mail related information
            string folderName = (NsfInfo.Title == null) ? Node.Text : NsfInfo.Title;    //Folder name
            // A checked node, other than an excluded "All", is exported. An unchecked one still
            // passes its checked descendants on through the else branch.
            if (Node.Checked == true && !(ExcludeAll == true && folderName == "All"))
            {
                // A folder name containing "Calendar" goes to .ics files under path/Calendar
                // instead of to an mbox. Its child nodes are not visited.
                if (folderName.Contains("Calendar"))
                {
                    //Export Calendar in .ics
                    ExportCalendar(Node, path);
                }
                else
                {
                    // Without a Title no mbox is written for the node, but its children are still
                    // exported below.
                    if (NsfInfo.Title != null)
                    {
                        Domino.NotesDatabase NSFDatabase = Session.GetDatabase("", NsfInfo.File, false);
                        NotesView folderInfo = NSFDatabase.GetView(Node.Name);
                        // When GetView returns null no file is written, but the children are still
                        // handled below.
                        if (folderInfo != null)
                        {

                            this.Invoke(
                            new MethodInvoker(
                            delegate
                            {
                                labelProgress.Text = "[ " + "Creating Folder : " + folderName + " ]";
                            }
                            )
                        );

                            // Empty views produce no .mbox file at all.
                            if (folderInfo.EntryCount > 0)
                            {

                                this.Invoke(
                                new MethodInvoker(
                                    delegate
                                    {
                                        this.ProgressExport.Maximum = (Demo == true && folderInfo.EntryCount > 20) ? 20 : folderInfo.EntryCount;
                                        this.ProgressExport.Value = 0;
                                        this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                                    }
                                )
                                );

                                // FileMode.Create replaces an existing file of this name. Two
                                // sibling folders with the same name therefore leave only the last
                                // one's messages.
                                string filepath = path + "/" + folderName + ".mbox";

                                using (FileStream stream = new FileStream(filepath, FileMode.Create, FileAccess.ReadWrite))
                                {
                                    using (MboxrdStorageWriter mbox = new MboxrdStorageWriter(stream, false))
                                    {
                                        NotesDocument getDoc = folderInfo.GetFirstDocument();

                                        while (getDoc != null)
                                        {
                                            try
                                            {
                                                if (Demo == true && i >= 20)
                                                {
                                                    // Demo mode stops after 20 messages written to this
                                                    // file; failed messages are not counted.
                                                    break;
                                                }
                                                MapiMessage Msg = NSF.ToMapiMessage(getDoc);
                                                mbox.WriteMessage(Msg.ToMailMessage(new MailConversionOptions() { ConvertAsTnef = true }));

                                                this.Invoke(
                                                new MethodInvoker(
                                                    delegate
                                                    {
                                                        //Exporting progress
                                                        if (this.ProgressExport.Value < this.ProgressExport.Maximum)
                                                            this.ProgressExport.Value++;
                                                    }
                                                )
                                                );
                                                i++;
                                            }
                                            catch (Exception er)
                                            {
                                            }
                                            getDoc = folderInfo.GetNextDocument(getDoc);
                                        } //Loop over folderinfo
                                    }
                                }
                                CalendarIdTable.Clear();
                                this.Invoke(
                                    new MethodInvoker(
                                    delegate
                                    {
                                        this.ProgressExport.Value = 0;
                                    }
                                    )
                                );
                            } //if entries > 0
                        } // if folderInfo != null
                    } // if title != null
                    if (Node.Nodes.Count > 0)
                    {
                        Selected = false;
                        IsNodeSelected(Node);
                        if (Selected == true)
                        {
                            // Child folders go into a directory named after this folder with
                            // ".sbd" added, beside its own mbox. Inbox with a child Work gives
                            // path/Inbox.mbox and path/Inbox.sbd/Work.mbox.
                            string folderpath = path + "/" + folderName + ".sbd";
                            System.IO.Directory.CreateDirectory(folderpath);
                            foreach (TreeNode childNode in Node.Nodes)
                            {
                                //recursive call in case node contains subfoldername.nsf folders
                                ExportFolderMBOX(childNode, folderpath);
                            }
                        }
                    }
                }
            }
            else
            {
                if (Node.Nodes.Count > 0)
                {
                    Selected = false;
                    IsNodeSelected(Node);
                    if (Selected == true)
                    {
                        // An unchecked node writes no mbox, but still gets the .sbd directory that
                        // holds its checked descendants.
                        string folderpath = path + "/" + folderName + ".sbd";
                        System.IO.Directory.CreateDirectory(folderpath);
                        foreach (TreeNode childNode in Node.Nodes)
                        {
                            //recursive call in case node contains subfoldername.nsf folders
                            ExportFolderMBOX(childNode, folderpath);
                        }
                    }
                }
            }
        }
        #endregion

        #region All other format
        /// <summary>
        /// Method to export particular NSF Folder in separate file
        /// </summary>
        /// <param name="Node">Tree Node</param>
        /// <param name="path">Destination path</param>
        private void ExportFolder(TreeNode Node, string path)
        {
            int i = 0;              //Loop variable
            NSFInfo NsfInfo = (NSFInfo)Node.Tag;    //To store mail related information
            string folderName = (NsfInfo.Title == null) ? Node.Text : NsfInfo.Title;    //Folder name
            // Checked nodes, except "All" under ExcludeAll, get a directory and their own items.
            // Unchecked ones pass their checked descendants on through the else branch without
            // creating a directory.
            if (Node.Checked == true && !(ExcludeAll == true && folderName == "All"))
            {
                // The directory is created before the Title and view checks. A folder with no
                // Title, or with no items, still leaves an empty directory.
                string temp = path + "/" + folderName;
                System.IO.Directory.CreateDirectory(temp);
                if (NsfInfo.Title != null)
                {
                    // The database is opened from the node's NSFInfo.File, and the view is found
                    // by the node's Name.
                    NotesView folderInfo = Session.GetDatabase("", NsfInfo.File, false).GetView(Node.Name);
                    if (folderInfo != null)
                    {

                        this.Invoke(
                        new MethodInvoker(
                        delegate
                        {
                            labelProgress.Text = "[ " + "Creating Folder : " + folderName + " ]";
                        }
                        )
                            );

                        if (folderInfo.EntryCount > 0)
                        {
                            // The progress maximum comes from AllEntries.Count rather than from
                            // EntryCount.
                            NotesViewEntryCollection Mails = folderInfo.AllEntries;
                            //Progress label
                            this.Invoke(
                            new MethodInvoker(
                            delegate
                            {
                                this.ProgressExport.Maximum = (Demo == true && Mails.Count > 20) ? 20 : Mails.Count;
                                this.ProgressExport.Value = 0;
                                this.labelProgress.Text = "[ " + "Exporting Items Inside : " + folderName + " ]";
                            }
                            )
                        );

                            // Reused across documents; it only changes when the view is a
                            // calendar.
                            MapiCalendar CalendarMailItem = new MapiCalendar();
                            NotesDocument getDoc = folderInfo.GetFirstDocument();

                            while (getDoc != null)
                            {
                                try
                                {
                                    //if Demo version
                                    if (Demo == true && i >= 20)
                                    {
                                        break;
                                    }

                                    // A fresh message for each document; the branch below replaces
                                    // it with the converted item.
                                    MapiMessage Msg = new MapiMessage();

                                    // The checks run in this order: address book file, calendar
                                    // view, notebook file, To do's view. The first match decides
                                    // the conversion, and anything else is treated as mail.
                                    if (NsfInfo.File.Contains("names"))
                                    {
                                        Msg = NSF.ToMapiContact(getDoc);
                                    }
                                    else if (folderInfo.IsCalendar == true)
                                    {
                                        CalendarMailItem = NSF.ToCalendar(getDoc);
                                    }
                                    else if (NsfInfo.File.Contains("notebook"))
                                    {
                                        Msg = NSF.ToMapiNote(getDoc);
                                    }
                                    else if (Node.Name.Contains("To do's"))
                                    {
                                        Msg = NSF.ToMapiTask(getDoc);
                                    }
                                    else
                                    {
                                        Msg = NSF.ToMapiMessage(getDoc);
                                    }

                                    //Convert to mail message
                                    if (folderInfo.IsCalendar != true)
                                    {
                                        Msg.ToMailMessage(new MailConversionOptions() { ConvertAsTnef = true });
                                    }

                                    // The file name comes from the calendar item's subject for
                                    // calendar views, and from the message subject otherwise.
                                    string SubjectLine = folderInfo.IsCalendar == true ? CalendarMailItem.Subject : Msg.Subject;   //Subject
                                    // An empty or null subject becomes "(no subject)", and
                                    // repeated names are numbered when saved.
                                    if (SubjectLine == "" || SubjectLine == null)
                                    {
                                        SubjectLine = "(no subject)";
                                    }
                                    else
                                        foreach (char c in InvalidChars)
                                        {
                                            SubjectLine = SubjectLine.Replace(c, '-');
                                        }

                                    //Exporting progress label
                                    this.Invoke(
                                        new MethodInvoker(
                                        delegate
                                        {
                                            labelProgress.Text = "[ " + "Exporting : " + folderName + " / " + SubjectLine + " ]";
                                        }
                                        )
                                    );

                                    // Saving follows the conversion. Calendar views go to .ics,
                                    // address-book databases to one vCard named by display name,
                                    // and everything else through SaveAs in the current Format.
                                    if (folderInfo.IsCalendar == true)
                                    {
                                        //Save calendar in .ics
                                        SaveCalendar(CalendarMailItem, temp, ".ics", SubjectLine);
                                    }
                                    else if (NsfInfo.File.Contains("names"))
                                    {
                                        var contact = (MapiContact)Msg.ToMapiMessageItem();
                                        contact.Save(AppendFileNumberIfExists(temp + "/" + ToFileName(contact.NameInfo.DisplayName) + ".vcf", ".vcf"), ContactSaveFormat.VCard);
                                    }
                                    else
                                    {
                                        //Save AS option export
                                        SaveAs(Msg, temp + "/" + SubjectLine, Format);

                                    }

                                    this.Invoke(
                                    new MethodInvoker(
                                    delegate
                                    {
                                        //Exporting progress
                                        if (this.ProgressExport.Value < this.ProgressExport.Maximum)
                                            this.ProgressExport.Value++;
                                    }
                                    )
                                    );
                                    i++;
                                }
                                catch (Exception er)
                                {
                                }
                                // The next document is fetched outside the try, so a failed item
                                // does not stop the walk.
                                getDoc = folderInfo.GetNextDocument(getDoc);
                            }
                            CalendarIdTable.Clear();
                            this.Invoke(
                                new MethodInvoker(
                                delegate
                                {
                                    this.ProgressExport.Value = 0;
                                }
                                )
                            );
                        } //if entries > 0
                    } // if folderInfo != null
                } // if title != null
                // Children of an exported node are written inside its directory.
                if (Node.Nodes.Count > 0)
                {
                    Selected = false;
                    IsNodeSelected(Node);
                    if (Selected == true)
                    {
                        foreach (TreeNode childNode in Node.Nodes)
                        {
                            //recursive call in case node contains subfoldername.nsf folders
                            ExportFolder(childNode, temp);
                        }
                    }
                }
            }
            else
            {
                // Children of an unexported node are written directly into path, skipping this
                // level.
                if (Node.Nodes.Count > 0)
                {
                    Selected = false;
                    IsNodeSelected(Node);
                    if (Selected == true)
                    {
                        foreach (TreeNode childNode in Node.Nodes)
                        {
                            //recursive call in case node contains subfoldername.nsf folders
                            ExportFolder(childNode, path);
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region save as
        /// <summary>
        /// Save as option export
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="path"></param>
        /// <param name="Format"></param>
        private void SaveAs(MapiMessage Msg, string path, string Format)
        {
            // path arrives without an extension. Each case adds its extension and numbers the name
            // if the file is taken. An unknown Format, such as "pdf", falls to the default and
            // writes .eml.
            switch (Format)
            {
                //.emlx save format
                case "emlx":
                    Msg.Save(AppendFileNumberIfExists(path + ".emlx", ".emlx"), new EmlSaveOptions(MailMessageSaveType.EmlxFormat));
                    break;
                //.eml save format
                case "eml":
                    Msg.Save(AppendFileNumberIfExists(path + ".eml", ".eml"), SaveOptions.DefaultEml);
                    break;
                //.msg save format
                case "msg":
                    Msg.Save(AppendFileNumberIfExists(path + ".msg", ".msg"), SaveOptions.DefaultMsg);
                    break;
                //html save format
                case "html":
                    Msg.Save(AppendFileNumberIfExists(path + ".html", ".html"), SaveOptions.DefaultHtml);
                    break;
                //mhtml save format
                case "mhtml":
                    Msg.Save(AppendFileNumberIfExists(path + ".mhtml", ".mhtml"), SaveOptions.DefaultMhtml);
                    break;
                //rtf save format
                case "rtf":
                    // The message body is written as RTF; FileMode.Create replaces a file at the
                    // chosen path.
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppendFileNumberIfExists(path + ".rtf", ".rtf"), FileMode.Create)))
                    {
                        // Only Msg.BodyRtf is written, so headers and attachments are not in this
                        // file.
                        sw.Write(Msg.BodyRtf);
                        sw.Flush();
                    }
                    break;
                //Default save format .eml
                default:
                    Msg.Save(AppendFileNumberIfExists(path + ".eml", ".eml"), SaveOptions.DefaultEml);
                    break;
            }
        }

        #endregion

        #region Save Calendar Function

        /// <summary>
        /// Method to save in different formats
        /// </summary>
        /// <param name="calendar"></param>
        /// <param name="path"></param>
        /// <param name="format"></param>
        /// <param name="sub"></param>
        private void SaveCalendar(MapiCalendar calendar, string path, string format, string sub)
        {
            // ExportFolder passes a subject it has already cleaned, so this second pass leaves it
            // unchanged; "(no subject)" contains none of InvalidChars. format only supplies the
            // extension, and the item is always saved as ICS.
            string subline = sub;
            if (subline == "" || subline == null)
            {
                subline = "(no subject)";
            }
            else
                foreach (char c in InvalidChars)
                {
                    subline = subline.Replace(c, '-');
                }
            //Save in format
            calendar.Save(AppendFileNumberIfExists(path + "/" + subline + format, format), AppointmentSaveFormat.Ics);

        }
        #endregion

        #region Check node
        /// <summary>
        /// Check if node have items
        /// </summary>
        /// <param name="Node"></param>
        private bool CheckNodes(TreeNode Node)
        {
            if (Node.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in Node.Nodes)
                {
                    if ((Convert.ToInt32(childNode.Text.Substring(childNode.Text.LastIndexOf("(")).Replace(")", "").Replace("(", ""))) > 0 && childNode.Checked == true)
                    {
                        return true;
                    }
                    //if node doesn't have item then using recursion to check if node has sub-node has items
                    check = CheckNodes(childNode);
                }
            }


            return check;
        }

        #endregion

        /// <summary>
        /// Wired to the Abort button. Abort raises ThreadAbortException in the worker. The
        /// exporters' empty catch blocks catch it, but the runtime raises it again at the end of
        /// each catch. On the way out, using blocks still dispose the open PST or mbox writer, and
        /// then the form closes.
        /// </summary>
        private void btnAbort_Click_1(object sender, EventArgs e)
        {
            ExportingThread.Abort();
            Close();
        }
    }
}
