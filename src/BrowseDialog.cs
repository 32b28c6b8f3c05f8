/*
 * Searches a chosen folder and its subfolders for .nsf files, lists them pre-checked, and on OK
 * copies the checked paths into NSFFiles. Each Search rebuilds the list, and OK refuses an empty
 * selection, so a DialogResult of OK means NSFFiles holds at least one path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace TeldeRen
{
    public partial class BrowseDialog : Form
    {
        #region Properties
        /// <summary>
        /// The checked paths, filled when OK closes the dialog.
        /// </summary>
        public List<string> NSFFiles { get; private set; }
        #endregion

        #region Constructor
        public BrowseDialog()
        {
            InitializeComponent();
            FormClosed += Program.ReleaseOwnedForms;
            // Starts empty so the property is never null, even when the dialog closes without OK.
            NSFFiles = new List<string>();
        }
        #endregion

        #region Browse - Click
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbxFolderPath.Text = folderBrowserDialog.SelectedPath;
            }
        }
        #endregion

        #region Search - Click
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string folder = tbxFolderPath.Text.Trim();
            // Directory.Exists is also false for a path that cannot be accessed, which gets the
            // same prompt.
            if (folder == "" || !Directory.Exists(folder))
            {
                MessageBox.Show("Please Select A Folder To Search NSF Files!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Cursor = Cursors.WaitCursor;
            List<string> found = new List<string>();
            FindNSFFiles(folder, found);
            clbNSFFiles.BeginUpdate();
            clbNSFFiles.Items.Clear();
            foreach (string file in found)
            {
                // Paths are added checked, so OK straight after Search takes every hit.
                clbNSFFiles.Items.Add(file, true);
            }
            clbNSFFiles.EndUpdate();
            Cursor = Cursors.Default;
            if (found.Count == 0)
            {
                MessageBox.Show("No NSF Files Found In The Selected Folder!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Adds the .nsf files (any letter case) of the folder and of its subfolders. A folder that
        /// cannot be read is passed over.
        /// </summary>
        private void FindNSFFiles(string folder, List<string> found)
        {
            // An exception ends only this folder's scan and keeps what was already added; a
            // subfolder's failure is caught in its own call, so its siblings are still searched.
            try
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    // The ordinal, case-insensitive match accepts MAIL.NSF; GetExtension gives
                    // only the last extension, so mail.nsf.bak is skipped.
                    if (string.Equals(Path.GetExtension(file), ".nsf", StringComparison.OrdinalIgnoreCase))
                    {
                        found.Add(file);
                    }
                }
                foreach (string subFolder in Directory.GetDirectories(folder))
                {
                    // A folder's own files are added before any of its subfolders', so results
                    // stay grouped by folder.
                    FindNSFFiles(subFolder, found);
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region OK - Click
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (clbNSFFiles.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please Select atleast One NSF File!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Cleared first so a second OK click never leaves duplicates.
            NSFFiles.Clear();
            foreach (object item in clbNSFFiles.CheckedItems)
            {
                NSFFiles.Add(item.ToString());
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
