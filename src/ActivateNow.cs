/*
 * Takes a typed license key, checks it through the licensing library and reports success or
 * refusal in a message box. On success the dialog result becomes OK, which closes a modally shown
 * form; on refusal the form stays open for another try.
 */
using System;
using System.Windows.Forms;
using TreeksLicensingLibrary2.EasyIntegration;

namespace TeldeRen
{
    public partial class ActivateNow : Form
    {
        #region Constructor
        public ActivateNow()
        {
            InitializeComponent();
            // Runs the shared handler from Program whenever this form closes, whatever closed it.
            FormClosed += Program.ReleaseOwnedForms;
        }
        #endregion

        #region Activate - Click
        /// <summary>
        /// The key goes to the licence library, the same call BulkExport makes at startup. A
        /// missing licence or a demo licence means the key was refused.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Trimming makes a key of only spaces count as empty, so it is rejected before the
            // library is called.
            string key = tbxLicenseKey.Text.Trim();
            if (key == "")
            {
                MessageBox.Show("Please Enter A License Key To Activate!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            TLLInterface tlli = new TLLInterface(TeldeRen.Properties.Resources.a2z_nsf2pst, key, false);
            if (tlli.MyLicense == null || tlli.MyLicense.IsDemo)
            {
                MessageBox.Show("Invalid License Key! Activation Failed.", "Activation Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                MessageBox.Show("Activation Successful! Please Restart The Application.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
