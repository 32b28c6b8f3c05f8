// Replacement for the mail library's mbox writer (namespace Aspose.Email.Storage.Mbox): mboxrd,
// with "From " separator lines and ">From " quoting.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Tools;
using MimeKit;
using MimeKit.Utils;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        private readonly Stream stream;
        private readonly bool leaveOpen;

        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            this.stream = stream;
            this.leaveOpen = leaveOpen;
        }

        /// <summary>Appends the message after its "From " line, quoting its own "From " lines.</summary>
        public void WriteMessage(MailMessage message)
        {
            MimeMessage mime = message.Mime;
            MailboxAddress from = mime.From.Mailboxes.FirstOrDefault();
            string sender = from == null || from.Address == "" ? "MAILER-DAEMON" : Regex.Replace(MimeUtils.Unquote(from.Address), @"\s", "_");
            DateTime date = mime.Date.UtcDateTime;
            string text = "From " + sender + " " + date.ToString("ddd MMM ", CultureInfo.InvariantCulture) + date.Day.ToString().PadLeft(2)
                + date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n"
                + Regex.Replace(Latin1.GetString(MimeWriter.ToBytes(mime, NewLineFormat.Unix)), "^(>*From )", ">$1", RegexOptions.Multiline);
            byte[] data = Latin1.GetBytes(text.EndsWith("\n") ? text + "\n" : text + "\n\n");
            stream.Write(data, 0, data.Length);
        }

        public void Dispose()
        {
            stream.Flush();
            if (!leaveOpen)
            {
                stream.Dispose();
            }
        }
    }
}
