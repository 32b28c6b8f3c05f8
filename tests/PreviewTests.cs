/*
 * Covers the main window's preview and the export and search windows it opens, using generated
 * Notes databases and the bundled sample mail file. A folder tree is built through BulkExport's
 * GenerateTree, and its nodes are checked by view name. ExportProgress then exports the checked
 * views, and the tests read the written files back with MimeKit, zip and a CSV parser. They pin
 * the folder layout, the cap of twenty items per folder, which system views each format leaves
 * out, mbox nesting and replacement, contact CSV and VCF output, split PST archives, and each
 * search criterion together with the rule of one search at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using Domino;
using MimeKit;
using Xunit;
using static TeldeRen.Tests.TestData;

namespace TeldeRen.Tests
{
    /// <summary>The preview window and what it opens: the export of checked folders and the search.</summary>
    public class PreviewTests
    {
        /// <summary>
        /// Three mails that differ in each searched field. Budget has an attachment and a posted
        /// date, Lunch has a CN= sender, two recipients and only a delivered date, and Report has a
        /// body. Each search case below matches exactly one of them.
        /// </summary>
        private static readonly string Inbox = View("($Inbox)",
            Document(Item("Subject", "Budget"), Item("From", "Ann Lee <ann@acme.example>"), Item("SendTo", "bob@acme.example"),
                Item("PostedDate", "2021-03-05T10:00:00", "datetime"), "<attachment name=\"plan.txt\">cGxhbg==</attachment>"),
            Document(Item("Subject", "Lunch"), Item("From", "CN=Cy Park/O=Acme"), "<item name=\"SendTo\"><value>bob@acme.example</value><value>dee@acme.example</value></item>",
                Item("DeliveredDate", "2021-04-09T12:30:00", "datetime")),
            Document(Item("Subject", "Report"), Item("From", "Dee Fox <dee@acme.example>"), Item("SendTo", "ann@acme.example"),
                Item("PostedDate", "2021-05-01T08:00:00", "datetime"), Item("Body", "Weekly numbers.")));

        /// <summary>The folder tree that the main window builds for the file.</summary>
        private static TreeView Tree(BulkExport owner, string nsf)
        {
            // The exports and searches below go by which nodes are checked.
            TreeView tree = new TreeView { CheckBoxes = true };
            // GenerateTree is private to BulkExport and is called by name. It fills the given tree
            // from the opened database, and the path is passed a second time as its last argument.
            Call(owner, "GenerateTree", tree, new NotesSession().GetDatabase("", nsf, false), nsf);
            return tree;
        }

        private static TreeNode Node(TreeView tree, string name)
        {
            // Find searches the whole tree by node key, so the Notes view name such as "($Inbox)"
            // is used even where the shown text is "Inbox (3)". Single fails if the name is
            // missing or repeated.
            return tree.Nodes.Find(name, true).Single();
        }

        /// <summary>
        /// Exports the views of those names, checked in the file's tree, in the demo, to a new folder
        /// or the one given; after sees the finished window. Gives the destination.
        /// </summary>
        private static string ExportChecked(string nsf, string format, string[] views, bool split = false, decimal size = 0, string destination = null, Action<ExportProgress> after = null)
        {
            // Passing an existing destination lets a second export write over the first export's
            // output.
            destination = destination ?? NewFolder();
            using (BulkExport owner = new BulkExport())
            {
                TreeView tree = Tree(owner, nsf);
                foreach (string view in views)
                    Node(tree, view).Checked = true;

                // Split and size are passed through with "MB" as the unit, and the remaining
                // arguments are fixed for every test.
                using (ExportProgress export = new ExportProgress(new NotesSession(), tree, "", destination, "", format, split, size, "MB", true, true))
                {
                    // ShowDialog runs the whole export and must end with OK. The after callback
                    // then sees the window before it is disposed.
                    Assert.Equal(DialogResult.OK, export.ShowDialog());
                    after?.Invoke(export);
                }
            }
            return destination;
        }

        [Fact]
        public void TheSampleMailFileGivesItsFolderTreeWithCounts()
        {
            using (BulkExport owner = new BulkExport())
            {
                // This test reads the bundled sample file rather than a generated database.
                TreeView tree = Tree(owner, TestData.Sample("mail.nsf"));

                Assert.Equal("mail.nsf", tree.Nodes[0].Text);
                // Texts come depth-first. System views show a friendly name with their count,
                // "Folders" and "To do's" group nested views without a count, and "Projects (1)"
                // holds "2020 (1)".
                Assert.Equal(new[] { "Inbox (3)", "Sent (1)", "Drafts (1)", "All (2)", "Calendar (2)", "Folders", "Projects (1)", "2020 (1)", "To do's", "By Due Date (2)" },
                    Descendants(tree.Nodes[0]));
            }
        }

        private static IEnumerable<string> Descendants(TreeNode node)
        {
            // Pre-order walk: each node's text, then all of its descendants, before the next
            // sibling.
            return node.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Descendants(n)));
        }

        [Fact]
        public void PreviewShowsTheFoldersTheItemsAndAnItemsText()
        {
            string nsf = Database("mail.nsf", Inbox, View(@"Projects\2020", Mails(1)));
            List<string> folders = new List<string>();
            List<string> items = new List<string>();
            string text = null;
            using (BulkExport form = new BulkExport())
            {
                // Reading Handle forces the form's window to be created before the grid is filled
                // and clicked.
                IntPtr handle = form.Handle;
                DataGridView grid = Field<DataGridView>(form, "mailList");
                grid.Rows.Add(nsf, "1 KB", "PST", true);
                // Cell 6 of row 0 is made current, and the click handler is then called for that
                // same cell, which opens the preview.
                grid.CurrentCell = grid.Rows[0].Cells[6];

                Answering(() => Call(form, "mailList_CellClick", grid, new DataGridViewCellEventArgs(6, 0)), dialog =>
                {
                    TreeView tree = Field<TreeView>(dialog, "treeViewMail");
                    folders.AddRange(tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text + "[" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)) + "]"));
                    tree.SelectedNode = Node(tree, "($Inbox)");
                    ListView list = Field<ListView>(dialog, "listViewItems");
                    items.AddRange(list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                    list.Items[2].Selected = true;
                    text = Field<TextBox>(dialog, "tbxBody").Text;
                    dialog.Close();
                });
            }

            // Projects\2020 shows as Projects under Folders, and only the inbox carries a count.
            Assert.Equal(new[] { "Inbox (3)[]", "Folders[Projects]", "To do's[]" }, folders);
            // The item text's last space-separated part is cut off, so only the sender, subject
            // and long date are compared.
            Assert.Equal("Ann Lee|Budget|" + new DateTime(2021, 3, 5, 10, 0, 0).ToLongDateString(), items[0].Substring(0, items[0].LastIndexOf(' ')));
            Assert.StartsWith("Cy Park|Lunch|", items[1]);
            Assert.Equal("Weekly numbers.", text);
        }

        [Fact]
        public void ExportOfCheckedFoldersWritesTwentyFilesAFolderAndSkipsTheRest()
        {
            string nsf = Database("mail.nsf", View("($Inbox)", Mails(25)), View("($Sent)", Mails(2)), View(@"Projects\2020", Mails(1)));
            string destination = ExportChecked(nsf, "eml", new[] { "($Inbox)", @"Projects\2020" });

            List<string> files = Files(destination + "/mail");
            // Twenty-one files: twenty of the twenty-five inbox mails plus the one in
            // Projects\2020, and nothing from the unchecked Sent view.
            Assert.Equal(21, files.Count);
            Assert.Equal(20, files.Count(f => f.StartsWith("Inbox/") && f.EndsWith(".eml")));
            // The nested view is written to a folder named by its last part only.
            Assert.Contains("2020/Mail 1.eml", files);
            Assert.Equal("Mail 1", MimeMessage.Load(destination + "/mail/Inbox/Mail 1.eml").Subject);
        }

        [Fact]
        public void OneMboxHoldsTheCheckedFoldersWithoutAllOrCalendar()
        {
            string appointment = Document(Item("Subject", "Review"), Item("StartDateTime", "2021-03-10T14:00:00", "datetime"));
            string nsf = Database("mail.nsf", View("($Inbox)", Mails(22)), View("($All)", Mails(3)), View("($Calendar)", appointment), View("Projects", Mails(2)));
            string destination = ExportChecked(nsf, "smbox", new[] { "($Inbox)", "($All)", "($Calendar)", "Projects" });

            // Mail 1 to Mail 20 come from the inbox, capped at twenty, then Mail 1 and Mail 2 from
            // Projects. The three mails in All and the calendar entry are absent although they
            // were checked.
            Assert.Equal(Enumerable.Range(1, 20).Concat(Enumerable.Range(1, 2)).Select(i => "Mail " + i), MboxSubjects(Directory.GetFiles(destination + "/mail", "*.mbox").Single()));
        }

        /// <summary>The subjects of the messages in an mbox file, in order.</summary>
        private static List<string> MboxSubjects(string mbox)
        {
            using (FileStream stream = File.OpenRead(mbox))
            {
                // In Mbox mode the parser reads one message per loop until the end of the stream.
                MimeParser parser = new MimeParser(stream, MimeFormat.Mbox);
                List<string> subjects = new List<string>();
                while (!parser.IsEndOfStream)
                    subjects.Add(parser.ParseMessage().Subject);
                return subjects;
            }
        }

        [Fact]
        public void AnMboxAFolderNestsSubfoldersInSbdFolders()
        {
            string nsf = Database("mail.nsf", View("($Inbox)", Mails(2)), View("Projects", Mails(1)), View(@"Projects\2020", Mails(3)));
            string destination = ExportChecked(nsf, "dmbox", new[] { "($Inbox)", @"Projects\2020" });

            // Each folder becomes its own .mbox file, and subfolders go into ".sbd" directories
            // named after their parents. Projects itself was not checked, so no Projects.mbox is
            // written.
            Assert.Equal(new[] { "Folders.sbd/Projects.sbd/2020.mbox", "Inbox.mbox" }, Files(destination + "/mail"));
        }

        [Fact]
        public void AnMboxAFolderExportedAgainReplacesTheFile()
        {
            string destination = ExportChecked(Database("mail.nsf", View("($Inbox)", Mails(5))), "dmbox", new[] { "($Inbox)" });
            ExportChecked(Database("mail.nsf", View("($Inbox)", Mails(2))), "dmbox", new[] { "($Inbox)" }, destination: destination);

            // Only the two mails of the second run remain, so the file is replaced rather than
            // appended to.
            Assert.Equal(new[] { "Mail 1", "Mail 2" }, MboxSubjects(destination + "/mail/Inbox.mbox"));
        }

        [Fact]
        public void TheDefaultFormatWritesACalendarOnceAsIcs()
        {
            string appointment = Document(Item("Subject", "Review"), Item("StartDateTime", "2021-03-10T14:00:00", "datetime"));
            string meeting = Document(Item("Subject", "Plan"), Item("StartDateTime", "2021-03-11T09:00:00", "datetime"));
            string nsf = Database("mail.nsf", View("($Calendar)", appointment), View("($Sent)", Mails(1)), "<view name=\"Meetings\" calendar=\"true\">" + meeting + "</view>");
            string destination = ExportChecked(nsf, "default", new[] { "($Calendar)", "($Sent)", "Meetings" });

            // Calendar views, including the custom view marked calendar="true", become .ics files,
            // and the mail view becomes .msg files.
            Assert.Equal(new[] { "Calendar/Review.ics", "Meetings/Plan.ics", "Sent/Mail 1.msg" }, Files(destination + "/mail"));
        }

        [Fact]
        public void AnAddressBookGoesToCsvWithAHeaderAndARowAContact()
        {
            string nsf = Database("names.nsf", View("($Contacts)",
                Document(Item("Title", "Dr."), Item("FirstName", "Ann"), Item("LastName", "Lee"), Item("JobTitle", "Lead"), Item("MailAddress", "ann@acme.example"), Item("CellPhoneNumber", "300"),
                    Item("OfficeFAXPhoneNumber", "400"), Item("HomeFAXPhoneNumber", "500"), Item("Comment", "Met in \"Rome\", 2019")),
                Document(Item("FirstName", "Bob"), Item("LastName", "Ray"))));
            // The CSV file is named by the database and the view, without their markers.
            string destination = ExportChecked(nsf, "csv", new[] { "($Contacts)" });

            List<string[]> lines = new List<string[]>();
            using (TextFieldParser parser = new TextFieldParser(destination + "/names/Contacts.csv") { Delimiters = new[] { "," }, HasFieldsEnclosedInQuotes = true })
            {
                while (!parser.EndOfData)
                    lines.Add(parser.ReadFields());
            }
            // Pairs each header with Ann's value, so fields are checked by column name rather than
            // by position.
            Dictionary<string, string> ann = lines[0].Zip(lines[1], (h, v) => new { h, v }).ToDictionary(p => p.h, p => p.v);
            // One header row and one row per contact. Bob's row has as many fields as the header,
            // although he has only two items.
            Assert.Equal(3, lines.Count);
            Assert.Equal(lines[0].Length, lines[2].Length);
            // The Notes value containing quotes and a comma must come back whole through a quoted
            // CSV field.
            Assert.Equal(new[] { "Ann", "Lee", "Dr.", "Lead", "ann@acme.example", "300", "500", "400", "Met in \"Rome\", 2019" },
                new[] { ann["First Name"], ann["Last Name"], ann["Title"], ann["Job Title"], ann["E-mail Address"], ann["Mobile Phone"], ann["Home Fax"], ann["Business Fax"], ann["Notes"] });
        }

        [Fact]
        public void AVcfExportWritesEveryContactOfTheCheckedViewsOnly()
        {
            // Ann Lee appears twice in ($Contacts), and Bob appears only in the unchecked
            // ($Trash).
            string nsf = Database("names.nsf", View("($Contacts)", Person("Ann", "Lee"), Person("Ann", "Lee")), View("($Trash)", Person("Bob", "Ray")),
                View(@"People\Staff", Person("Cy", "Park")), View("Clients", Person("Dee", "Fox")), View(@"Clients\Old", Person("Eve", "Ng")));
            int maximum = 0;
            string destination = ExportChecked(nsf, "vcf", new[] { "($Contacts)", @"People\Staff", "Clients", @"Clients\Old" },
                after: export => maximum = Field<ProgressBar>(export, "ProgressExport").Maximum);

            // The repeated name gets " (1)". Custom views go under Folders, nested by their
            // backslash parts, and Bob is absent.
            Assert.Equal(new[] { "Contacts/Ann Lee (1).vcf", "Contacts/Ann Lee.vcf", "Folders/Clients/Dee Fox.vcf", "Folders/Clients/Old/Eve Ng.vcf", "Folders/People/Staff/Cy Park.vcf" },
                Files(destination + "/names"));
            // The last view's one contact, counted once.
            Assert.Equal(1, maximum);
        }

        [Fact]
        public void AnIcsExportLeavesOutAnUncheckedCalendar()
        {
            string appointment = Document(Item("Subject", "Review"), Item("StartDateTime", "2021-03-10T14:00:00", "datetime"));
            // Only the inbox is checked, not the calendar view.
            string destination = ExportChecked(Database("mail.nsf", View("($Calendar)", appointment), View("($Inbox)", Mails(1))), "ics", new[] { "($Inbox)" });

            // Nothing is written, not even an output for the checked inbox mail.
            Assert.Empty(Files(destination));
        }

        [Fact]
        public void ASplitPstComesInSeveralArchives()
        {
            string nsf = Database("mail.nsf", View("($Inbox)", Mails(20)));
            // Split is on with a limit of 0.002 MB, about two kilobytes, which twenty mails
            // exceed, so the archive must come in parts.
            string destination = ExportChecked(nsf, "pst", new[] { "($Inbox)" }, true, 0.002m);

            // Only files whose name has an underscore count as parts.
            string[] parts = Directory.GetFiles(destination, "*_*.pst");
            Assert.True(parts.Length > 1);
            // The inbox entries across all parts add up to twenty, so splitting keeps the total.
            Assert.Equal(20, parts.Sum(p => { using (ZipArchive zip = ZipFile.OpenRead(p)) return zip.Entries.Count(e => e.FullName.StartsWith("Inbox/") && e.Name != ""); }));
        }

        [Fact]
        public void SearchRunsOneAtATimeAndCanBeRepeated()
        {
            string nsf = Database("mail.nsf", Inbox, View("Projects", Mails(1)));
            using (BulkExport owner = new BulkExport())
            using (SearchMails search = new SearchMails(new NotesSession(), Tree(owner, nsf), true))
            {
                // Reading Handle creates the search window before any search runs.
                IntPtr handle = search.Handle;
                Node(Field<TreeView>(search, "treeViewSearch"), "($Inbox)").Checked = true;
                Field<RadioButton>(search, "radioButtonSubject").Checked = true;
                // "bud" in lower case must match the subject Budget.
                Field<TextBox>(search, "Subject").Text = "bud";

                List<string> texts = Answering(() =>
                {
                    // The second click comes while the first search waits for this thread.
                    Call(search, "buttonSearch_Click", null, EventArgs.Empty);
                    Call(search, "buttonSearch_Click", null, EventArgs.Empty);
                    // WaitFor polls until the search thread has ended, so the third click starts a
                    // fresh search.
                    WaitFor(() => !Field<Thread>(search, "searchThread").IsAlive);
                    Call(search, "buttonSearch_Click", null, EventArgs.Empty);
                    WaitFor(() => !Field<Thread>(search, "searchThread").IsAlive);
                });

                // Three clicks give two texts, because the click that comes during a running
                // search adds none.
                Assert.Equal(new[] { "1 Messages Found!", "1 Messages Found!" }, texts);
            }
        }

        [Theory]
        [InlineData("radioButtonTo", "TO", "DEE", "Lunch")]
        [InlineData("radioButtonFrom", "From", "cy", "Lunch")]
        [InlineData("radioButtonSubject", "Subject", "bud", "Budget")]
        [InlineData("receivedBefore", "dateTimeBefore", "2021-04-01", "Budget")]
        [InlineData("receivedAfter", "dateTimeAfter", "2021-04-10", "Report")]
        [InlineData("receivedOn", "dateTimeOn", "2021-04-09", "Lunch")]
        [InlineData("hasAttachments", null, null, "Budget")]
        public void SearchListsTheItemsThatMeetTheCriterion(string criterion, string box, string value, string subject)
        {
            string nsf = Database("mail.nsf", Inbox);
            using (BulkExport owner = new BulkExport())
            using (SearchMails search = new SearchMails(new NotesSession(), Tree(owner, nsf), true))
            {
                IntPtr handle = search.Handle;
                Node(Field<TreeView>(search, "treeViewSearch"), "($Inbox)").Checked = true;
                Field<RadioButton>(search, criterion).Checked = true;
                // Date criteria use a date picker and text criteria use a text box, while
                // hasAttachments needs neither.
                if (box != null && box.StartsWith("date"))
                    Field<DateTimePicker>(search, box).Value = DateTime.Parse(value);
                else if (box != null)
                    Field<TextBox>(search, box).Text = value;

                // Search is called directly, not through the button handler.
                List<string> texts = Answering(search.Search);

                Assert.Equal(new[] { "1 Messages Found!" }, texts);
                // Sub-item 3 of the first listed row holds the subject.
                Assert.Equal(subject, Field<ListView>(search, "mailList").Items[0].SubItems[3].Text);
            }
        }
    }
}
