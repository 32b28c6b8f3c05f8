/*
 * Checks the activation form's two refusals, one for an empty key and one for a typed key. Also
 * checks that choosing to activate at the demo notice of a bulk export opens ActivateNow and
 * writes nothing to the destination.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static TeldeRen.Tests.TestData;

namespace TeldeRen.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void ActivationAsksForAKeyAndRefusesATypedOne()
        {
            using (ActivateNow form = new ActivateNow())
            {
                // The first click comes with the key box empty and the second after a key is
                // typed, and both texts are kept in order in one list.
                List<string> texts = Answering(() => Call(form, "btnActivate_Click", null, EventArgs.Empty));
                Field<TextBox>(form, "tbxLicenseKey").Text = "ABCD-1234-EFGH";
                texts.AddRange(Answering(() => Call(form, "btnActivate_Click", null, EventArgs.Empty)));

                Assert.Equal(new[] { "Please Enter A License Key To Activate!", "Invalid License Key! Activation Failed." }, texts);
            }
        }

        [Fact]
        public void ChoosingToActivateAtTheDemoNoticeOpensActivationAndExportsNothing()
        {
            string destination = NewFolder();
            List<Type> shown = new List<Type>();
            using (BulkExport form = new BulkExport())
            {
                DataGridView grid = Field<DataGridView>(form, "mailList");
                // One grid row, in the grid's column order: database path, size text, format and a
                // checked flag.
                grid.Rows.Add(Database("mail.nsf", View("($Inbox)", Mails(1))), "1 KB", "PST", true);
                Field<TextBox>(form, "tbxDestinationPath").Text = destination;

                // The callback receives each dialog shown during the export. At the notice,
                // clearing Demo and answering OK stands for choosing to activate; any other dialog
                // is closed so the call can return.
                Answering(() => Call(form, "btnExport_Click", null, EventArgs.Empty), dialog =>
                {
                    shown.Add(dialog.GetType());
                    if (dialog is DemoNotification)
                    {
                        ((DemoNotification)dialog).Demo = false;
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        dialog.Close();
                    }
                });

                Assert.Equal(new[] { typeof(DemoNotification), typeof(ActivateNow) }, shown);
                // Not even an empty folder is created in the destination.
                Assert.Empty(Directory.GetFileSystemEntries(destination));
            }
        }
    }
}
