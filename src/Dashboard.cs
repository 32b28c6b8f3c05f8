using System;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Domino;
using MailsDaddy;
using TreeksLicensingLibrary2.EasyIntegration;

namespace TeldeRen
{
    /// <summary>
    /// Preview of one NSF file: its folder tree, a folder's items and an item's text. The checked
    /// folders are exported with ExportProgress or searched with SearchMails.
    /// </summary>
    public partial class Dashboard : Form
    {
        #region private fields

        private string NSFFilePath;
        private NotesSession Session;
        private NSFUtility NSF;
        private bool Demo;

        /// <summary>
        /// The values ExportProgress compares, in the order of cmbFormat's items.
        /// </summary>
        private readonly string[] Formats = { "pst", "ics", "vcf", "csv", "smbox", "dmbox", "default", "emlx", "eml", "msg", "html", "mhtml", "rtf" };

        #endregion

        // Constructor

        public Dashboard(string path)
        {
            InitializeComponent();
            FormClosed += Program.ReleaseOwnedForms;
            NSFFilePath = path;
            Session = new Domino.NotesSession();
            Session.Initialize("");
            NSF = new NSFUtility(Session);

            // The same licence check as BulkExport's; the stand-in always says demo.
            TLLInterface tlli = new TLLInterface(TeldeRen.Properties.Resources.a2z_nsf2pst, "YOUR_LICENSE_KEY", false);
            Demo = tlli.MyLicense == null || tlli.MyLicense.IsDemo;

            cmbFormat.SelectedIndex = 0;
            cmbSplitUnit.SelectedIndex = 1;
            Text = "Preview NSF File - " + System.IO.Path.GetFileName(path);
        }

        #region control events

        private void Dashboard_Load(object sender, EventArgs e)
        {
            try
            {
                // The owner is BulkExport (ShowDialog(this)); its GenerateTree builds the nodes
                // ExportProgress and SearchMails expect.
                NotesDatabase NSFDatabase = Session.GetDatabase("", NSFFilePath, false);
                ((BulkExport)Owner).GenerateTree(treeViewMail, NSFDatabase, NSFFilePath);
                treeViewMail.Nodes[0].Expand();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Unable To Read NSF File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                BeginInvoke((MethodInvoker)Close);
            }
        }

        //Checking a node checks its whole subtree
        private void treeViewMail_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode tn in e.Node.Nodes)
            {
                // Setting Checked raises AfterCheck for the child, so this cascades down.
                tn.Checked = e.Node.Checked;
            }
        }

        //Lists the items of the clicked folder
        private void treeViewMail_AfterSelect(object sender, TreeViewEventArgs e)
        {
            listViewItems.Items.Clear();
            tbxBody.Text = "";
            // Only view nodes have a Name; the root and the containers list nothing.
            if (e.Node.Name == "")
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            listViewItems.BeginUpdate();
            try
            {
                NSFInfo Nsf = (NSFInfo)e.Node.Tag;
                NotesView view = Session.GetDatabase("", Nsf.File, false).GetView(e.Node.Name);
                NotesDocument doc = view == null ? null : view.GetFirstDocument();
                while (doc != null)
                {
                    try
                    {
                        MapiMessage message = ToMessage(e.Node, Nsf, doc);
                        ListViewItem item = new ListViewItem(string.IsNullOrEmpty(message.SenderName) ? message.SenderEmailAddress : message.SenderName);
                        item.SubItems.Add(message.Subject);
                        item.SubItems.Add(message.DeliveryTime == DateTime.MinValue ? "" : message.DeliveryTime.ToLongDateString() + " " + message.DeliveryTime.ToLongTimeString());
                        item.Tag = message;
                        listViewItems.Items.Add(item);
                    }
                    catch (Exception) { }
                    doc = view.GetNextDocument(doc);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Unable To Read NSF File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            listViewItems.EndUpdate();
            Cursor = Cursors.Default;
        }

        //Shows the text of the selected item
        private void listViewItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewItems.SelectedItems.Count > 0)
            {
                string body = ((MapiMessage)listViewItems.SelectedItems[0].Tag).Body ?? "";
                tbxBody.Text = body.Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
        }

        private void chkSplit_CheckedChanged(object sender, EventArgs e)
        {
            numSplitSize.Enabled = chkSplit.Checked;
            cmbSplitUnit.Enabled = chkSplit.Checked;
        }

        //Browse to select path to save the resulted files
        private void browseDestination_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbxDestinationPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (tbxDestinationPath.Text == "")
            {
                MessageBox.Show("Please Select A Destination Path To Save Converted Files!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!IsNodeChecked(treeViewMail.Nodes))
            {
                MessageBox.Show("Please Select Atleast One Folder To Export!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // ExportProgress ignores its naming and option arguments, so they are empty.
                ExportProgress export = new ExportProgress(Session, treeViewMail, "", tbxDestinationPath.Text, "", Formats[cmbFormat.SelectedIndex],
                    chkSplit.Checked, numSplitSize.Value, cmbSplitUnit.Text, Demo, chkSkipAll.Checked);
                export.ShowDialog(this);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // SearchMails clones the nodes, so its check boxes start as they are here.
            SearchMails search = new SearchMails(Session, treeViewMail, Demo);
            search.ShowDialog(this);
        }

        #endregion

        #region methods

        /// <summary>
        /// Converts a document by its folder's kind, in the order SearchMails.SearchMessages
        /// tests them, with address books read as contacts.
        /// </summary>
        private MapiMessage ToMessage(TreeNode Node, NSFInfo Nsf, NotesDocument doc)
        {
            string file = System.IO.Path.GetFileName(Nsf.File);
            if (Node.Text.Contains("Calendar"))
                return NSF.ToMapiCalendar(doc);
            else if (file.Contains("notebook"))
                return NSF.ToMapiNote(doc);
            else if (Node.Name.Contains("To do's"))
                return NSF.ToMapiTask(doc);
            else if (file.Contains("names"))
                return NSF.ToMapiContact(doc);
            else
                return NSF.ToMapiMessage(doc);
        }

        private bool IsNodeChecked(TreeNodeCollection Nodes)
        {
            foreach (TreeNode Node in Nodes)
            {
                if (Node.Checked || IsNodeChecked(Node.Nodes))
                    return true;
            }
            return false;
        }

        #endregion
    }
}
