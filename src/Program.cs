using System;
using System.Windows.Forms;

namespace TeldeRen
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BulkExport());
        }

        /// <summary>
        /// Under Mono each message box stays among the owned forms of the dialog that showed it.
        /// A dialog left undisposed is then laid out again by its finalizer with its fonts already
        /// finalized, and the program ends with a GDI+ error; dialogs that show message boxes
        /// release their owned forms when they close.
        /// </summary>
        internal static void ReleaseOwnedForms(object sender, FormClosedEventArgs e)
        {
            foreach (Form owned in ((Form)sender).OwnedForms)
            {
                owned.Owner = null;
            }
        }
    }
}
