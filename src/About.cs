/*
 * Shows a fixed About box; its OK button is wired as both Accept and Cancel button and closes the
 * form, so Enter and Escape close it too.
 */
using System;
using System.Windows.Forms;

namespace TeldeRen
{
    public partial class About : Form
    {
        #region Constructor
        public About()
        {
            InitializeComponent();
        }
        #endregion

        #region OK - Click
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
