/*
 * Runs a dialog that searches Notes databases for messages matching one criterion, within the
 * folders ticked in a tree copied from the caller's tree, and lists each match so it can be saved
 * as MSG or exported. A Search click checks that something is ticked and a criterion is given,
 * then starts a worker thread on Search, which walks the tree roots and hands each root's children
 * to SearchMessages. SearchMessages recurses through the nodes, turns every document of a ticked
 * node's view into a MapiMessage through NSFUtility, and tests it against the single checked radio
 * criterion. BuildList appends each match to searchResultList in the same order its row enters
 * mailList, so a row index is also an index into that list. The Selected flag is shared by every
 * tree walk: IsNodeSelected only ever sets it, so each caller clears it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using MailsDaddy;
using System.Threading;
using System.Drawing;

namespace TeldeRen
{
    public partial class SearchMails : Form
    {
        #region Global Declaration
        /// <summary>
        /// Set by SearchMessages to the database of the node being read. It is replaced on each
        /// ticked node that has a view name.
        /// </summary>
        private Domino.NotesDatabase NSFDatabase;
        private Domino.NotesSession Session;
        /// <summary>
        /// Converts Notes documents to MapiMessage objects. It is built once in the constructor
        /// from the session.
        /// </summary>
        private NSFUtility NSF;
        /// <summary>
        /// Name of the Notes view to read for the current node, taken from the node's Name. An
        /// empty value means the node has no view of its own to read.
        /// </summary>
        private string folderId;
        /// <summary>
        /// True when the last walk by IsNodeSelected found a ticked node. Callers must clear it
        /// before each walk, because IsNodeSelected never sets it back to false.
        /// </summary>
        private bool Selected = false;
        /// <summary>
        /// When true, Save As MSG opens the ActivateNow dialog instead of saving.
        /// </summary>
        public bool Demo { get; set; }
        /// <summary>
        /// Holds the text of each ticked node other than the top node, trimmed of a trailing entry
        /// count. Each text is added once.
        /// </summary>
        private List<string> CheckedNodeList = new List<string>();
        /// <summary>
        /// Holds the matches in the same order as the rows of mailList, because BuildList adds to
        /// both in one step. Save As MSG and Export rely on that order to map a row index to its
        /// message.
        /// </summary>
        private List<MapiMessage> searchResultList = new List<MapiMessage>();
        /// <summary>
        /// Characters trimmed from the end of a node's text. For example, "Inbox (12)" becomes
        /// "Inbox". A name that ends in digits also loses them, so "Folder2" becomes "Folder".
        /// </summary>
        private char[] EntryCountChars = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };
        /// <summary>
        /// The worker running Search. It stays null until the first search starts.
        /// </summary>
        Thread searchThread;
        private IContainer components;
        private SplitContainer splitContainer1;
        private TreeView treeViewSearch;
        private ListView mailList;
        private ColumnHeader columnHeader0;
        private ColumnHeader columnHeader1;
        private DateTimePicker dateTimeOn;
        private DateTimePicker dateTimeAfter;
        private DateTimePicker dateTimeBefore;
        private Button buttonNewSearch;
        private Button buttonStop;
        private Button buttonSearch;
        private TextBox Subject;
        private TextBox From;
        private TextBox TO;
        private ImageList imageListMail;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private RadioButton hasAttachments;
        private RadioButton receivedOn;
        private RadioButton receivedAfter;
        private ContextMenuStrip contextMenuExport;
        private ToolStripMenuItem saveAsMSGToolStripMenuItem;
        private SaveFileDialog saveFileDialog;
        private RadioButton radioButtonSubject;
        private RadioButton receivedBefore;
        private RadioButton radioButtonTo;
        private RadioButton radioButtonFrom;
        private GroupBox groupBoxSearch;
        private Button btnCancel;
        private Button btnExport;
        private PictureBox SearchImage;
        public System.Object RegexOptions { get; private set; }
        private ImageList imageListTree;
        private CheckBox checkBoxSelectAll;
        #endregion

        #region Search Mails Constructor
        /// <summary>
        /// The nodes are cloned so that ticking them here leaves the caller's tree unchanged.
        /// Nodes[0] is expanded, so the tree passed in must have at least one node.
        /// </summary>
        public SearchMails(Domino.NotesSession session, TreeView tree, bool demo)
        {
            InitializeComponent();
            this.Session = session;
            this.Demo = demo;
            foreach (TreeNode Node in tree.Nodes)
            {
                this.treeViewSearch.Nodes.Add((TreeNode)Node.Clone());
            }
            this.treeViewSearch.Nodes[0].Expand();
            // The converter needs the same session that is used to open the databases later.
            NSF = new NSFUtility(Session);
        }
        #endregion

        #region Search Mails Load
        private void SearchMails_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Search Mails Closed
        private void SearchMails_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A search still running ends with the dialog.
            if (searchThread != null)
            {
                searchThread.Abort();
            }
        }
        #endregion

        #region Search Mails

        #region Button Search - Mouse Click
        /// <summary>
        /// A search starts only when a box in the tree is ticked, and not while another search
        /// is still running.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // A click while the worker is alive does nothing, so only one search runs at a time.
            if (this.searchThread != null && this.searchThread.IsAlive)
            {
                return;
            }
            // The worker resets Selected as it walks the tree, so the tree is read afresh here.
            this.Selected = false;
            foreach (TreeNode rootNode in treeViewSearch.Nodes)
            {
                IsNodeSelected(rootNode);
            }
            // The button stays disabled only while the criteria are checked. Every path below
            // enables it again.
            this.buttonSearch.Enabled = false;
            //Thread for Search
            this.searchThread = new Thread(this.Search);
            // Selected is true only if some node in any root's subtree is ticked.
            if (this.Selected == true)
            {
                this.buttonStop.Enabled = true;
                // At least one text box must hold text, or one of the date or attachment options
                // must be chosen. Which radio button is checked is not tested here, so a checked
                // TO option with an empty TO box passes if another box holds text.
                if (this.TO.Text == "" && this.From.Text == "" && this.Subject.Text == "" && this.receivedBefore.Checked == false
                    && this.receivedAfter.Checked == false && this.receivedOn.Checked == false && this.hasAttachments.Checked == false)
                {
                    MessageBox.Show("Please Select A Search Criteria!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.buttonSearch.Enabled = true;
                    return;
                }
                searchThread.Start();
                // The button is re-enabled as soon as the thread starts, without waiting for it to
                // finish; a click meanwhile starts nothing, and Stop is the only way to end it early.
                this.buttonSearch.Enabled = true;
            }
            else
            {
                MessageBox.Show("Please Select A Location In The TreeView Shown In Left Pane To Search!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.buttonSearch.Enabled = true;
            }
        }
        #endregion

        #region Search - Thread
        /// <summary>
        /// Runs on the worker thread. Any exception, including the one raised when the thread is
        /// aborted, ends the search with no message.
        /// </summary>
        public void Search()
        {
            try
            {
                // mailList and SearchImage belong to the UI thread, so they are changed through
                // Invoke.
                this.Invoke((MethodInvoker)delegate { this.mailList.Items.Clear(); this.SearchImage.Visible = true; });
                // Clearing the list together with mailList keeps row indices and list indices
                // aligned from zero.
                searchResultList.Clear(); // Clear Before Search
                // Only roots whose subtree has a ticked node are searched. Their direct children
                // are passed to SearchMessages, which handles any deeper levels itself.
                foreach (TreeNode rootNode in treeViewSearch.Nodes)
                {
                    this.Selected = false;
                    IsNodeSelected(rootNode);
                    if (this.Selected == true)
                    {
                        foreach (TreeNode tempNode in rootNode.Nodes)
                        {
                            this.Selected = false;
                            IsNodeSelected(rootNode);
                            if (this.Selected == true)
                            {
                                SearchMessages(tempNode);
                            }
                        }
                    }

                }
                // The busy image is hidden once every root has been walked, before the count is
                // shown.
                this.Invoke((MethodInvoker)delegate { this.SearchImage.Visible = false; });
                if (this.searchResultList.Count > 0)
                {
                    MessageBox.Show(this.searchResultList.Count.ToString() + " Messages Found!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("No Results Found!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Stop is disabled on the UI thread once the search finishes normally.
                this.Invoke((MethodInvoker)delegate { this.buttonStop.Enabled = false; });
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Search Messages
        /// <summary>
        /// Reads the view of a ticked node, then recurses into the node's children whether it is
        /// ticked or not. Errors are swallowed, so one failing node ends only its own part of the
        /// walk.
        /// </summary>
        private void SearchMessages(TreeNode Node)
        {
            try
            {
                // The node's Tag must hold an NSFInfo. The database file comes from its File
                // property.
                NSFInfo Nsf = (NSFInfo)Node.Tag;
                string name;
                if (Nsf.Title != null)
                    name = Nsf.Title;
                else
                    name = Node.Text;
                folderId = Node.Name;
                // An unticked node is not read, but its children are still visited below, because
                // a descendant may be ticked.
                if (Node.Checked)
                {

                    #region Read Messages
                    #region Read Msgs Cases
                    if (folderId != "")
                    {
                        // Opens the database file named in the node's NSFInfo.
                        NSFDatabase = this.Session.GetDatabase("", Nsf.File, false);
                        Domino.NotesView NsfView = NSFDatabase.GetView(folderId);
                        // Walks the view from its first document until GetNextDocument returns
                        // null.
                        Domino.NotesDocument EmailDocument = NsfView.GetFirstDocument();
                        while (EmailDocument != null)
                        {
                            try
                            {
                                MapiMessage message;
                                // The converter is chosen by the first test that matches. A node
                                // text containing "Calendar" gives a calendar item. Otherwise a
                                // file name containing "notebook" gives a note, a node name
                                // containing "To do's" gives a task, and anything else is read as
                                // mail.
                                if (Node.Text.Contains("Calendar"))
                                {
                                    message = NSF.ToMapiCalendar(EmailDocument);
                                }
                                else if (System.IO.Path.GetFileName(Nsf.File).Contains("notebook"))
                                {
                                    message = NSF.ToMapiNote(EmailDocument);
                                }
                                else if (Node.Name.Contains("To do's"))
                                {
                                    message = NSF.ToMapiTask(EmailDocument);
                                }
                                else
                                {
                                    message = NSF.ToMapiMessage(EmailDocument);
                                }

                                try
                                {
                                    // The seven criteria radio buttons share one group box, so
                                    // WinForms keeps at most one of them checked. As a result, at
                                    // most one branch below runs for each message. Each branch
                                    // adds the message through BuildList on the UI thread when it
                                    // matches.
                                    if (radioButtonTo.Checked == true && radioButtonFrom.Checked == false && radioButtonSubject.Checked == false
                                && receivedBefore.Checked == false && receivedAfter.Checked == false
                                && receivedOn.Checked == false && hasAttachments.Checked == false)
                                    {
                                        // Case-insensitive substring test on the display-to text.
                                        // For example, "ann" matches "Joanne Smith". An empty box
                                        // matches every message, because every string contains the
                                        // empty string.
                                        if (message.DisplayTo.ToLower().Contains(TO.Text.ToLower()))
                                        {
                                            this.Invoke((MethodInvoker)delegate { mailList.Items.Add(BuildList(message)); });
                                        }
                                    }
                                    else if (radioButtonTo.Checked == false && radioButtonFrom.Checked == true && radioButtonSubject.Checked == false
                                && receivedBefore.Checked == false && receivedAfter.Checked == false
                                && receivedOn.Checked == false && hasAttachments.Checked == false)
                                    {
                                        // Tests the sender name when it is present, and the sender
                                        // email address only when the name is null.
                                        if (message.SenderName != null ? message.SenderName.ToLower().Contains(From.Text.ToLower()) : message.SenderEmailAddress.ToLower().Contains(From.Text.ToLower()))
                                        {
                                            this.Invoke((MethodInvoker)delegate { mailList.Items.Add(BuildList(message)); });
                                        }
                                    }
                                    else if (radioButtonTo.Checked == false && radioButtonFrom.Checked == false && radioButtonSubject.Checked == true && receivedBefore.Checked == false && receivedAfter.Checked == false
                                && receivedOn.Checked == false && hasAttachments.Checked == false)
                                    {
                                        // Case-insensitive substring test on the subject.
                                        if (message.Subject.ToLower().Contains(this.Subject.Text.ToLower()))
                                        {
                                            this.Invoke((MethodInvoker)delegate { mailList.Items.Add(BuildList(message)); });
                                        }
                                    }
                                    else if (radioButtonTo.Checked == false && radioButtonFrom.Checked == false && radioButtonSubject.Checked == false
                                && receivedBefore.Checked == true && receivedAfter.Checked == false
                                && receivedOn.Checked == false && hasAttachments.Checked == false)
                                    {
                                        // Strictly earlier than the picker's value, which includes
                                        // the picker's time of day.
                                        if (message.DeliveryTime < dateTimeBefore.Value)
                                        {
                                            this.Invoke((MethodInvoker)delegate { mailList.Items.Add(BuildList(message)); });
                                        }
                                    }
                                    else if (radioButtonTo.Checked == false && radioButtonFrom.Checked == false && radioButtonSubject.Checked == false
                                && receivedBefore.Checked == false && receivedAfter.Checked == true
                                && receivedOn.Checked == false && hasAttachments.Checked == false)
                                    {
                                        // Strictly later than the picker's value, including its
                                        // time of day.
                                        if (message.DeliveryTime > dateTimeAfter.Value)
                                        {
                                            this.Invoke((MethodInvoker)delegate { mailList.Items.Add(BuildList(message)); });
                                        }
                                    }
                                    else if (radioButtonTo.Checked == false && radioButtonFrom.Checked == false && radioButtonSubject.Checked == false
                                && receivedBefore.Checked == false && receivedAfter.Checked == false
                                && receivedOn.Checked == true && hasAttachments.Checked == false)
                                    {
                                        // Comparing long date strings ignores the time of day. For
                                        // example, a message delivered on 5 March at 10:00 matches
                                        // a picker set to 5 March at 16:30.
                                        if (message.DeliveryTime.ToLongDateString() == dateTimeOn.Value.ToLongDateString())
                                        {
                                            this.Invoke((MethodInvoker)delegate { mailList.Items.Add(BuildList(message)); });
                                        }
                                    }
                                    else if (radioButtonTo.Checked == false && radioButtonFrom.Checked == false && radioButtonSubject.Checked == false
                                && receivedBefore.Checked == false && receivedAfter.Checked == false
                                && receivedOn.Checked == false && hasAttachments.Checked == true)
                                    {
                                        // Matches on the attachment flag of the converted message.
                                        // The attachment count itself is not checked.
                                        if (message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH) == true)
                                        {
                                            this.Invoke((MethodInvoker)delegate { mailList.Items.Add(BuildList(message)); });
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                            catch (Exception)
                            {
                                // If a document fails to convert, the walk moves on to the next
                                // document instead of ending the view.
                                EmailDocument = NsfView.GetNextDocument(EmailDocument);
                                continue;
                            }
                            EmailDocument = NsfView.GetNextDocument(EmailDocument);
                        }
                    }
                    #endregion
                    #endregion
                    #region Sub Folders Recursion
                    //Iterate Node if SubFolder Exists
                    if (Node.Nodes.Count > 0)
                    {
                        foreach (TreeNode childNode in Node.Nodes)
                        {
                            this.Selected = false;
                            IsNodeSelected(Node);
                            if (this.Selected == true)
                            {
                                SearchMessages(childNode);
                            }
                        }
                    }
                    #endregion
                }
                #region Iterate Nodes Recursively
                else if (Node.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in Node.Nodes)
                    {
                        this.Selected = false;
                        IsNodeSelected(Node);
                        if (this.Selected == true)
                        {
                            SearchMessages(childNode);
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Build List
        /// <summary>
        /// Appends the message to searchResultList before the row is built, so the list and
        /// mailList grow in step even if filling the row fails. Only the icon and subitems set
        /// before a failure appear in that row.
        /// </summary>
        public ListViewItem BuildList(MapiMessage mail)
        {
            this.searchResultList.Add(mail); //Add Mail In List To Use For Search Results
            ListViewItem item = new ListViewItem();
            try
            {
                // The icon index follows the order of the imageListMail keys. Read without an
                // attachment is 0, read with one is 1, unread without one is 2, and unread with
                // one is 3.
                if (mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) == true && mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH) == false)
                {
                    item.ImageIndex = 0;
                }
                else if (mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) == true && mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH) == true)
                {
                    item.ImageIndex = 1;
                }
                else if (mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) == false && mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH) == false)
                {
                    item.ImageIndex = 2;
                }
                else if (mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) == false && mail.Flags.HasFlag(MapiMessageFlags.MSGFLAG_HASATTACH) == true)
                {
                    item.ImageIndex = 3;
                }
                // Subitems fill the FROM, TO, SUBJECT and DATE/TIME columns. The first column
                // holds only the icon.
                item.SubItems.Add(mail.SenderName + "<" + mail.SenderEmailAddress + ">");
                item.SubItems.Add(mail.DisplayTo);
                item.SubItems.Add(mail.Subject);
                item.SubItems.Add(mail.DeliveryTime.ToLongDateString() + " " + mail.DeliveryTime.ToLongTimeString());
            }
            catch (Exception)
            {

            }
            return item;
        }
        #endregion

        #region Search - Mouse Enter
        private void buttonSearch_MouseEnter(object sender, EventArgs e)
        {
            buttonSearch.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
            buttonSearch.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        #region Search - Mouse Leave
        private void buttonSearch_MouseLeave(object sender, EventArgs e)
        {
            buttonSearch.BackColor = System.Drawing.Color.White;
            buttonSearch.ForeColor = System.Drawing.Color.FromArgb(67, 130, 197);
        }
        #endregion

        #endregion

        #region Button Stop - Mouse Click
        /// <summary>
        /// Shows the number of matches found before the abort, which can be a partial count.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            this.SearchImage.Visible = false;
            if (searchThread != null)
            {
                searchThread.Abort();
            }
            if (this.searchResultList.Count > 0)
            {
                MessageBox.Show(this.searchResultList.Count.ToString() + " Messages Found!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("No Results Found!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Button Stop - Mouse Enter
        private void buttonStop_MouseEnter(object sender, EventArgs e)
        {
            buttonStop.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
            buttonStop.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        #region Button Stop - Mouse Leave
        private void buttonStop_MouseLeave(object sender, EventArgs e)
        {
            buttonStop.BackColor = System.Drawing.Color.White;
            buttonStop.ForeColor = System.Drawing.Color.FromArgb(67, 130, 197);
        }
        #endregion

        #region Button New Search - Mouse Click
        /// <summary>
        /// Clears the criteria and the rows, then stops any running search.
        /// </summary>
        private void buttonNewSearch_Click(object sender, EventArgs e)
        {
            this.TO.Text = "";
            this.From.Text = "";
            this.Subject.Text = "";
            this.dateTimeBefore.ResetText();
            this.dateTimeAfter.ResetText();
            this.dateTimeOn.ResetText();
            this.mailList.Items.Clear();
            if (searchThread != null)
            {
                searchThread.Abort();
            }
            // Unticking each root raises AfterCheck, which unticks the whole subtree below it.
            foreach (TreeNode SelectedNode in this.treeViewSearch.Nodes)
            {
                SelectedNode.Checked = false;
            }
        }
        #endregion

        #region Button New Search - Mouse Enter
        private void buttonNewSearch_MouseEnter(object sender, EventArgs e)
        {
            buttonNewSearch.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
            buttonNewSearch.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        #region Button New Search - Mouse Leave
        private void buttonNewSearch_MouseLeave(object sender, EventArgs e)
        {
            buttonNewSearch.BackColor = System.Drawing.Color.White;
            buttonNewSearch.ForeColor = System.Drawing.Color.FromArgb(67, 130, 197);
        }
        #endregion

        #region Tree View - After Check
        /// <summary>
        /// Setting a child's Checked raises AfterCheck again for that child, so a tick or untick
        /// spreads down the whole subtree. Selected is also set here on every change, even when a
        /// node is unticked.
        /// </summary>
        private void treeViewSearch_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.SearchImage.Visible = false;
            this.Selected = true;
            // The top node is left out of CheckedNodeList. A name is added only once, after its
            // count suffix is trimmed.
            if (e.Node != treeViewSearch.TopNode && !CheckedNodeList.Contains(e.Node.Text.TrimEnd(EntryCountChars)))
            {
                CheckedNodeList.Add(e.Node.Text.TrimEnd(EntryCountChars));
            }
            foreach (TreeNode tn in e.Node.Nodes)
            {
                tn.Checked = e.Node.Checked;
            }
        }
        #endregion

        #region To - Radio Button - CheckedChanged
        /// <summary>
        /// Each criteria radio button enables only its own input. This matches the designer, which
        /// starts with TO checked and enabled and the other inputs disabled.
        /// </summary>
        private void radioButtonTo_CheckedChanged(object sender, EventArgs e)
        {
            TO.Enabled = radioButtonTo.Checked;
        }
        #endregion

        #region From - Radio Button - CheckedChanged
        private void radioButtonFrom_CheckedChanged(object sender, EventArgs e)
        {
            From.Enabled = radioButtonFrom.Checked;
        }
        #endregion

        #region Subject - Radio Button - CheckedChanged
        private void radioButtonSubject_CheckedChanged(object sender, EventArgs e)
        {
            Subject.Enabled = radioButtonSubject.Checked;
        }
        #endregion

        #region Received Before - Radio Button - CheckedChanged
        private void receivedBefore_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeBefore.Enabled = receivedBefore.Checked;
        }
        #endregion

        #region Received After - Radio Button - CheckedChanged
        private void receivedAfter_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeAfter.Enabled = receivedAfter.Checked;
        }
        #endregion

        #region Received On - Radio Button - CheckedChanged
        private void receivedOn_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeOn.Enabled = receivedOn.Checked;
        }
        #endregion

        #region Save MSG - Context Menu
        private void saveAsMSGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.Demo)
            {
                ActivateNow activateNow = new ActivateNow();
                activateNow.ShowDialog();
                return;
            }
            if (mailList.SelectedItems.Count == 0)
            {
                return;
            }
            // The selected row's index is also its message's index in searchResultList, since
            // BuildList adds to both in the same order.
            MapiMessage message = searchResultList[mailList.Items.IndexOf(mailList.SelectedItems[0])];
            // Characters not allowed in Windows file names are replaced, e.g. "Re: Plan" becomes
            // "Re- Plan". A message without a subject gives an empty name.
            string fileName = message.Subject ?? "";
            foreach (char ch in "\\/:*?\"<>|")
            {
                fileName = fileName.Replace(ch, '-');
            }
            // The dialog starts with the cleaned subject as the file name and offers only the .msg
            // type.
            saveFileDialog.FileName = fileName;
            saveFileDialog.Filter = ".msg|*.msg";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                message.Save(saveFileDialog.FileName);
            }
        }
        #endregion

        #region Cancel - Mouse Enter
        private void btnCancel_MouseEnter(object sender, EventArgs e)
        {
            btnCancel.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
            btnCancel.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        #region Cancel - Mouse Leave
        private void btnCancel_MouseLeave(object sender, EventArgs e)
        {
            btnCancel.BackColor = System.Drawing.Color.White;
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(67, 130, 197);
        }
        #endregion

        #region Cancel - Mouse Click
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Export - Mouse Enter
        private void btnExport_MouseEnter(object sender, EventArgs e)
        {
            btnExport.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
            btnExport.ForeColor = System.Drawing.Color.White;
        }
        #endregion

        #region Export - Mouse Leave
        private void btnExport_MouseLeave(object sender, EventArgs e)
        {
            btnExport.BackColor = System.Drawing.Color.White;
            btnExport.ForeColor = System.Drawing.Color.FromArgb(67, 130, 197);
        }
        #endregion

        #region Export - Mouse Click
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The button is disabled while the export dialog is open and enabled again afterwards,
            // even if an exception is swallowed.
            this.btnExport.Enabled = false;
            try
            {
                if (this.mailList.CheckedItems.Count <= 0)
                {
                    MessageBox.Show("Please Select Atleast One Message To Export!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (this.searchResultList.Count <= 0)
                {
                    MessageBox.Show("No Messages to Export!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    List<MapiMessage> ExportResult = new List<MapiMessage>();
                    // Each ticked row index picks the message at the same position in
                    // searchResultList.
                    foreach (int index in this.mailList.CheckedIndices)
                    {
                        ExportResult.Add(this.searchResultList[index]);
                    }
                    ExportSelected export = new ExportSelected(ExportResult);
                    export.ShowDialog();
                }
            }
            catch (Exception)
            {

            }
            this.btnExport.Enabled = true;
        }
        #endregion

        #region Checkbox Selectall - CheckedChanged
        /// <summary>
        /// Ticks or unticks every row to match the Select All box.
        /// </summary>
        private void checkBoxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in mailList.Items)
            {
                item.Checked = checkBoxSelectAll.Checked;
            }
        }
        #endregion

        #region Is Selected
        /// <summary>
        /// Sets Selected when this node or any node below it is ticked. It never clears the flag,
        /// and it stops descending at the first ticked node on a branch.
        /// </summary>
        private void IsNodeSelected(TreeNode Node)
        {
            if (Node.Checked)
            {
                this.Selected = true;
            }
            else if (Node.Nodes.Count > 0)
            {
                foreach (TreeNode tempNode in Node.Nodes)
                {
                    IsNodeSelected(tempNode);
                }
            }
        }
        #endregion

        #region OtherCode - Resources And Components
        #region Disposing Resources
        /// <summary>
        /// Disposes the designer's components container, which owns the image lists and the context
        /// menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Components
        /// <summary>
        /// Builds and places the controls and wires their events. The imageListMail key order must
        /// stay in step with the icon indices used by BuildList, and AcceptButton makes Enter start
        /// a search.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchMails));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewSearch = new System.Windows.Forms.TreeView();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            this.SearchImage = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxSearch = new System.Windows.Forms.GroupBox();
            this.radioButtonSubject = new System.Windows.Forms.RadioButton();
            this.TO = new System.Windows.Forms.TextBox();
            this.From = new System.Windows.Forms.TextBox();
            this.Subject = new System.Windows.Forms.TextBox();
            this.receivedBefore = new System.Windows.Forms.RadioButton();
            this.receivedOn = new System.Windows.Forms.RadioButton();
            this.dateTimeOn = new System.Windows.Forms.DateTimePicker();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.radioButtonTo = new System.Windows.Forms.RadioButton();
            this.receivedAfter = new System.Windows.Forms.RadioButton();
            this.dateTimeAfter = new System.Windows.Forms.DateTimePicker();
            this.buttonStop = new System.Windows.Forms.Button();
            this.radioButtonFrom = new System.Windows.Forms.RadioButton();
            this.buttonNewSearch = new System.Windows.Forms.Button();
            this.dateTimeBefore = new System.Windows.Forms.DateTimePicker();
            this.hasAttachments = new System.Windows.Forms.RadioButton();
            this.btnExport = new System.Windows.Forms.Button();
            this.mailList = new System.Windows.Forms.ListView();
            this.columnHeader0 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveAsMSGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListMail = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchImage)).BeginInit();
            this.groupBoxSearch.SuspendLayout();
            this.contextMenuExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewSearch);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxSelectAll);
            this.splitContainer1.Panel2.Controls.Add(this.SearchImage);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxSearch);
            this.splitContainer1.Panel2.Controls.Add(this.btnExport);
            this.splitContainer1.Panel2.Controls.Add(this.mailList);
            this.splitContainer1.Size = new System.Drawing.Size(1171, 681);
            this.splitContainer1.SplitterDistance = 337;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeViewSearch
            // 
            this.treeViewSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewSearch.CheckBoxes = true;
            this.treeViewSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewSearch.ImageIndex = 2;
            this.treeViewSearch.ImageList = this.imageListTree;
            this.treeViewSearch.Location = new System.Drawing.Point(0, 0);
            this.treeViewSearch.Margin = new System.Windows.Forms.Padding(4);
            this.treeViewSearch.Name = "treeViewSearch";
            this.treeViewSearch.SelectedImageIndex = 1;
            this.treeViewSearch.ShowNodeToolTips = true;
            this.treeViewSearch.Size = new System.Drawing.Size(337, 681);
            this.treeViewSearch.TabIndex = 0;
            this.treeViewSearch.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSearch_AfterCheck);
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "desktop.png");
            this.imageListTree.Images.SetKeyName(1, "folder_open.png");
            this.imageListTree.Images.SetKeyName(2, "folder_close.PNG");
            this.imageListTree.Images.SetKeyName(3, "nsf-icon.png");
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.AutoSize = true;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(17, 318);
            this.checkBoxSelectAll.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(18, 17);
            this.checkBoxSelectAll.TabIndex = 2;
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            this.checkBoxSelectAll.CheckedChanged += new System.EventHandler(this.checkBoxSelectAll_CheckedChanged);
            // 
            // SearchImage
            // 
            this.SearchImage.Image = ((System.Drawing.Image)(resources.GetObject("SearchImage.Image")));
            this.SearchImage.Location = new System.Drawing.Point(7, 615);
            this.SearchImage.Margin = new System.Windows.Forms.Padding(4);
            this.SearchImage.Name = "SearchImage";
            this.SearchImage.Size = new System.Drawing.Size(224, 60);
            this.SearchImage.TabIndex = 34;
            this.SearchImage.TabStop = false;
            this.SearchImage.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(459, 628);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(140, 41);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.MouseEnter += new System.EventHandler(this.btnCancel_MouseEnter);
            this.btnCancel.MouseLeave += new System.EventHandler(this.btnCancel_MouseLeave);
            // 
            // groupBoxSearch
            // 
            this.groupBoxSearch.AutoSize = true;
            this.groupBoxSearch.Controls.Add(this.radioButtonSubject);
            this.groupBoxSearch.Controls.Add(this.TO);
            this.groupBoxSearch.Controls.Add(this.From);
            this.groupBoxSearch.Controls.Add(this.Subject);
            this.groupBoxSearch.Controls.Add(this.receivedBefore);
            this.groupBoxSearch.Controls.Add(this.receivedOn);
            this.groupBoxSearch.Controls.Add(this.dateTimeOn);
            this.groupBoxSearch.Controls.Add(this.buttonSearch);
            this.groupBoxSearch.Controls.Add(this.radioButtonTo);
            this.groupBoxSearch.Controls.Add(this.receivedAfter);
            this.groupBoxSearch.Controls.Add(this.dateTimeAfter);
            this.groupBoxSearch.Controls.Add(this.buttonStop);
            this.groupBoxSearch.Controls.Add(this.radioButtonFrom);
            this.groupBoxSearch.Controls.Add(this.buttonNewSearch);
            this.groupBoxSearch.Controls.Add(this.dateTimeBefore);
            this.groupBoxSearch.Controls.Add(this.hasAttachments);
            this.groupBoxSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSearch.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSearch.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxSearch.Name = "groupBoxSearch";
            this.groupBoxSearch.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxSearch.Size = new System.Drawing.Size(829, 295);
            this.groupBoxSearch.TabIndex = 18;
            this.groupBoxSearch.TabStop = false;
            this.groupBoxSearch.Text = "Search Criteria";
            // 
            // radioButtonSubject
            // 
            this.radioButtonSubject.AutoSize = true;
            this.radioButtonSubject.Location = new System.Drawing.Point(11, 159);
            this.radioButtonSubject.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonSubject.Name = "radioButtonSubject";
            this.radioButtonSubject.Size = new System.Drawing.Size(91, 21);
            this.radioButtonSubject.TabIndex = 17;
            this.radioButtonSubject.Text = "SUBJECT";
            this.radioButtonSubject.UseVisualStyleBackColor = true;
            this.radioButtonSubject.CheckedChanged += new System.EventHandler(this.radioButtonSubject_CheckedChanged);
            // 
            // TO
            // 
            this.TO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TO.Location = new System.Drawing.Point(111, 30);
            this.TO.Margin = new System.Windows.Forms.Padding(4);
            this.TO.Name = "TO";
            this.TO.Size = new System.Drawing.Size(535, 30);
            this.TO.TabIndex = 1;
            // 
            // From
            // 
            this.From.Enabled = false;
            this.From.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.From.Location = new System.Drawing.Point(112, 90);
            this.From.Margin = new System.Windows.Forms.Padding(4);
            this.From.Name = "From";
            this.From.Size = new System.Drawing.Size(533, 30);
            this.From.TabIndex = 1;
            // 
            // Subject
            // 
            this.Subject.Enabled = false;
            this.Subject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Subject.Location = new System.Drawing.Point(111, 153);
            this.Subject.Margin = new System.Windows.Forms.Padding(4);
            this.Subject.Name = "Subject";
            this.Subject.Size = new System.Drawing.Size(535, 30);
            this.Subject.TabIndex = 1;
            // 
            // receivedBefore
            // 
            this.receivedBefore.AutoSize = true;
            this.receivedBefore.Location = new System.Drawing.Point(11, 203);
            this.receivedBefore.Margin = new System.Windows.Forms.Padding(4);
            this.receivedBefore.Name = "receivedBefore";
            this.receivedBefore.Size = new System.Drawing.Size(134, 21);
            this.receivedBefore.TabIndex = 17;
            this.receivedBefore.Text = "Received Before";
            this.receivedBefore.UseVisualStyleBackColor = true;
            this.receivedBefore.CheckedChanged += new System.EventHandler(this.receivedBefore_CheckedChanged);
            // 
            // receivedOn
            // 
            this.receivedOn.AutoSize = true;
            this.receivedOn.Location = new System.Drawing.Point(421, 206);
            this.receivedOn.Margin = new System.Windows.Forms.Padding(4);
            this.receivedOn.Name = "receivedOn";
            this.receivedOn.Size = new System.Drawing.Size(111, 21);
            this.receivedOn.TabIndex = 15;
            this.receivedOn.Text = "Received On";
            this.receivedOn.UseVisualStyleBackColor = true;
            this.receivedOn.CheckedChanged += new System.EventHandler(this.receivedOn_CheckedChanged);
            // 
            // dateTimeOn
            // 
            this.dateTimeOn.Enabled = false;
            this.dateTimeOn.Location = new System.Drawing.Point(541, 203);
            this.dateTimeOn.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimeOn.Name = "dateTimeOn";
            this.dateTimeOn.Size = new System.Drawing.Size(265, 22);
            this.dateTimeOn.TabIndex = 14;
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSearch.ForeColor = System.Drawing.Color.White;
            this.buttonSearch.Location = new System.Drawing.Point(665, 26);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(140, 38);
            this.buttonSearch.TabIndex = 12;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.MouseEnter += new System.EventHandler(this.buttonSearch_MouseEnter);
            this.buttonSearch.MouseLeave += new System.EventHandler(this.buttonSearch_MouseLeave);
            // 
            // radioButtonTo
            // 
            this.radioButtonTo.AutoSize = true;
            this.radioButtonTo.Checked = true;
            this.radioButtonTo.Location = new System.Drawing.Point(17, 34);
            this.radioButtonTo.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonTo.Name = "radioButtonTo";
            this.radioButtonTo.Size = new System.Drawing.Size(49, 21);
            this.radioButtonTo.TabIndex = 15;
            this.radioButtonTo.TabStop = true;
            this.radioButtonTo.Text = "TO";
            this.radioButtonTo.UseVisualStyleBackColor = true;
            this.radioButtonTo.CheckedChanged += new System.EventHandler(this.radioButtonTo_CheckedChanged);
            // 
            // receivedAfter
            // 
            this.receivedAfter.AutoSize = true;
            this.receivedAfter.Location = new System.Drawing.Point(12, 251);
            this.receivedAfter.Margin = new System.Windows.Forms.Padding(4);
            this.receivedAfter.Name = "receivedAfter";
            this.receivedAfter.Size = new System.Drawing.Size(122, 21);
            this.receivedAfter.TabIndex = 15;
            this.receivedAfter.Text = "Received After";
            this.receivedAfter.UseVisualStyleBackColor = true;
            this.receivedAfter.CheckedChanged += new System.EventHandler(this.receivedAfter_CheckedChanged);
            // 
            // dateTimeAfter
            // 
            this.dateTimeAfter.Enabled = false;
            this.dateTimeAfter.Location = new System.Drawing.Point(151, 250);
            this.dateTimeAfter.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimeAfter.Name = "dateTimeAfter";
            this.dateTimeAfter.Size = new System.Drawing.Size(265, 22);
            this.dateTimeAfter.TabIndex = 14;
            // 
            // buttonStop
            // 
            this.buttonStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.buttonStop.Enabled = false;
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.ForeColor = System.Drawing.Color.White;
            this.buttonStop.Location = new System.Drawing.Point(665, 86);
            this.buttonStop.Margin = new System.Windows.Forms.Padding(4);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(140, 38);
            this.buttonStop.TabIndex = 12;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonStop.MouseEnter += new System.EventHandler(this.buttonStop_MouseEnter);
            this.buttonStop.MouseLeave += new System.EventHandler(this.buttonStop_MouseLeave);
            // 
            // radioButtonFrom
            // 
            this.radioButtonFrom.AutoSize = true;
            this.radioButtonFrom.Location = new System.Drawing.Point(16, 95);
            this.radioButtonFrom.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonFrom.Name = "radioButtonFrom";
            this.radioButtonFrom.Size = new System.Drawing.Size(69, 21);
            this.radioButtonFrom.TabIndex = 15;
            this.radioButtonFrom.Text = "FROM";
            this.radioButtonFrom.UseVisualStyleBackColor = true;
            this.radioButtonFrom.CheckedChanged += new System.EventHandler(this.radioButtonFrom_CheckedChanged);
            // 
            // buttonNewSearch
            // 
            this.buttonNewSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.buttonNewSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNewSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNewSearch.ForeColor = System.Drawing.Color.White;
            this.buttonNewSearch.Location = new System.Drawing.Point(665, 146);
            this.buttonNewSearch.Margin = new System.Windows.Forms.Padding(4);
            this.buttonNewSearch.Name = "buttonNewSearch";
            this.buttonNewSearch.Size = new System.Drawing.Size(140, 38);
            this.buttonNewSearch.TabIndex = 12;
            this.buttonNewSearch.Text = "New Search";
            this.buttonNewSearch.UseVisualStyleBackColor = false;
            this.buttonNewSearch.Click += new System.EventHandler(this.buttonNewSearch_Click);
            this.buttonNewSearch.MouseEnter += new System.EventHandler(this.buttonNewSearch_MouseEnter);
            this.buttonNewSearch.MouseLeave += new System.EventHandler(this.buttonNewSearch_MouseLeave);
            // 
            // dateTimeBefore
            // 
            this.dateTimeBefore.Enabled = false;
            this.dateTimeBefore.Location = new System.Drawing.Point(151, 203);
            this.dateTimeBefore.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimeBefore.Name = "dateTimeBefore";
            this.dateTimeBefore.Size = new System.Drawing.Size(265, 22);
            this.dateTimeBefore.TabIndex = 14;
            // 
            // hasAttachments
            // 
            this.hasAttachments.AutoSize = true;
            this.hasAttachments.Location = new System.Drawing.Point(424, 251);
            this.hasAttachments.Margin = new System.Windows.Forms.Padding(4);
            this.hasAttachments.Name = "hasAttachments";
            this.hasAttachments.Size = new System.Drawing.Size(136, 21);
            this.hasAttachments.TabIndex = 15;
            this.hasAttachments.Text = "Has Attachments";
            this.hasAttachments.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(146)))), ((int)(((byte)(161)))));
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.Location = new System.Drawing.Point(671, 628);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(140, 41);
            this.btnExport.TabIndex = 33;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnExport_MouseEnter);
            this.btnExport.MouseLeave += new System.EventHandler(this.btnExport_MouseLeave);
            // 
            // mailList
            // 
            this.mailList.AllowColumnReorder = true;
            this.mailList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mailList.CheckBoxes = true;
            this.mailList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader0,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.mailList.ContextMenuStrip = this.contextMenuExport;
            this.mailList.FullRowSelect = true;
            this.mailList.GridLines = true;
            this.mailList.HideSelection = false;
            this.mailList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mailList.Location = new System.Drawing.Point(11, 308);
            this.mailList.Margin = new System.Windows.Forms.Padding(4);
            this.mailList.MultiSelect = false;
            this.mailList.Name = "mailList";
            this.mailList.ShowItemToolTips = true;
            this.mailList.Size = new System.Drawing.Size(803, 305);
            this.mailList.SmallImageList = this.imageListMail;
            this.mailList.TabIndex = 1;
            this.mailList.UseCompatibleStateImageBehavior = false;
            this.mailList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader0
            // 
            this.columnHeader0.Text = "";
            this.columnHeader0.Width = 40;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "FROM";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "TO";
            this.columnHeader2.Width = 130;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "SUBJECT";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "DATE/TIME";
            this.columnHeader4.Width = 220;
            // 
            // contextMenuExport
            // 
            this.contextMenuExport.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsMSGToolStripMenuItem});
            this.contextMenuExport.Name = "contextMenuExport";
            this.contextMenuExport.Size = new System.Drawing.Size(169, 30);
            // 
            // saveAsMSGToolStripMenuItem
            // 
            this.saveAsMSGToolStripMenuItem.Image = global::TeldeRen.Properties.Resources.Save;
            this.saveAsMSGToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.saveAsMSGToolStripMenuItem.Name = "saveAsMSGToolStripMenuItem";
            this.saveAsMSGToolStripMenuItem.Size = new System.Drawing.Size(168, 26);
            this.saveAsMSGToolStripMenuItem.Text = "Save As MSG";
            this.saveAsMSGToolStripMenuItem.Click += new System.EventHandler(this.saveAsMSGToolStripMenuItem_Click);
            // 
            // imageListMail
            // 
            this.imageListMail.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMail.ImageStream")));
            this.imageListMail.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMail.Images.SetKeyName(0, "Read.png");
            this.imageListMail.Images.SetKeyName(1, "Read_Attachment.png");
            this.imageListMail.Images.SetKeyName(2, "Unread.png");
            this.imageListMail.Images.SetKeyName(3, "Unread_Attachment.png");
            // 
            // SearchMails
            // 
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1171, 681);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchMails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Search Mail(s)";
            this.Load += new System.EventHandler(this.SearchMails_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SearchMails_FormClosed);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SearchImage)).EndInit();
            this.groupBoxSearch.ResumeLayout(false);
            this.groupBoxSearch.PerformLayout();
            this.contextMenuExport.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
