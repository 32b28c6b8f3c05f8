/*
 * Collects NSF mail databases into a grid, one row per file with path, size, target format, a skip
 * flag, status and progress, and converts each row on its own background thread. StartExport reads
 * the row's format and starts either StartPSTExport, which writes one PST file, or StartAllExport,
 * which writes a directory tree of per-item files. Both open the database through the shared Notes
 * session, call GenerateTree to turn its views into a TreeView, then walk that tree recursively
 * with ExportContactsPST, ExportAllPST or ExportFolder. Progress reaches the row's Status and
 * Progress cells only through Invoke, with a running item count handed down and back up the
 * recursion. When Demo is set, each view counts and exports at most 20 items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TreeksLicensingLibrary2.EasyIntegration;
using TreeksLicensingLibrary2;
using System.IO;
using System.Reflection;
using Domino;
using MailsDaddy;
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Storage.Pst.Exceptions;
using Aspose.Email.Mapi;
using Aspose.Email.Contacts;
using Aspose.Email.Tasks;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using Sample;

namespace TeldeRen
{
    public partial class BulkExport : Form
    {
        #region private fields and properties

        /// <summary>
        /// Licensing interface built from an embedded resource; its MyLicense.IsDemo sets Demo in
        /// the constructor and is checked again by both export handlers before any export starts.
        /// </summary>
        TLLInterface tlli = new TLLInterface(TeldeRen.Properties.Resources.a2z_nsf2pst, "YOUR_LICENSE_KEY", false);
        HardwareID hwid = new HardwareID();

        /// <summary>
        /// Characters replaced by '-' in subjects and contact names before they become file names:
        /// the characters Windows forbids in file names plus [ ] ^ ` and ~.
        /// </summary>
        char[] InvalidChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']', '^', '`', '~' };

        /// <summary>
        /// Single Notes session created in the constructor and used by every export thread to open
        /// databases, and by NSFUtility for conversions.
        /// </summary>
        private Domino.NotesSession Session = null;
        /// <summary>
        /// Converts Notes documents into Aspose.Email MAPI messages, contacts, calendar items,
        /// notes and tasks; every exporter below goes through it.
        /// </summary>
        private NSFUtility NSF;
        /// <summary>
        /// When true, GenerateTree counts at most 20 entries per view and each export loop stops
        /// after 20 items per view, so the progress total and the work done stay in step.
        /// </summary>
        private bool Demo;
        

        #endregion

        public string NSFFilePath { get; set; }

        public int Count { get; set; }

        // Constructor

        public BulkExport()
        {
            // Controls must exist before the constructor sets the window title below.
            InitializeComponent();
            Session = new Domino.NotesSession();
            // The session has to be initialized before NSFUtility is built on it and before any
            // GetDatabase call.
            Session.Initialize("");

            NSF = new NSFUtility(Session);

            Aspose.Email.License license = new Aspose.Email.License();
            // Loads the Aspose.Email license from a file of this name, resolved against the
            // working directory.
            license.SetLicense("Aspose.Email.lic");

            // Read once at start-up; the export handlers check the license again and can set Demo
            // to true later.
            Demo = tlli.MyLicense.IsDemo;

            if (Demo)
            {
                this.Text = "AlnoRel for NSF to PST v1.2 - Demo Version";
            }
            else
            {
                this.Text = "AlnoRel for NSF to PST v1.2 - Full Version";
            }
        }

        #region control events

        /// <summary>
        /// Adds each chosen file to the grid unless FileExists finds the same path already listed;
        /// new rows default to PST output with the skip flag checked.
        /// </summary>
        private void BrowsePST_Click(object sender, EventArgs e)
        {
            openFileDialog.Multiselect = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string size;
                foreach (string file in openFileDialog.FileNames)
                {

                    if (!FileExists(file))
                    {
                        FileInfo info = new FileInfo(file);
                        // Both divisions are integer divisions, so sizes are truncated whole
                        // numbers. Files under 1,024,000 bytes show in KB, so 1,000,000 bytes gives
                        // 976 KB, while 1,500,000 bytes gives 1 MB.
                        if (info.Length < 1024000)
                        {
                            size = (info.Length / 1024).ToString() + " KB";
                        }
                        else
                        {
                            size = (info.Length / 1024 / 1024).ToString() + " MB";
                        }

                        // The four values fill the path, size, export option and skip columns in
                        // that order; Status, Progress and Preview start empty.
                        mailList.Rows.Add(file, size, "PST", true);
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order: a destination must be chosen, at least one file must be
        /// listed, then the license decides between a full export, a demo export or the activation
        /// dialog.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // StartExport only starts threads and returns, so the button is enabled again while
            // conversions are still running.
            btnExport.Enabled = false;
            if (tbxDestinationPath.Text == "")
            {
                MessageBox.Show("Please Select A Destination Path To Save Converted Files!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (mailList.Rows.Count < 2)
            {
                // The grid keeps a trailing new-row placeholder, so a Count of 1 means no file has
                // been added.
                MessageBox.Show("Please Select atleast One NSF File!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (tlli.MyLicense == null || tlli.MyLicense.IsDemo)
            {
                // Without a full license the user picks in this dialog: its Demo flag starts a
                // demo-limited export, while any other confirmed choice opens activation and
                // exports nothing.
                DemoNotification dn = new DemoNotification();
                if (dn.ShowDialog() == DialogResult.OK)
                {
                    if (dn.Demo)
                    {
                        Demo= true;
                        StartExport();
                    }
                    else
                    {
                        Demo = true;
                        ActivateNow an = new ActivateNow();
                        an.ShowDialog();
                    }
                }

            }
            else
            {
                StartExport();
            }
            btnExport.Enabled = true;
        }

        /// <summary>
        /// Creates a fixed subfolder under the chosen destination that holds every output, then
        /// starts one worker thread per pending row.
        /// </summary>
        private void StartExport()
        {
            if (!Directory.Exists(tbxDestinationPath.Text + "/AlnoRel"))
            {
                Directory.CreateDirectory(tbxDestinationPath.Text + "/AlnoRel");
            }
            
            foreach (System.Windows.Forms.DataGridViewRow Row in mailList.Rows)
            {
                try
                {
                    // Rows whose Status already reads Completed are passed over, so pressing
                    // Export again only runs rows that have not finished; rows without a path are
                    // passed over too.
                    if (!Row.Cells[4].FormattedValue.Equals("Completed") && Row.Cells[0].FormattedValue != null && Row.Cells[0].FormattedValue != "")
                    {
                        // The Export Option column decides the branch: "PST" writes one PST file,
                        // any other value writes individual item files in that format.
                        if (Row.Cells[2].Value == "PST")//export pst
                        {
                            try
                            {
                                // The PST name is the NSF file name, extension kept, plus the
                                // current long time with colons removed; mail.nsf at 3:04:05 PM
                                // under an en-US culture gives "mail.nsf (30405 PM).pst".
                                string PSTPath = tbxDestinationPath.Text + "/AlnoRel/" + Path.GetFileName(Row.Cells[0].FormattedValue.ToString()) + " (" + DateTime.Now.ToLongTimeString().Replace(":", "") + ").pst";

                                // The thread receives the row's Status and Progress cells
                                // themselves so it can update them later, and the skip flag is
                                // unboxed from the checkbox cell.
                                Thread worker = new Thread(() => StartPSTExport(Row.Cells[0].FormattedValue.ToString(), PSTPath, Row.Cells[4], Row.Cells[5], (bool)Row.Cells[3].Value));
                                worker.Start();
                            }
                            catch (Exception ex)
                            {
                                // A failure while preparing or starting the thread is shown in the
                                // row's Status cell and as its error text, and the loop goes on
                                // with the next row.
                                Row.Cells[4].Value = ex.Message;
                                Row.Cells[4].ErrorText = ex.Message;
                            }

                        }
                        else if (Row.Cells[2].Value != "PST")
                        {
                            string BasePath = tbxDestinationPath.Text + "/AlnoRel";
                            Directory.CreateDirectory(BasePath);

                            // The raw combo text, such as "MSG", is passed on; StartAllExport
                            // lowercases it and adds the dot.
                            Thread workerAll = new Thread(() => StartAllExport(Row.Cells[0].FormattedValue.ToString(), BasePath, Row.Cells[4], Row.Cells[5], Row.Cells[2].Value.ToString(), (bool)Row.Cells[3].Value));
                            workerAll.Start();
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Exceptions whose message contains "Empty path name is not legal" are dropped
                    // silently; any other one is shown in a message box titled as a read failure,
                    // and the loop continues.
                    if (!ex.Message.Contains("Empty path name is not legal"))
                    {
                        MessageBox.Show(this, ex.Message, "Unable To Read NSF File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }


                }
            }
        }


        /// <summary>
        /// Writes one NSF database into a new Unicode PST, disposed at the end of the using block.
        /// A file whose name contains "names" is treated as an address book and every view goes
        /// into the single Contacts folder; otherwise each top-level tree node becomes a PST folder
        /// under the root, with the "All" view left out when SkipAll is set.
        /// </summary>
        public void StartPSTExport(string NSFPath, string PSTPath, DataGridViewCell StatusCell, DataGridViewCell ProgressCell, bool SkipAll)
        {
            using (PersonalStorage pst = PersonalStorage.Create(PSTPath, FileFormatVersion.Unicode))
            {
                // Names the store after the NSF file without its extension, so mail.nsf gives a
                // store called mail.
                pst.Store.ChangeDisplayName(Path.GetFileNameWithoutExtension(NSFPath));

                NotesDatabase NSFDatabase = Session.GetDatabase("", NSFPath);

                TreeView tvMain = new TreeView();
                // The returned item total, capped per view in demo mode, is the denominator for
                // every progress percentage in this export.
                int MaxCount = GenerateTree(tvMain, NSFDatabase, NSFPath);
                // Nodes[0] is the file node, whose text is the NSF file name, so this tests the
                // file name and not a view name.
                if (tvMain.Nodes[0].Text.Contains("names"))
                {
                    // Uses the PST's predefined Contacts folder when it exists and creates it
                    // otherwise; if either call throws, the lookup is tried once more.
                    FolderInfo contactsFolder = null;
                    try
                    {
                        contactsFolder = pst.GetPredefinedFolder(StandardIpmFolder.Contacts);
                        if (contactsFolder == null)
                        {
                            contactsFolder = pst.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                        }
                    }
                    catch (Exception) { contactsFolder = pst.GetPredefinedFolder(StandardIpmFolder.Contacts); }

                    // ExportCount carries the running item count from one call to the next through
                    // the out parameter, so progress keeps rising across sibling nodes instead of
                    // restarting at zero.
                    int ExportCount = 0;
                    foreach (System.Windows.Forms.TreeNode treeNode in tvMain.Nodes[0].Nodes) // first loop will fetch the Parent Nodes.
                    {
                        ExportContactsPST(treeNode, contactsFolder, NSFDatabase, MaxCount, ExportCount, StatusCell, ProgressCell, out ExportCount);
                    }
                }
                else
                {
                    int ExportCount = 0;
                    foreach (System.Windows.Forms.TreeNode treeNode in tvMain.Nodes[0].Nodes) // first loop will fetch the Parent Nodes.
                    {
                        NSFInfo Data = (NSFInfo)treeNode.Tag;
                        // Container nodes carry a null Title and use their text; view nodes use
                        // the cleaned view name, so the "($All)" view appears here as "All" and is
                        // left out when SkipAll is checked.
                        string FolderName = Data.Title == null ? treeNode.Text : Data.Title;
                        if (!SkipAll || FolderName != "All")
                        {
                            ExportAllPST(pst, treeNode, pst.RootFolder, NSFDatabase, MaxCount, ExportCount, StatusCell, ProgressCell, out ExportCount);
                        }

                    }
                }

                // The grid belongs to the UI thread, so the final Completed status and 100 percent
                // are set through Invoke.
                this.Invoke((MethodInvoker)delegate
                {
                    StatusCell.Value = "Completed";
                    ProgressCell.Value = 100;
                });
            }
        }

        /// <summary>
        /// Writes one NSF database as individual files under a directory named after it, keeping
        /// the tree's folder structure, in the format chosen for the row.
        /// </summary>
        public void StartAllExport(string NSFPath, string ExportPath, DataGridViewCell StatusCell, DataGridViewCell ProgressCell, string Format, bool SkipAll)
        {
            NotesDatabase NSFDatabase = Session.GetDatabase("", NSFPath);

            TreeView tvMain = new TreeView();
            // Same tree and item total as the PST export, so the two branches report progress the
            // same way.
            int MaxCount = GenerateTree(tvMain, NSFDatabase, NSFPath);


            // Each NSF file gets its own directory under AlnoRel, named after the file.
            string BasePath = ExportPath + "/" + Path.GetFileNameWithoutExtension(NSFPath);
            Directory.CreateDirectory(BasePath);
            int ExportCount = 0;
            foreach (System.Windows.Forms.TreeNode treeNode in tvMain.Nodes[0].Nodes) // first loop will fetch the Parent Nodes.
            {
                NSFInfo Data = (NSFInfo)treeNode.Tag;
                string FolderName = Data.Title == null ? treeNode.Text : Data.Title;
                if (!SkipAll || FolderName != "All")
                {
                    // The format reaches ExportFolder as a lowercase extension with a dot, so
                    // "MSG" becomes ".msg".
                    ExportFolder(treeNode, BasePath, NSFDatabase, MaxCount, ExportCount, StatusCell, ProgressCell, "." + Format.ToLower(), out ExportCount);
                }

            }
            // Marks the row finished on the UI thread after the whole tree has been walked.
            this.Invoke((MethodInvoker)delegate
            {
                StatusCell.Value = "Completed";
                ProgressCell.Value = 100;
            });
        }
        #endregion

        #region methods

        //Builds the folder tree of the NSF file and returns the number of items to export
        internal int GenerateTree(System.Windows.Forms.TreeView treeViewMail, NotesDatabase NSFDatabase, string NSFFilePath)
        {
            // Views with plain names go to Views and are nested under "Folders"; parenthesized
            // names from a fixed list go to Calendar and become top-level nodes, despite the
            // list's name also holding Inbox, Sent, Trash and similar; every other parenthesized
            // name goes to SystemViews.
            List<NotesView> Views = new List<NotesView>();
            List<NotesView> Calendar = new List<NotesView>();
            List<NotesView> SystemViews = new List<NotesView>();
            string name = ""; int count = 0;
            // A null database shows an error, adds no node and returns 0.
            if (NSFDatabase != null)
            {
                System.Windows.Forms.TreeNode fileNode = new System.Windows.Forms.TreeNode(Path.GetFileName(NSFFilePath));
                fileNode.ImageIndex = 3;
                fileNode.SelectedImageIndex = 3;
                fileNode.Tag = new NSFInfo() { File = NSFFilePath, Title = null };
                fileNode.ToolTipText = fileNode.Text;

                treeViewMail.Nodes.Add(fileNode);
                if (NSFDatabase != null)
                {
                    // The Views property returns a COM object array, so it is cast before each
                    // element is converted to NotesView.
                    foreach (var obj in (object[])NSFDatabase.Views)
                    {
                        NotesView tmp = obj as NotesView;
                        // An exception while reading a view's name silently leaves that view out
                        // of the tree.
                        try
                        {
                            if (tmp.Name != "Birthdays & Anniversaries" &&
                                tmp.Name != "Contacts E-Mail" &&
                                tmp.Name != @"Adva_nced" &&
                                tmp.Name != @"Adva_nced\International MIME Settings" &&
                                tmp.Name != @"Adva_nced\Accounts" &&
                                tmp.Name != @"Adva_nced\Locations" &&
                                tmp.Name != @"Adva_nced\Certificates" &&
                                tmp.Name != @"Adva_nced\Connections" &&
                                tmp.Name != "By Category" &&
                                tmp.Name != "Groups")
                            {
                                // A leading "(" marks a hidden view; only the listed ones are
                                // shown on their own.
                                if (!tmp.Name.StartsWith("("))
                                    Views.Add(tmp);
                                else if (tmp.Name == "($Drafts)" || tmp.Name == "($Contacts)" || tmp.Name == "($Calendar)" || tmp.Name == "($JunkMail)" || tmp.Name == "($Inbox)" || tmp.Name == "($Trash)" || tmp.Name == "($Follow-Up)" || tmp.Name == "($All)" || tmp.Name == "($Journal)" || tmp.Name == "($Sent)" || tmp.Name == "($Alarms)" || tmp.Name == "($Meetings By Category)")
                                    Calendar.Add(tmp);
                                else SystemViews.Add(tmp);
                            }
                        }
                        catch (Exception) { }
                    }
                    foreach (NotesView view in Calendar)
                    {
                        System.Windows.Forms.TreeNode viewNode = new System.Windows.Forms.TreeNode();
                        // Adds this view's entries to the total, capped in demo mode: a view with
                        // 35 entries adds 20 in demo and 35 otherwise.
                        count += Demo && view.EntryCount > 20 ? 20 : view.EntryCount;
                        viewNode.ImageIndex = 2;
                        viewNode.SelectedImageIndex = 1;
                        // Cleans the view name for display and folder naming: "($Inbox)" becomes
                        // "Inbox", and any "/" becomes "-".
                        name = view.Name.Replace("(", "").Replace(")", "").Replace("$", "").Replace("/", "-");
                        // The visible count is always the full EntryCount, even in demo mode.
                        viewNode.Text = name + " (" + view.EntryCount.ToString() + ")";
                        // Name keeps the raw view name, which the exporters pass to GetView, so it
                        // must not be cleaned like the text.
                        viewNode.Name = view.Name;
                        viewNode.Tag = new NSFInfo() { File = NSFFilePath, Title = name };
                        // Tooltips sort views into Contacts, Calendar, Task, Note or Message,
                        // testing the file name for "names" first, so every view of such a file
                        // becomes Contacts.
                        if (Path.GetFileNameWithoutExtension(NSFFilePath).Contains("names") || view.Name.Contains("Contacts"))
                        {
                            viewNode.ToolTipText = "Contacts";
                        }
                        else if (view.Name.Contains("Calendar"))
                        {
                            viewNode.ToolTipText = "Calendar";
                        }
                        else if (view.Name.Contains("To do's") || view.Name.Contains("Alarms"))
                        {
                            viewNode.ToolTipText = "Task";
                        }
                        else if (Path.GetFileNameWithoutExtension(NSFFilePath) == "notebook")
                        {
                            viewNode.ToolTipText = "Note";
                        }
                        else
                        {
                            viewNode.ToolTipText = "Message";
                        }
                        fileNode.Nodes.Add(viewNode);
                    }


                    // Container node with a null Title and an empty Name, so the exporters read no
                    // view for it and only visit its children.
                    TreeNode foldersNode = new TreeNode("Folders");
                    foldersNode.ImageIndex = 2;
                    foldersNode.SelectedImageIndex = 1;
                    foldersNode.Tag = new NSFInfo() { File = NSFFilePath, Title = null };
                    string countText = "";
                    // Views are sorted with NotesViewComparer before nesting; that order decides
                    // which parent nodes already exist when a subfolder is placed.
                    Views.Sort(new NotesViewComparer());
                    foreach (NotesView view in Views)
                    {
                        System.Windows.Forms.TreeNode viewNode = new System.Windows.Forms.TreeNode();
                        count += Demo && view.EntryCount > 20 ? 20 : view.EntryCount;
                        // The count suffix is kept separately because nested views get their text
                        // rebuilt from the last path segment below.
                        countText = " (" + view.EntryCount.ToString() + ")";
                        viewNode.ImageIndex = 2;
                        viewNode.SelectedImageIndex = 1;
                        name = view.Name.Replace("(", "").Replace(")", "").Replace("$", "").Replace("/", "-");
                        viewNode.Text = name + " (" + view.EntryCount.ToString() + ")";
                        viewNode.Name = view.Name;
                        viewNode.Tag = new NSFInfo() { File = NSFFilePath, Title = name };
                        if (Path.GetFileNameWithoutExtension(NSFFilePath).Contains("names") || view.Name.Contains("Contacts"))
                        {
                            viewNode.ToolTipText = "Contacts";
                        }
                        else if (view.IsCalendar)
                        {
                            viewNode.ToolTipText = "Calendar";
                        }
                        else if (Path.GetFileNameWithoutExtension(NSFFilePath) == "notebook")
                        {
                            viewNode.ToolTipText = "Note";
                        }
                        else if (view.Name.Contains("To do's"))
                        {
                            viewNode.ToolTipText = "Task";
                        }
                        else
                        {
                            viewNode.ToolTipText = "Message";
                        }

                        // Notes separates nested folders with backslashes: "Projects\2020" splits
                        // into "Projects" and "2020".
                        string[] pathArray = viewNode.Name.Split(new char[] { '\\' });
                        // Check exist or not
                        if (pathArray.Length > 1)
                        {
                            // If no top-level node for the first segment exists yet, an
                            // intermediate node with that title and no view name is created, so
                            // "Projects\2020" gets a "Projects" parent even when no view of that
                            // name has been added.
                            var node = Find(foldersNode.Nodes, pathArray[0]);
                            if (node == null)
                            {

                                node = new TreeNode();
                                node.Text = pathArray[0];
                                node.ImageIndex = 2;
                                node.SelectedImageIndex = 1;
                                name = pathArray[0];
                                node.Tag = new NSFInfo() { File = NSFFilePath, Title = name };
                                foldersNode.Nodes.Add(node);
                            }
                        }
                        if (pathArray.Length > 1)
                        {
                            TreeNode parentNode = foldersNode;
                            TreeNode childNode = new TreeNode();
                            for (int level = 0; level < pathArray.Length - 1; level++)
                            {
                                // The lookup walks one level per path segment, so a subfolder only
                                // nests under parent nodes that were added earlier. A segment with
                                // no match leaves parentNode at the deepest node found, and the leaf
                                // attaches there.
                                childNode = Find(parentNode.Nodes, pathArray[level]);
                                if (childNode != null) parentNode = childNode;
                            }
                            // The leaf shows only its last segment plus the count, so
                            // "Projects\2020" with 4 entries reads "2020 (4)".
                            viewNode.Text = pathArray[pathArray.Length - 1] + countText;
                            name = pathArray[pathArray.Length - 1].Replace("/", "-");
                            viewNode.Tag = new NSFInfo() { File = NSFFilePath, Title = name };
                            parentNode.Nodes.Add(viewNode);
                        }
                        else foldersNode.Nodes.Add(viewNode);
                    }

                    // Container for the hidden views whose name contains "To do's"; like
                    // "Folders", it has a null Title and no view name of its own.
                    TreeNode todoNode = new TreeNode("To do's");
                    todoNode.ImageIndex = 2;
                    todoNode.SelectedImageIndex = 1;
                    name = "To do's";
                    todoNode.Tag = new NSFInfo() { File = NSFFilePath, Title = null };
                    foreach (NotesView view in SystemViews)
                    {
                        if (view.Name.Contains("To do's"))
                        {
                            // Only the "To do's" views among the hidden ones add to the item
                            // total; other entries in SystemViews never enter the tree.
                            count += Demo && view.EntryCount > 20 ? 20 : view.EntryCount;
                            System.Windows.Forms.TreeNode todoViewNode = new System.Windows.Forms.TreeNode();
                            todoViewNode.ImageIndex = 2;
                            todoViewNode.SelectedImageIndex = 1;
                            // After cleaning, the part after the first backslash becomes the
                            // title, so a name of the form "(A)\B" gives "B".
                            name = view.Name.Replace("(", "").Replace(")", "").Replace("$", "").Replace("/", "-").Split(new char[] { '\\' })[1];
                            todoViewNode.Text = name + " (" + view.EntryCount.ToString() + ")";
                            todoViewNode.Name = view.Name;
                            todoViewNode.ToolTipText = "Task";
                            todoViewNode.Tag = new NSFInfo() { File = NSFFilePath, Title = name };
                            todoNode.Nodes.Add(todoViewNode);
                        }


                    }

                    // Both containers are added after the top-level hidden views, so the file node
                    // lists those views first, then "Folders", then "To do's".
                    fileNode.Nodes.Add(foldersNode);
                    fileNode.Nodes.Add(todoNode);



                }
            }
            else
                MessageBox.Show("Unable To Open NSF Database!", "Failed To Open NSF Database", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            // The total counts only views placed in the tree, with each view capped at 20 in demo
            // mode.
            return count;
        }

        /// <summary>
        /// Returns the first node whose text is Name, alone or with the entry count suffix that
        /// leaf texts carry, such as "2020 (4)", or null if none is. "Work" does not match
        /// "Workshop (3)".
        /// </summary>
        private TreeNode Find(TreeNodeCollection Nodes, string Name)
        {
            // The scan stops at the first match, so of two siblings that both match, the earlier
            // one wins.
            TreeNode tn = null;
            foreach (TreeNode tmp in Nodes)
            {
                if (tmp.Text == Name || tmp.Text.StartsWith(Name + " ("))
                {
                    tn = tmp;
                    break;
                }
            }
            return tn;
        }

        #region Export functions
        /// <summary>
        /// Creates the PST folder for one tree node, copies the documents of its view into it, then
        /// recurses so nested views become nested PST folders under the new one.
        /// </summary>
        private void ExportAllPST(PersonalStorage pst, System.Windows.Forms.TreeNode Node, FolderInfo parentFolder, NotesDatabase NSFDatabase, int MaxCount, int CurrentCount, DataGridViewCell StatusCell, DataGridViewCell ProgressCell, out int ExportCount)
        {
            int count = 0;
            NotesView folderInfo;
            // Starts as a fresh FolderInfo so that, when folder creation below throws, items are
            // still handed to a non-null folder.
            FolderInfo NewFolder = new FolderInfo();
            NSFInfo Data = (NSFInfo)Node.Tag;
            string folderName = Data.Title == null ? Node.Text : Data.Title;
            string Name = Node.Name;
            try
            {
                // Folder kind comes from an exact title match for Calendar and Contacts, from the
                // tag's text for notebook files, and from the raw view name for tasks; anything
                // else becomes an ordinary subfolder of the parent.
                if (folderName == "Calendar")
                {
                    NewFolder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Appointments);
                }
                else if (folderName == "Contacts")
                {
                    NewFolder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Contacts);
                }
                else if (Node.Tag.ToString().Contains("notebook"))
                {
                    NewFolder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Notes);
                }
                else if (Node.Name.Contains("To do's"))
                {
                    NewFolder = pst.CreatePredefinedFolder(folderName, StandardIpmFolder.Tasks);
                }
                else
                {
                    NewFolder = parentFolder.AddSubFolder(folderName);     // used on normal mail folders
                }
            }
            catch (Exception)
            {
            }

            // Containers and intermediate nodes have an empty Name, so only real views are opened
            // and read.
            if (Name != null && Name != "")
            {
                folderInfo = NSFDatabase.GetView(Name);
                NotesDocument entryRecord = folderInfo.GetFirstDocument();
                while (entryRecord != null)
                {
                    try
                    {
                        // Demo mode stops each view after 20 exported items, matching the cap
                        // GenerateTree used for the total.
                        if (Demo && count >= 20)
                        {
                            break;
                        }

                        try
                        {
                            // The item type is chosen from the node text, which carries the count
                            // suffix such as "Calendar (12)", so Contains is used here while the
                            // folder choice above compares the title exactly.
                            if (Node.Text.Contains("Calendar"))
                            {
                                MapiCalendar calendar = NSF.ToMapiCalendarItem(entryRecord);
                                NewFolder.AddMapiMessageItem(calendar);
                            }
                            else if (Node.Text.Contains("Contacts"))
                            {
                                MapiContact contact = NSF.ToMapiContactItem(entryRecord);
                                NewFolder.AddMapiMessageItem(contact);
                            }
                            else if (Node.Tag.ToString().Contains("notebook"))
                            {
                                MapiNote note = NSF.ToMapiNoteItem(entryRecord);
                                NewFolder.AddMapiMessageItem(note);
                            }
                            else if (Node.Name.Contains("To do's"))
                            {
                                MapiTask task = NSF.ToMapiTaskItem(entryRecord);
                                NewFolder.AddMapiMessageItem(task);
                            }
                            else
                            {
                                MapiMessage item = NSF.ToMapiMessage(entryRecord);
                                NewFolder.AddMapiMessageItem(item);

                            }

                            // Invoke waits until the UI thread has run the delegate, so the
                            // incremented CurrentCount is seen by this thread afterwards; the
                            // guard keeps the percentage at or below 100. With MaxCount 40,
                            // raising CurrentCount from 10 to 11 shows 1100 / 40 = 27 percent.
                            this.Invoke((MethodInvoker)delegate
                            {
                                if (CurrentCount < MaxCount)
                                {
                                    CurrentCount++;
                                    // The status shows the items done before this one, so the
                                    // first item of a 35-entry view reads "(0/35)".
                                    StatusCell.Value = folderName + " (" + count.ToString() + "/" + folderInfo.EntryCount + ")";
                                    ProgressCell.Value = CurrentCount * 100 / MaxCount;
                                }

                            });


                            // Only a successfully added item is counted, so failed conversions do
                            // not use up the 20-item demo allowance.
                            count++;
                        }
                        catch (Exception) { }
                    }
                    catch (Exception) { }
                    entryRecord = folderInfo.GetNextDocument(entryRecord);
                }
            }
            if (Node.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode tn in Node.Nodes)
                {

                    // Children get the new folder as their parent, and CurrentCount is passed in
                    // and read back out so the running total spans the whole tree.
                    ExportAllPST(pst, tn, NewFolder, NSFDatabase, MaxCount, CurrentCount, StatusCell, ProgressCell, out CurrentCount);

                }
            }
            // Hands the total back to the caller, which passes it on to the next sibling.
            ExportCount = CurrentCount;
        }

        /// <summary>
        /// Copies every document from every view in the tree into the single contacts folder, so
        /// the tree's nesting is flattened; only the recursion and the running count follow the
        /// tree.
        /// </summary>
        private void ExportContactsPST(System.Windows.Forms.TreeNode Node, FolderInfo ContactsFolder, NotesDatabase NSFDatabase, int MaxCount, int CurrentCount, DataGridViewCell StatusCell, DataGridViewCell ProgressCell, out int ExportCount)
        {
            int count = 0;
            NotesView folderInfo;
            NSFInfo Data = (NSFInfo)Node.Tag;
            string folderName = Data.Title == null ? Node.Text : Data.Title;
            // "Folders" and "To do's" are containers with no view behind them; the children of
            // every node are exported below.
            if (!folderName.Equals("Folders") && !folderName.Equals("To do's") && Node.Tag != null)
            {
                // Node.Name holds the raw view name stored by GenerateTree.
                folderInfo = NSFDatabase.GetView(Node.Name);
                // Intermediate nodes have an empty Name and no view behind them.
                if (folderInfo != null && folderInfo.EntryCount > 0)
                {
                    NotesDocument entryRecord = folderInfo.GetFirstDocument();
                    while (entryRecord != null)
                    {
                        try
                        {
                            if (Demo && count >= 20)
                            {
                                break;
                            }

                            // Contacts are converted to a plain MapiMessage and added with
                            // AddMessage rather than as a contact item.
                            MapiMessage item = NSF.ToMapiContact(entryRecord);
                            ContactsFolder.AddMessage(item);

                            // Same synchronous progress update as in ExportAllPST, so CurrentCount
                            // stays correct across calls.
                            this.Invoke((MethodInvoker)delegate
                            {
                                if (CurrentCount < MaxCount)
                                {
                                    CurrentCount++;
                                    StatusCell.Value = folderName + " (" + count.ToString() + "/" + folderInfo.EntryCount + ")";
                                    ProgressCell.Value = CurrentCount * 100 / MaxCount;
                                }

                            });

                            count++;
                        }
                        catch (Exception) { }
                        entryRecord = folderInfo.GetNextDocument(entryRecord);
                    }
                }
            }
            if (Node.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode tn in Node.Nodes)
                {
                    ExportContactsPST(tn, ContactsFolder, NSFDatabase, MaxCount, CurrentCount, StatusCell, ProgressCell, out CurrentCount);
                }
            }
            ExportCount = CurrentCount;
        }

        /// <summary>
        /// Mirrors one tree node as a directory and writes its view's documents there as files,
        /// then recurses with the new directory so subfolders nest the same way the tree does.
        /// </summary>
        private void ExportFolder(System.Windows.Forms.TreeNode Node, string path, NotesDatabase NSFDatabase, int MaxCount, int CurrentCount, DataGridViewCell StatusCell, DataGridViewCell ProgressCell, string Format, out int ExportCount)
        {
            int count = 0;
            NotesView folderInfo;
            NSFInfo Data = (NSFInfo)Node.Tag;
            string folderName = Data.Title == null ? Node.Text : Data.Title;

            // Every node gets a directory, the "Folders" and "To do's" containers included.
            string newPath = path + "/" + folderName;
            Directory.CreateDirectory(newPath);
            // Only nodes with a title can name a view; containers are skipped here and only their
            // children are visited.
            if (Data.Title != null)
            {
                folderInfo = NSFDatabase.GetView(Node.Name);
                if (folderInfo != null)
                {
                    if (folderInfo.EntryCount > 0)
                    {
                        // Holds the converted calendar item; for calendar views Msg stays an empty
                        // message and only this value is saved.
                        MapiCalendar calendar = new MapiCalendar();
                        NotesDocument entryRecord = folderInfo.GetFirstDocument();
                        while (entryRecord != null)
                        {
                            try
                            {
                                if (Demo && count >= 20)
                                {
                                    break;
                                }

                                MapiMessage Msg = new MapiMessage();
                                // The item type comes from the NSF file path in the tag for
                                // address books and notebooks, from the view's calendar flag, or
                                // from "To do's" in the raw view name; anything else is treated as
                                // mail.
                                if (Data.File.Contains("names"))
                                {
                                    Msg = NSF.ToMapiContact(entryRecord);
                                }
                                else if (folderInfo.IsCalendar)
                                {
                                    calendar = NSF.ToCalendar(entryRecord);
                                }
                                else if (Data.File.Contains("notebook"))
                                {
                                    Msg = NSF.ToMapiNote(entryRecord);
                                }
                                else if (Node.Name.Contains("To do's"))
                                {
                                    Msg = NSF.ToMapiTask(entryRecord);
                                }
                                else
                                {
                                    Msg = NSF.ToMapiMessage(entryRecord);
                                }

                                if (!folderInfo.IsCalendar)
                                {
                                    Msg.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions { ConvertAsTnef = true });
                                }

                                string Subject = Msg.Subject;

                                // An empty subject gets a fixed name; otherwise each character in
                                // InvalidChars becomes "-". Example: "Re: Q1/Q2?" becomes "Re- Q1-Q2-".
                                if (Subject == "" || Subject == null)
                                {
                                    Subject = "(no subject)";
                                }
                                else
                                {
                                    foreach (char c in InvalidChars)
                                    {
                                        Subject = Subject.Replace(c, '-');
                                    }
                                }

                                // Subjects are cut to their first 100 characters so file names
                                // stay short.
                                if (Subject.Length > 100)
                                {
                                    Subject = Subject.Substring(0, 100);
                                }

                                // Calendar items are written as .ics files named from the
                                // calendar's own subject, so the subject cleaned above is not used
                                // for them.
                                if (folderInfo.IsCalendar)
                                {
                                    SaveCalendar(calendar, newPath, ".ics", calendar.Subject);
                                }
                                else if (Data.File.Contains("names"))
                                {
                                    // Contacts are saved as vCard files named after their display
                                    // name with the same character replacement: "A/B" gives
                                    // "A-B.vcf", and a missing name gives ".vcf", which is
                                    // numbered on a clash.
                                    MapiContact contact = (MapiContact)Msg.ToMapiMessageItem();
                                    string ContactName = contact.NameInfo.DisplayName ?? string.Empty;
                                    foreach (char c in InvalidChars)
                                    {
                                        ContactName = ContactName.Replace(c, '-');
                                    }
                                    contact.Save(AppendFileNumberIfExists(newPath + "/" + ContactName + ".vcf", ".vcf"), ContactSaveFormat.VCard);
                                }
                                else
                                {
                                    // SaveAs adds the extension and writes in the requested
                                    // format.
                                    SaveAs(Msg, newPath + "/" + Subject, Format);
                                }

                                // Same synchronous progress update as the PST exporters.
                                this.Invoke((MethodInvoker)delegate
                                {
                                    if (CurrentCount < MaxCount)
                                    {
                                        CurrentCount++;
                                        StatusCell.Value = folderName + " (" + count.ToString() + "/" + folderInfo.EntryCount + ")";
                                        ProgressCell.Value = CurrentCount * 100 / MaxCount;
                                    }

                                });

                                count++;
                            }
                            catch (Exception) { }
                            entryRecord = folderInfo.GetNextDocument(entryRecord);
                        }
                    }
                }
            }
            
            if (Node.Nodes.Count > 0)
            {
                foreach (System.Windows.Forms.TreeNode tn in Node.Nodes)
                {
                    // Children are written inside this node's directory and take the running count
                    // with them.
                    ExportFolder(tn, newPath, NSFDatabase, MaxCount, CurrentCount, StatusCell, ProgressCell, Format, out CurrentCount);

                }
            }
            ExportCount = CurrentCount;
        }


        /// <summary>
        /// Writes a message in the format named by the extension with the dot trimmed, so ".mhtml"
        /// selects "mhtml"; a null or unknown format falls back to EML, and every file name passes
        /// through AppendFileNumberIfExists first.
        /// </summary>
        private void SaveAs(MapiMessage Msg, string path, string Format)
        {
            switch (Format == null ? null : Format.TrimStart('.'))
            {
                case "emlx":

                    // EMLX is written through EmlSaveOptions set to the EMLX save type.
                    Msg.Save(AppendFileNumberIfExists(path + ".emlx", ".emlx"), new EmlSaveOptions(MailMessageSaveType.EmlxFormat));
                    break;
                case "eml":
                    Msg.Save(AppendFileNumberIfExists(path + ".eml", ".eml"), SaveOptions.DefaultEml);
                    break;

                case "msg":
                    Msg.Save(AppendFileNumberIfExists(path + ".msg", ".msg"), SaveOptions.DefaultMsg);
                    break;
                case "html":
                    Msg.Save(AppendFileNumberIfExists(path + ".html", ".html"), SaveOptions.DefaultHtml);
                    break;
                case "mhtml":
                    Msg.Save(AppendFileNumberIfExists(path + ".mhtml", ".mhtml"), SaveOptions.DefaultMhtml);
                    break;
                case "rtf":
                    // RTF output is the message's RTF body written as text, not a full message
                    // file; the stream is disposed at the end of the using block.
                    using (StreamWriter sw = new StreamWriter(new FileStream(AppendFileNumberIfExists(path + ".rtf", ".rtf"), FileMode.Create)))
                    {
                        sw.Write(Msg.BodyRtf);
                        sw.Flush();
                    }
                    break;
                default:
                    Msg.Save(AppendFileNumberIfExists(path + ".eml", ".eml"), SaveOptions.DefaultEml);
                    break;
            }
        }

        /// <summary>
        /// Applies the same subject cleaning as ExportFolder, with "(no subject)" for an empty one,
        /// a cut to 100 characters and a running number on clashes, and saves the item as ICS in
        /// the given directory.
        /// </summary>
        private void SaveCalendar(MapiCalendar calendar, string path, string format, string sub)
        {
            string Subject = sub;

            if (Subject == "" || Subject == null)
            {
                Subject = "(no subject)";
            }
            else
            {
                foreach (char c in InvalidChars)
                {
                    Subject = Subject.Replace(c, '-');
                }
            }

            if (Subject.Length > 100)
            {
                Subject = Subject.Substring(0, 100);
            }
            calendar.Save(AppendFileNumberIfExists(path + "/" + Subject + format, format), Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
        }


        /// <summary>
        /// Generates file name based on the file path.
        /// If the given file already exists, it will use a default file name with a running
        /// integer appended.
        /// </summary>
        /// <param name="file">File to save</param>
        /// <param name="ext">Extension to use, or empty to keep the file's own</param>
        /// <returns>File name that does not exist yet</returns>
        private string AppendFileNumberIfExists(string file, string ext)
        {
            if (File.Exists(file))
            {
                // Worked example: if "Report.eml" exists, the loop tries "Report (1).eml", then
                // "Report (2).eml", and so on until a free name is found.
                var dir = Path.GetDirectoryName(file);
                var fileNameOnly = Path.GetFileNameWithoutExtension(file);
                string extension = string.Empty;
                if (ext == string.Empty)
                {
                    extension = Path.GetExtension(file);
                }
                else
                {
                    extension = ext;
                }
                var number = 0;
                // Matches a number in parentheses at the very end of the base name, such as
                // "Report (3)".
                var rx = new Regex(@"\(([0-9]+)\)$");
                var match = rx.Match(fileNameOnly);
                string end = " ";
                // A name already ending in "(3)" continues from 3: the "(3)" is removed, its
                // leading space stays in the name, and no extra space is added, so "Report
                // (3).eml" yields "Report (4).eml".
                if (match.Success)
                {
                    end = string.Empty;
                    var matchNumber = match.Groups[1].Captures[0].Value;
                    number = int.Parse(matchNumber);
                    fileNameOnly = fileNameOnly.Replace("(" + matchNumber + ")", "");
                }
                do
                {
                    number++;
                    // Format order is base name, separator, number in parentheses, then extension.
                    file = Path.Combine(dir, string.Format("{0}{3}({1}){2}", fileNameOnly, number, extension, end));

                } while (File.Exists(file));
            }
            return file;
        }
        #endregion

        #endregion

        //Browse to select path to save the resulted files
        private void browseDestination_Click(object sender, EventArgs e)
        {
            // The destination box is read-only, so this dialog is the only way to fill it.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbxDestinationPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        //datagrid cell click event to add nsf files
        private void mailList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 6 is the Preview button; clicking it on a row that has a path shows the busy
            // picture and opens the Dashboard for that file as a modal dialog, then hides the
            // picture again.
            if (mailList.CurrentCell.ColumnIndex.Equals(6) && e.RowIndex != -1 && e.ColumnIndex != -1 && mailList.CurrentRow.Cells[0].Value != null)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    pictureBoxPreview.Visible = true;
                });
                Dashboard dashboard = new Dashboard(mailList.CurrentRow.Cells[0].Value.ToString());
                dashboard.ShowDialog(this);
                this.Invoke((MethodInvoker)delegate
                {
                    pictureBoxPreview.Visible = false;
                });
            }
            // Clicking the path cell opens the file dialog, but a file is added only when exactly
            // one is chosen, the click was on the last (placeholder) row and the path is not
            // already listed.
            if (mailList.CurrentCell.ColumnIndex.Equals(0) && e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                openFileDialog.Multiselect = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK && openFileDialog.FileNames.Length == 1 && e.RowIndex == mailList.Rows.Count - 1 && !FileExists(openFileDialog.FileName))
                {
                    string size = "";
                    FileInfo info = new FileInfo(openFileDialog.FileName);
                    if (info.Length < 1024000)
                    {
                        size = (info.Length / 1024).ToString() + " KB";
                    }
                    else
                    {
                        size = (info.Length / 1024 / 1024).ToString() + " MB";
                    }

                    mailList.Rows.Add(openFileDialog.FileName, size, "PST", true);
                }
            }
        }

        /// <summary>
        /// Compares each row's displayed path with an exact, case-sensitive match, so "C:\a.nsf"
        /// and "c:\a.nsf" count as different files.
        /// </summary>
        public bool FileExists(string file)
        {
            bool flag = false;
            foreach (DataGridViewRow Row in mailList.Rows)
            {
                if (Row.Cells[0].FormattedValue.Equals(file))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        #region control events
        // event handlers
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Asks before closing; Close raises FormClosing, which handles the form's close
            // request.
            DialogResult dr = MessageBox.Show("Are You Sure! You Want Close This Application.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.No)
            {

            }
            else if (dr == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void BulkExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult dr = MessageBox.Show("Are You Sure! You Want Close This Application.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Anything other than Yes cancels the close and leaves the form open.
            if (dr == DialogResult.No || dr == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void BulkExport_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Closing this form ends the whole application, including any other open forms.
                Application.Exit();
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Same as the picture-box add button: adds every chosen file not already listed,
        /// defaulting to PST output with the skip flag checked.
        /// </summary>
        private void toolStripAdd_Click(object sender, EventArgs e)
        {
            openFileDialog.Multiselect = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string size;
                foreach (string file in openFileDialog.FileNames)
                {
                    if (!FileExists(file))
                    {

                        FileInfo info = new FileInfo(file);
                        if (info.Length < 1024000)
                        {
                            size = (info.Length / 1024).ToString() + " KB";
                        }
                        else
                        {
                            size = (info.Length / 1024 / 1024).ToString() + " MB";
                        }

                        mailList.Rows.Add(file, size, "PST", true);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same checks and export as btnExport_Click, disabling and re-enabling btnExport
        /// rather than this toolbar item.
        /// </summary>
        private void toolStripSave_Click(object sender, EventArgs e)
        {
            btnExport.Enabled = false;
            if (tbxDestinationPath.Text == "")
            {
                MessageBox.Show("Please Select A Destination Path To Save Converted Files!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (mailList.Rows.Count < 2)
            {
                MessageBox.Show("Please Select atleast One OST File!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (tlli.MyLicense == null || tlli.MyLicense.IsDemo)
            {
                DemoNotification dn = new DemoNotification();
                if (dn.ShowDialog() == DialogResult.OK)
                {
                    if (dn.Demo)
                    {
                        Demo= true;
                        StartExport();
                    }
                    else
                    {
                        Demo = true;
                        ActivateNow an = new ActivateNow();
                        an.ShowDialog();
                    }
                }

            }
            else
            {
                StartExport();
            }
            btnExport.Enabled = true;
        }

        /// <summary>
        /// Opens the help page in the default browser by passing the address to Process.Start.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            Process.Start("http://help.vendor.example/nsf-to-pst-converter/");
        }

        /// <summary>
        /// Adds the files that BrowseDialog returns in NSFFiles, skipping duplicates; any exception
        /// silently stops the remaining files from being added.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                BrowseDialog bd = new BrowseDialog();
                if (bd.ShowDialog() == DialogResult.OK)
                {
                    string size = "";
                    foreach (string file in bd.NSFFiles)
                    {
                        if (!FileExists(file))
                        {
                            FileInfo info = new FileInfo(file);
                            if (info.Length < 1024000)
                            {
                                size = (info.Length / 1024).ToString() + " KB";
                            }
                            else
                            {
                                size = (info.Length / 1024 / 1024).ToString() + " MB";
                            }
                            mailList.Rows.Add(file, size, "PST", true);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the first selected row; with no selection, or with the placeholder row
                // selected, the call throws and the exception is ignored.
                mailList.Rows.RemoveAt(mailList.SelectedRows[0].Index);
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Opens the purchase page in the default browser.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/nsf-to-pst-converter/purchase.php");
        }

        /// <summary>
        /// Shows the About dialog modally.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            About ab = new About();
            ab.ShowDialog();
        }

        /// <summary>
        /// Opens the support page in the default browser.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/support.php");
        }

        /// <summary>
        /// Shows the activation dialog modally; Demo is not re-read afterwards here, as the export
        /// handlers check the license themselves.
        /// </summary>
        private void toolStripActivate_Click(object sender, EventArgs e)
        {
            ActivateNow an = new ActivateNow();
            an.ShowDialog();
        }

        /// <summary>
        /// Opens the same purchase page as the Help tab's Purchase button.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/nsf-to-pst-converter/purchase.php");
        }

        private void exportLoadImage_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
