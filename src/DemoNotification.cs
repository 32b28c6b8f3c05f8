using System;
using System.Windows.Forms;

namespace TeldeRen
{
    public partial class DemoNotification : Form
    {
        #region Properties
        /// <summary>
        /// True when the user goes on with the demo, false when the user chooses to activate.
        /// Only meaningful when ShowDialog returned DialogResult.OK.
        /// </summary>
        public bool Demo { get; set; }
        #endregion

        #region Constructor
        public DemoNotification()
        {
            InitializeComponent();
            Demo = true;
        }
        #endregion

        #region Button Events
        // Setting DialogResult closes the dialog opened with ShowDialog; the window's X gives Cancel.
        private void btnContinueDemo_Click(object sender, EventArgs e)
        {
            Demo = true;
            this.DialogResult = DialogResult.OK;
        }

        private void btnActivateNow_Click(object sender, EventArgs e)
        {
            Demo = false;
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
