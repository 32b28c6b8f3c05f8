/*
 * Drives the export dialog for search results, built the way the search builds them: each document
 * of a generated view is converted to a MAPI message, and the list is handed to ExportSelected.
 * Format, naming and destination are set through the dialog's private controls, and then its
 * export handler is invoked directly. The tests check the demo's cap of twenty files, the naming
 * pattern, a single PST archive holding every message, the count of messages a format cannot hold,
 * and the prompt shown when no destination is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Domino;
using MailsDaddy;
using MimeKit;
using Xunit;
using static TeldeRen.Tests.TestData;

namespace TeldeRen.Tests
{
    public class ExportSelectedTests
    {
        /// <summary>Search results as the search lists them: the messages of a view of count mails.</summary>
        private static List<MapiMessage> Results(int count)
        {
            // The database is opened from the generated file path with an empty server name, and
            // only the ($Inbox) view is read, so the generated mails must be placed in that view.
            NotesView view = new NotesSession().GetDatabase("", Database("mail.nsf", View("($Inbox)", Mails(count))), false).GetView("($Inbox)");
            NSFUtility NSF = new NSFUtility(new NotesSession());
            List<MapiMessage> results = new List<MapiMessage>();
            // Walks the view in its own order, and GetNextDocument returning null ends the loop,
            // so an empty view gives an empty list.
            for (NotesDocument doc = view.GetFirstDocument(); doc != null; doc = view.GetNextDocument(doc))
                results.Add(NSF.ToMapiMessage(doc));
            return results;
        }

        /// <summary>Exports the results to a new folder and gives it; texts gets the message boxes' texts.</summary>
        private static string Export(List<MapiMessage> results, string format, string naming, List<string> texts = null)
        {
            // A new folder for each export, so Files sees only this export's output.
            string destination = NewFolder();
            using (ExportSelected dialog = new ExportSelected(results))
            {
                // Items are selected by their text, so the format and naming strings must match
                // entries that the dialog lists.
                Field<ComboBox>(dialog, "comboBoxFormat").SelectedItem = format;
                Field<ComboBox>(dialog, "comboBoxNaming").SelectedItem = naming;
                Field<TextBox>(dialog, "tbxDestinationPath").Text = destination;

                // The export handler is called by name with a null sender. Answering runs the call
                // and gives back the texts of the message boxes raised during it.
                List<string> shown = Answering(() => Call(dialog, "btnExport_Click", null, EventArgs.Empty));
                // A caller that passes no list simply drops the texts.
                texts?.AddRange(shown);
            }
            return destination;
        }

        [Fact]
        public void SearchResultsExportAsNamedFilesTwentyInTheDemo()
        {
            // Twenty-five results go in, but twenty files are expected, so the demo limit, not the
            // number of results, sets how many are written.
            string destination = Export(Results(25), "EML", "From+Subject+Date(YYYY-MM-DD)");

            List<string> files = Files(destination);
            Assert.Equal(20, files.Count);
            // From+Subject+Date gives "[sender]-subject (yyyy-MM-dd).eml", with the sender in
            // brackets and the date in parentheses.
            Assert.Contains("[ann@acme.example]-Mail 20 (2021-01-21).eml", files);
            Assert.Equal("Body 20", MimeMessage.Load(Path.Combine(destination, "[ann@acme.example]-Mail 20 (2021-01-21).eml")).TextBody.Trim());
        }

        [Fact]
        public void SearchResultsExportToOnePstArchive()
        {
            string destination = Export(Results(3), "PST", "Subject");

            // A PST export must leave exactly one file matching "Search Results*.pst", or Single
            // fails the test. The archive is read as a zip.
            using (ZipArchive zip = ZipFile.OpenRead(Directory.GetFiles(destination, "Search Results*.pst").Single()))
            {
                // Only file entries under "Search Results/" count, since the Name check drops
                // directory entries. The names are sorted so the order of writing does not matter.
                Assert.Equal(new[] { "Mail 1", "Mail 2", "Mail 3" }, zip.Entries.Where(e => e.FullName.StartsWith("Search Results/") && e.Name != "").Select(e => Path.GetFileNameWithoutExtension(e.Name)).OrderBy(n => n));
            }
        }

        [Fact]
        public void MailsThatCannotBeSavedInTheFormatAreTold()
        {
            List<string> texts = new List<string>();
            string destination = Export(Results(3), "ICS", "Subject", texts);

            // All three mails fail, and a single box reports their count instead of one box per
            // mail.
            Assert.Equal(new[] { "3 Messages Could Not Be Exported In ICS Format!" }, texts);
            Assert.Empty(Files(destination));
        }

        [Fact]
        public void ExportWithoutADestinationSaysSo()
        {
            // No destination text is set, so the export stops at the check for a path.
            using (ExportSelected dialog = new ExportSelected(Results(1)))
            {
                List<string> texts = Answering(() => Call(dialog, "btnExport_Click", null, EventArgs.Empty));

                Assert.Equal(new[] { "Please Select A Destination Path To Save Converted Files!" }, texts);
            }
        }
    }
}
