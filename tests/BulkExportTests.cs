using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using MimeKit;
using Xunit;
using static TeldeRen.Tests.TestData;

namespace TeldeRen.Tests
{
    public class BulkExportTests
    {
        /// <summary>The main window with its handle made, so that export threads can Invoke.</summary>
        private static BulkExport Window()
        {
            BulkExport form = new BulkExport();
            IntPtr handle = form.Handle;
            return form;
        }

        private static DataGridView Grid(BulkExport form)
        {
            return Field<DataGridView>(form, "mailList");
        }

        /// <summary>The folders of a PST stand-in archive, with how many items each holds.</summary>
        private static Dictionary<string, int> PstFolders(string pst)
        {
            using (ZipArchive zip = ZipFile.OpenRead(pst))
            {
                return zip.Entries.Where(e => e.Name != "" && e.FullName.Contains("/")).GroupBy(e => e.FullName.Substring(0, e.FullName.LastIndexOf('/')))
                    .ToDictionary(g => g.Key, g => g.Count());
            }
        }

        [Fact]
        public void OpensAsTheDemoVersion()
        {
            using (BulkExport form = Window())
            {
                Assert.Equal("AlnoRel for NSF to PST v1.2 - Demo Version", form.Text);
                Assert.Equal(7, Grid(form).Columns.Count);
            }
        }

        [Fact]
        public void ExportAfterTheDemoNoticeWritesAPstWithTwentyItemsAFolder()
        {
            string nsf = Database("mail.nsf", View("($Inbox)", Mails(25)), View("($All)", Mails(3)), View("Projects", Mails(1)), View(@"Projects\2020", Mails(2)));
            string destination = NewFolder();
            using (BulkExport form = Window())
            {
                DataGridViewRow row = Grid(form).Rows[Grid(form).Rows.Add(nsf, "1 KB", "PST", true)];
                Field<TextBox>(form, "tbxDestinationPath").Text = destination;

                Answering(() => Call(form, "btnExport_Click", null, EventArgs.Empty), dialog =>
                {
                    ((DemoNotification)dialog).Demo = true;
                    dialog.DialogResult = DialogResult.OK;
                });
                WaitFor(() => "Completed".Equals(row.Cells[4].Value));

                Assert.Equal(100, row.Cells[5].Value);
                Dictionary<string, int> folders = PstFolders(Directory.GetFiles(destination + "/AlnoRel", "*.pst").Single());
                Assert.Equal(20, folders["Inbox"]);
                Assert.Equal(1, folders["Folders/Projects"]);
                Assert.Equal(2, folders["Folders/Projects/2020"]);
                Assert.DoesNotContain("All", folders.Keys);
            }
        }

        [Fact]
        public void AnAddressBookGoesToContactsWithTwentyInTheDemo()
        {
            string[] people = Enumerable.Range(1, 25).Select(i => Person("Person", i.ToString())).ToArray();
            // Nested views: "People" stands for no view, "Clients" is a view with a subview.
            string nsf = Database("names.nsf", View("($Contacts)", people), View(@"People\Staff", Person("Cy", "Park")),
                View("Clients", Person("Dee", "Fox")), View(@"Clients\Old", Person("Eve", "Ng")));
            string pst = Path.Combine(NewFolder(), "names.pst");
            using (BulkExport form = Window())
            {
                DataGridViewRow row = Grid(form).Rows[Grid(form).Rows.Add(nsf, "1 KB", "PST", false)];

                form.StartPSTExport(nsf, pst, row.Cells[4], row.Cells[5], false);

                Assert.Equal(23, PstFolders(pst)["Contacts"]);
            }
        }

        [Fact]
        public void FileExportWritesAFolderTreeOfMessagesAndCalendars()
        {
            string appointment = Document(Item("Form", "Appointment"), Item("Subject", "Review: Q1/Q2"), Item("StartDateTime", "2021-03-10T14:00:00", "datetime"), Item("EndDateTime", "2021-03-10T15:00:00", "datetime"));
            string meeting = Document(Item("Form", "Appointment"), Item("Subject", "Plan"), Item("StartDateTime", "2021-03-11T09:00:00", "datetime"));
            string nsf = Database("mail.nsf", View("($Inbox)", Mails(25)), View("($Calendar)", appointment), View(@"Projects\2020", Mails(1)),
                "<view name=\"Meetings\" calendar=\"true\">" + meeting + "</view>");
            string destination = NewFolder();
            using (BulkExport form = Window())
            {
                DataGridViewRow row = Grid(form).Rows[Grid(form).Rows.Add(nsf, "1 KB", "EML", false)];

                form.StartAllExport(nsf, destination, row.Cells[4], row.Cells[5], "EML", false);

                List<string> files = Files(destination + "/mail");
                Assert.Equal(20, files.Count(f => f.StartsWith("Inbox/") && f.EndsWith(".eml")));
                Assert.Contains("Calendar/Review- Q1-Q2.ics", files);
                Assert.Contains("Folders/Projects/2020/Mail 1.eml", files);
                Assert.Contains("Folders/Meetings/Plan.ics", files);
                MimeMessage mail = MimeMessage.Load(destination + "/mail/Inbox/Mail 3.eml");
                Assert.Equal("ann@acme.example", mail.From.Mailboxes.Single().Address);
                Assert.Equal("Body 3", mail.TextBody.Trim());
                Assert.Equal("Completed", row.Cells[4].Value);
            }
        }

        [Fact]
        public void AnAddressBookGoesToAVcfFileAContactWithoutOverwriting()
        {
            string nsf = Database("names.nsf", View("($Contacts)", Person("Ann", "Lee"), Person("Ann", "Lee")));
            string destination = NewFolder();
            using (BulkExport form = Window())
            {
                DataGridViewRow row = Grid(form).Rows[Grid(form).Rows.Add(nsf, "1 KB", "EML", false)];

                form.StartAllExport(nsf, destination, row.Cells[4], row.Cells[5], "EML", false);

                Assert.Equal(new[] { "Contacts/Ann Lee (1).vcf", "Contacts/Ann Lee.vcf" }, Files(destination + "/names"));
            }
        }

        [Fact]
        public void FilesFoundUnderAFolderAreAddedOnceWithTheirSize()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(folder + "/sub");
            File.WriteAllText(folder + "/a.nsf", new string('x', 3000));
            File.WriteAllText(folder + "/sub/b.NSF", "");
            File.WriteAllText(folder + "/c.txt", "");
            using (BulkExport form = Window())
            {
                Grid(form).Rows.Add(folder + "/a.nsf", "2 KB", "PST", true);

                Answering(() => Call(form, "btnSearch_Click", null, EventArgs.Empty), dialog =>
                {
                    Field<TextBox>(dialog, "tbxFolderPath").Text = folder;
                    Call(dialog, "btnSearch_Click", null, EventArgs.Empty);
                    Call(dialog, "btnOK_Click", null, EventArgs.Empty);
                });

                Assert.Equal(new object[] { folder + "/a.nsf", folder + "/sub/b.NSF", null }, Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("0 KB", Grid(form).Rows[1].Cells[1].Value);
            }
        }

        [Fact]
        public void ASearchOfAFolderWithoutNsfFilesSaysSo()
        {
            using (BrowseDialog dialog = new BrowseDialog())
            {
                Field<TextBox>(dialog, "tbxFolderPath").Text = NewFolder();

                List<string> texts = Answering(() => Call(dialog, "btnSearch_Click", null, EventArgs.Empty));

                Assert.Equal(new[] { "No NSF Files Found In The Selected Folder!" }, texts);
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedRow()
        {
            using (BulkExport form = Window())
            {
                Grid(form).Rows.Add("a.nsf", "1 KB", "PST", true);
                Grid(form).Rows.Add("b.nsf", "1 KB", "PST", true);
                Grid(form).ClearSelection();
                Grid(form).Rows[0].Selected = true;

                Call(form, "btnDelete_Click", null, EventArgs.Empty);

                Assert.Equal("b.nsf", Grid(form).Rows[0].Cells[0].Value);
                Assert.Equal(2, Grid(form).Rows.Count);
            }
        }

        [Fact]
        public void ClosingAsksFirstAndStaysOpenUnlessConfirmed()
        {
            using (BulkExport form = Window())
            {
                FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);

                List<string> texts = Answering(() => Call(form, "BulkExport_FormClosing", form, closing));

                Assert.Equal(new[] { "Are You Sure! You Want Close This Application." }, texts);
                Assert.True(closing.Cancel);
            }
        }
    }
}
