/*
 * Exports a given list of MAPI messages in one chosen format and naming scheme to a chosen folder.
 * The constructor stores the list and preselects both lists. Export checks the folder, lower-cases
 * the format and trims the list for the demo licence. It then shows ExportSelectedMails modally
 * and closes this form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using TreeksLicensingLibrary2.EasyIntegration;

namespace TeldeRen
{
    public partial class ExportSelected : Form
    {
        #region Variables
        /// <summary>
        /// The caller's list is kept by reference, and the demo trimming in btnExport_Click makes a
        /// new list with GetRange instead of shortening this one.
        /// </summary>
        private List<MapiMessage> Messages;
        #endregion

        #region Constructor
        public ExportSelected(List<MapiMessage> messages)
        {
            InitializeComponent();
            FormClosed += Program.ReleaseOwnedForms;
            Messages = messages;
            // Index 0 selects "PST" and "Subject"; with no selection, SelectedItem would be null
            // and ToString in btnExport_Click would throw.
            comboBoxFormat.SelectedIndex = 0;
            comboBoxNaming.SelectedIndex = 0;
        }
        #endregion

        #region Browse - Click
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbxDestinationPath.Text = folderBrowserDialog.SelectedPath;
            }
        }
        #endregion

        #region Export - Click
        /// <summary>
        /// The format list shows the names in capitals; ExportSelectedMails gets them in lower case
        /// ("pst", "eml", ...). The search results' name stands in for the source file and folder.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            string destination = tbxDestinationPath.Text.Trim();
            // A typed path to a folder that does not exist is refused the same way as an empty
            // one.
            if (destination == "" || !Directory.Exists(destination))
            {
                MessageBox.Show("Please Select A Destination Path To Save Converted Files!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string format = comboBoxFormat.SelectedItem.ToString().ToLowerInvariant();
            string naming = comboBoxNaming.SelectedItem.ToString();
            List<MapiMessage> messages = Messages;
            // The demo version hands on at most the first 20 messages.
            TLLInterface tlli = new TLLInterface(TeldeRen.Properties.Resources.a2z_nsf2pst, "YOUR_LICENSE_KEY", false);
            // A null licence also counts as demo; for example, 35 messages become the first 20
            // (indices 0 to 19), while 20 or fewer pass unchanged.
            if ((tlli.MyLicense == null || tlli.MyLicense.IsDemo) && messages.Count > 20)
            {
                messages = messages.GetRange(0, 20);
            }
            // A form shown with ShowDialog is not disposed on close, so the using block releases
            // it once the export dialog returns.
            using (ExportSelectedMails export = new ExportSelectedMails(messages, naming, destination, "Search Results", "Search Results", format))
            {
                export.ShowDialog();
            }
            // This form closes after the export dialog whatever that dialog's result was.
            Close();
        }
        #endregion
    }
}
