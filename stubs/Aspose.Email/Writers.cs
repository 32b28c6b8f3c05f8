// Replacement for the mail library's writers: the MIME conversion of a message and its saved
// forms (MIME work handed to MimeKit, .msg to MsgKit), vCard text for contacts and iCalendar
// text for appointments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Aspose.Email.Mapi;
using MimeKit;
using MimeKit.Utils;

namespace Aspose.Email.Tools
{
    /// <summary>Converts messages to MIME and writes their saved forms.</summary>
    public static class MimeWriter
    {
        internal static MimeMessage ToMime(MapiMessage message)
        {
            MimeMessage mime = new MimeMessage();
            mime.Subject = message.Subject ?? "";
            MailboxAddress from = Mailbox(message.SenderName, message.SenderEmailAddress);
            if (from != null)
            {
                mime.From.Add(from);
            }
            foreach (MapiRecipient r in message.Recipients)
            {
                MailboxAddress to = Mailbox(r.DisplayName, r.EmailAddress);
                if (to != null)
                {
                    (r.RecipientType == MapiRecipientType.MAPI_CC ? mime.Cc : r.RecipientType == MapiRecipientType.MAPI_BCC ? mime.Bcc : mime.To).Add(to);
                }
            }
            if (message.DeliveryTime != DateTime.MinValue)
            {
                mime.Date = new DateTimeOffset(message.DeliveryTime);
            }
            BodyBuilder body = new BodyBuilder { TextBody = message.Body ?? "" };
            foreach (MapiAttachment a in message.Attachments)
            {
                body.Attachments.Add(string.IsNullOrEmpty(a.LongFileName) ? "attachment" : a.LongFileName, a.BinaryData ?? new byte[0]);
            }
            mime.Body = body.ToMessageBody();
            mime.Prepare(EncodingConstraint.SevenBit);
            return mime;
        }

        /// <summary>A mailbox; a Notes name that is no RFC address becomes a quoted local part.</summary>
        internal static MailboxAddress Mailbox(string name, string address)
        {
            name = name ?? "";
            address = string.IsNullOrEmpty(address) ? name : address;
            if (address == "")
            {
                return null;
            }
            try
            {
                return new MailboxAddress(name, address);
            }
            catch (ParseException)
            {
                return new MailboxAddress(name, MimeUtils.Quote(address));
            }
        }

        internal static void Save(MimeMessage mime, string path, MailMessageSaveType type)
        {
            if (type == MailMessageSaveType.MsgFormat)
            {
                SaveMsg(mime, path);
                return;
            }
            using (FileStream file = File.Create(path))
            {
                if (type == MailMessageSaveType.EmlxFormat)
                {
                    byte[] data = ToBytes(mime, NewLineFormat.Unix);
                    byte[] head = Encoding.ASCII.GetBytes(data.Length + "\n");
                    file.Write(head, 0, head.Length);
                    file.Write(data, 0, data.Length);
                    byte[] plist = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
                        + "<!DOCTYPE plist PUBLIC \"-//Apple//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">\n"
                        + "<plist version=\"1.0\">\n<dict>\n\t<key>date-sent</key>\n\t<integer>" + mime.Date.ToUnixTimeSeconds() + "</integer>\n"
                        + "\t<key>flags</key>\n\t<integer>0</integer>\n\t<key>subject</key>\n\t<string>" + WebUtility.HtmlEncode(mime.Subject) + "</string>\n</dict>\n</plist>\n");
                    file.Write(plist, 0, plist.Length);
                }
                else if (type == MailMessageSaveType.HtmlFormat)
                {
                    byte[] html = Encoding.UTF8.GetBytes(ToHtml(mime));
                    file.Write(html, 0, html.Length);
                }
                else
                {
                    MimeMessage saved = type == MailMessageSaveType.MhtmlFormat ? ToMhtml(mime) : mime;
                    byte[] data = ToBytes(saved, NewLineFormat.Dos);
                    file.Write(data, 0, data.Length);
                }
            }
        }

        internal static byte[] ToBytes(MimeMessage mime, NewLineFormat newLine)
        {
            FormatOptions format = FormatOptions.Default.Clone();
            format.NewLineFormat = newLine;
            using (MemoryStream stream = new MemoryStream())
            {
                mime.WriteTo(format, stream);
                return stream.ToArray();
            }
        }

        /// <summary>An HTML page with the headers and the HTML-encoded text body.</summary>
        internal static string ToHtml(MimeMessage mime)
        {
            StringBuilder html = new StringBuilder("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\">\r\n<title>")
                .Append(WebUtility.HtmlEncode(mime.Subject)).Append("</title>\r\n</head>\r\n<body>\r\n<table>\r\n");
            string[][] headers =
            {
                new[] { "From", mime.From.ToString() }, new[] { "To", mime.To.ToString() }, new[] { "Cc", mime.Cc.ToString() },
                new[] { "Subject", mime.Subject }, new[] { "Date", mime.Date.ToString("R", CultureInfo.InvariantCulture) }
            };
            foreach (string[] h in headers.Where(h => h[0] != "Cc" || h[1] != ""))
            {
                html.Append("<tr><th align=\"left\">").Append(h[0]).Append(":</th><td>").Append(WebUtility.HtmlEncode(h[1])).Append("</td></tr>\r\n");
            }
            return html.Append("</table>\r\n<hr>\r\n<pre style=\"white-space: pre-wrap\">").Append(WebUtility.HtmlEncode(mime.TextBody ?? ""))
                .Append("</pre>\r\n</body>\r\n</html>\r\n").ToString();
        }

        /// <summary>The message as multipart/related: the HTML page as root, then the attachments.</summary>
        private static MimeMessage ToMhtml(MimeMessage mime)
        {
            MimeMessage mhtml = new MimeMessage(mime.From, mime.To, mime.Subject, new TextPart("html") { Text = ToHtml(mime) });
            mhtml.Cc.AddRange(mime.Cc);
            mhtml.Date = mime.Date;
            MultipartRelated related = new MultipartRelated { mhtml.Body };
            foreach (MimeEntity a in mime.Attachments)
            {
                related.Add(a);
            }
            mhtml.Body = related;
            mhtml.Prepare(EncodingConstraint.SevenBit);
            return mhtml;
        }

        private static void SaveMsg(MimeMessage mime, string path)
        {
            MailboxAddress from = mime.From.Mailboxes.FirstOrDefault() ?? new MailboxAddress("", "");
            string address = MimeUtils.Unquote(from.Address);
            using (MsgKit.Email msg = new MsgKit.Email(new MsgKit.Sender(address, from.Name), new MsgKit.Representing(address, from.Name), mime.Subject ?? ""))
            {
                foreach (MailboxAddress to in mime.To.Mailboxes)
                {
                    msg.Recipients.AddTo(MimeUtils.Unquote(to.Address), to.Name);
                }
                foreach (MailboxAddress cc in mime.Cc.Mailboxes)
                {
                    msg.Recipients.AddCc(MimeUtils.Unquote(cc.Address), cc.Name);
                }
                foreach (MailboxAddress bcc in mime.Bcc.Mailboxes)
                {
                    msg.Recipients.AddBcc(MimeUtils.Unquote(bcc.Address), bcc.Name);
                }
                msg.BodyText = mime.TextBody ?? "";
                msg.SentOn = mime.Date.UtcDateTime;
                HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (MimePart part in mime.Attachments.OfType<MimePart>())
                {
                    MemoryStream data = new MemoryStream();
                    part.Content.DecodeTo(data);
                    data.Position = 0;
                    msg.Attachments.Add(data, Unique(names, part.FileName ?? "attachment"));
                }
                msg.Save(path);
            }
        }

        /// <summary>The name, or with " (n)" before its extension when the set already holds it.</summary>
        internal static string Unique(HashSet<string> names, string name)
        {
            string result = name;
            for (int n = 1; !names.Add(result); n++)
            {
                result = Path.GetFileNameWithoutExtension(name) + " (" + n + ")" + Path.GetExtension(name);
            }
            return result;
        }
    }
}

namespace Aspose.Email.Contacts
{
    /// <summary>Writes contacts as vCard 3.0 text; holds the text escaping shared with iCalendar.</summary>
    public static class VCardWriter
    {
        internal static string Write(MapiContact c)
        {
            StringBuilder text = new StringBuilder();
            MapiContactNamePropertySet n = c.NameInfo;
            Line(text, "BEGIN:VCARD");
            Line(text, "VERSION:3.0");
            Line(text, "FN:" + Escape(n.DisplayName ?? c.Subject));
            Line(text, "N:" + Join(n.Surname, n.GivenName, n.MiddleName, n.DisplayNamePrefix, ""));
            string department = c.ProfessionalInfo.DepartmentName;
            Property(text, "ORG", string.IsNullOrEmpty(department) ? Escape(c.Companies) : Join(c.Companies, department));
            Property(text, "TITLE", Escape(c.ProfessionalInfo.Title));
            MapiContactElectronicAddressPropertySet e = c.ElectronicAddresses;
            foreach (MapiContactElectronicAddress mail in new[] { e.Email1, e.Email2, e.Email3 })
            {
                Property(text, "EMAIL;TYPE=INTERNET", Escape(mail.EmailAddress));
            }
            MapiContactTelephonePropertySet t = c.Telephones;
            string[][] phones =
            {
                new[] { "PREF,VOICE", t.PrimaryTelephoneNumber }, new[] { "WORK,VOICE", t.BusinessTelephoneNumber },
                new[] { "WORK,VOICE", t.Business2TelephoneNumber }, new[] { "WORK,VOICE", t.CompanyMainTelephoneNumber },
                new[] { "HOME,VOICE", t.HomeTelephoneNumber }, new[] { "HOME,VOICE", t.Home2TelephoneNumber },
                new[] { "CELL", t.MobileTelephoneNumber }, new[] { "CAR", t.CarTelephoneNumber }, new[] { "PAGER", t.PagerTelephoneNumber },
                new[] { "ISDN", t.IsdnNumber }, new[] { "VOICE", t.AssistantTelephoneNumber }, new[] { "VOICE", t.CallbackTelephoneNumber },
                new[] { "VOICE", t.OtherTelephoneNumber }, new[] { "TEXTPHONE", t.TtyTddPhoneNumber }, new[] { "WORK,FAX", e.BusinessFax.FaxNumber }
            };
            foreach (string[] phone in phones)
            {
                Property(text, "TEL;TYPE=" + phone[0], Escape(phone[1]));
            }
            Address(text, "HOME", c.PhysicalAddresses.HomeAddress);
            Address(text, "WORK", c.PhysicalAddresses.WorkAddress);
            Property(text, "URL", Escape(c.PersonalInfo.BusinessHomePage));
            if (c.Events.Birthday != DateTime.MinValue)
            {
                Line(text, "BDAY:" + c.Events.Birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            Property(text, "NOTE", Escape(c.Body));
            Property(text, "CATEGORIES", string.Join(",", (c.Categories ?? "").Split(';').Select(s => Escape(s.Trim())).Where(s => s != "")));
            Line(text, "END:VCARD");
            return text.ToString();
        }

        private static void Address(StringBuilder text, string type, MapiContactPhysicalAddress a)
        {
            string value = Join(a.PostOfficeBox, "", string.IsNullOrEmpty(a.Street) ? a.Address : a.Street, a.City, a.StateOrProvince, a.PostalCode, a.Country);
            Property(text, "ADR;TYPE=" + type, value.Trim(';') == "" ? "" : value);
        }

        private static string Join(params string[] parts)
        {
            return string.Join(";", parts.Select(Escape));
        }

        private static void Property(StringBuilder text, string name, string value)
        {
            if (value != "")
            {
                Line(text, name + ":" + value);
            }
        }

        /// <summary>Escapes backslash, semicolon, comma and line breaks (RFC 6350, RFC 5545).</summary>
        internal static string Escape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,")
                .Replace("\r\n", "\\n").Replace("\r", "\\n").Replace("\n", "\\n");
        }

        /// <summary>Appends a content line folded at 75 octets, ended by CRLF.</summary>
        internal static void Line(StringBuilder text, string line)
        {
            int octets = 0;
            for (int i = 0; i < line.Length; i++)
            {
                int length = char.IsHighSurrogate(line[i]) && i + 1 < line.Length ? 2 : 1;
                int size = Encoding.UTF8.GetByteCount(line.ToCharArray(i, length));
                if (octets + size > 75)
                {
                    text.Append("\r\n ");
                    octets = 1;
                }
                text.Append(line, i, length);
                octets += size;
                i += length - 1;
            }
            text.Append("\r\n");
        }
    }
}

namespace Aspose.Email.Calendar
{
    using Aspose.Email.Contacts;

    /// <summary>Writes appointments as iCalendar text with one event.</summary>
    internal static class IcsWriter
    {
        internal static string Write(MapiCalendar a)
        {
            StringBuilder text = new StringBuilder();
            VCardWriter.Line(text, "BEGIN:VCALENDAR");
            VCardWriter.Line(text, "VERSION:2.0");
            VCardWriter.Line(text, "PRODID:-//Mail export//Calendar//EN");
            VCardWriter.Line(text, "BEGIN:VEVENT");
            VCardWriter.Line(text, "UID:" + Guid.NewGuid().ToString("N"));
            VCardWriter.Line(text, "DTSTAMP:" + Utc(DateTime.UtcNow));
            VCardWriter.Line(text, "DTSTART:" + Utc(a.StartDate));
            VCardWriter.Line(text, "DTEND:" + Utc(a.EndDate));
            VCardWriter.Line(text, "SUMMARY:" + VCardWriter.Escape(a.Subject));
            string[][] texts = { new[] { "LOCATION", a.Location }, new[] { "DESCRIPTION", a.Body } };
            foreach (string[] t in texts.Where(t => !string.IsNullOrEmpty(t[1])))
            {
                VCardWriter.Line(text, t[0] + ":" + VCardWriter.Escape(t[1]));
            }
            if (!string.IsNullOrEmpty(a.Organizer.EmailAddress))
            {
                VCardWriter.Line(text, "ORGANIZER" + Address(a.Organizer.DisplayName, a.Organizer.EmailAddress));
            }
            foreach (MapiRecipient r in a.Attendees.Where(r => !string.IsNullOrEmpty(r.EmailAddress)))
            {
                string role = r.RecipientType == MapiRecipientType.MAPI_TO ? "REQ-PARTICIPANT" : "OPT-PARTICIPANT";
                VCardWriter.Line(text, "ATTENDEE;ROLE=" + role + Address(r.DisplayName, r.EmailAddress));
            }
            VCardWriter.Line(text, "END:VEVENT");
            VCardWriter.Line(text, "END:VCALENDAR");
            return text.ToString();
        }

        /// <summary>";CN=name:mailto:address", the name quoted and the address's spaces encoded.</summary>
        private static string Address(string name, string address)
        {
            string cn = string.IsNullOrEmpty(name) ? "" : ";CN=\"" + name.Replace("\"", "'").Replace("\r", "").Replace("\n", " ") + "\"";
            return cn + ":mailto:" + address.Replace("%", "%25").Replace(" ", "%20");
        }

        private static string Utc(DateTime time)
        {
            return time.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        }
    }
}
