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
            }
            else
            {
                File.WriteAllBytes(path, type == MailMessageSaveType.HtmlFormat ? Encoding.UTF8.GetBytes(ToHtml(mime))
                    : type == MailMessageSaveType.EmlxFormat ? ToEmlx(mime)
                    : ToBytes(type == MailMessageSaveType.MhtmlFormat ? ToMhtml(mime) : mime, NewLineFormat.Dos));
            }
        }

        /// <summary>The byte length of the message on a line, the message, then a property list.</summary>
        private static byte[] ToEmlx(MimeMessage mime)
        {
            byte[] data = ToBytes(mime, NewLineFormat.Unix);
            string plist = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
                + "<!DOCTYPE plist PUBLIC \"-//Apple//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">\n"
                + "<plist version=\"1.0\">\n<dict>\n\t<key>date-sent</key>\n\t<integer>" + mime.Date.ToUnixTimeSeconds() + "</integer>\n"
                + "\t<key>flags</key>\n\t<integer>0</integer>\n\t<key>subject</key>\n\t<string>" + WebUtility.HtmlEncode(mime.Subject) + "</string>\n</dict>\n</plist>\n";
            return Encoding.ASCII.GetBytes(data.Length + "\n").Concat(data).Concat(Encoding.UTF8.GetBytes(plist)).ToArray();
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
                new[] { "From", Display(mime.From) }, new[] { "To", Display(mime.To) }, new[] { "Cc", Display(mime.Cc) },
                new[] { "Subject", mime.Subject }, new[] { "Date", mime.Date.ToString("R", CultureInfo.InvariantCulture) }
            };
            foreach (string[] h in headers.Where(h => h[0] != "Cc" || h[1] != ""))
            {
                html.Append("<tr><th align=\"left\">").Append(h[0]).Append(":</th><td>").Append(WebUtility.HtmlEncode(h[1])).Append("</td></tr>\r\n");
            }
            return html.Append("</table>\r\n<hr>\r\n<pre style=\"white-space: pre-wrap\">").Append(WebUtility.HtmlEncode(mime.TextBody ?? ""))
                .Append("</pre>\r\n</body>\r\n</html>\r\n").ToString();
        }

        private static string Display(InternetAddressList list)
        {
            return string.Join("; ", list.Mailboxes.Select(m => (string.IsNullOrEmpty(m.Name) ? "" : m.Name + " ") + "<" + MimeUtils.Unquote(m.Address) + ">"));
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
    /// <summary>Writes contacts as vCard 3.0 text; holds the text rules shared with iCalendar.</summary>
    public static class VCardWriter
    {
        internal static string Write(MapiContact c)
        {
            MapiContactNamePropertySet n = c.NameInfo;
            MapiContactElectronicAddressPropertySet e = c.ElectronicAddresses;
            MapiContactTelephonePropertySet t = c.Telephones;
            string department = c.ProfessionalInfo.DepartmentName;
            string[][] properties =
            {
                new[] { "FN", Escape(n.DisplayName ?? c.Subject) }, new[] { "N", Join(n.Surname, n.GivenName, n.MiddleName, n.DisplayNamePrefix, "") },
                new[] { "ORG", string.IsNullOrEmpty(department) ? Escape(c.Companies) : Join(c.Companies, department) },
                new[] { "TITLE", Escape(c.ProfessionalInfo.Title) }, new[] { "EMAIL;TYPE=INTERNET", Escape(e.Email1.EmailAddress) },
                new[] { "EMAIL;TYPE=INTERNET", Escape(e.Email2.EmailAddress) }, new[] { "EMAIL;TYPE=INTERNET", Escape(e.Email3.EmailAddress) },
                Tel("PREF,VOICE", t.PrimaryTelephoneNumber), Tel("WORK,VOICE", t.BusinessTelephoneNumber),
                Tel("WORK,VOICE", t.Business2TelephoneNumber), Tel("WORK,VOICE", t.CompanyMainTelephoneNumber),
                Tel("HOME,VOICE", t.HomeTelephoneNumber), Tel("HOME,VOICE", t.Home2TelephoneNumber),
                Tel("CELL", t.MobileTelephoneNumber), Tel("CAR", t.CarTelephoneNumber),
                Tel("PAGER", t.PagerTelephoneNumber), Tel("ISDN", t.IsdnNumber),
                Tel("VOICE", t.AssistantTelephoneNumber), Tel("VOICE", t.CallbackTelephoneNumber),
                Tel("VOICE", t.OtherTelephoneNumber), Tel("TEXTPHONE", t.TtyTddPhoneNumber),
                Tel("WORK,FAX", e.BusinessFax.FaxNumber), new[] { "ADR;TYPE=HOME", Address(c.PhysicalAddresses.HomeAddress) },
                new[] { "ADR;TYPE=WORK", Address(c.PhysicalAddresses.WorkAddress) }, new[] { "URL", Escape(c.PersonalInfo.BusinessHomePage) },
                new[] { "BDAY", c.Events.Birthday == DateTime.MinValue ? "" : c.Events.Birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                new[] { "NOTE", Escape(c.Body) },
                new[] { "CATEGORIES", string.Join(",", (c.Categories ?? "").Split(';').Select(s => Escape(s.Trim())).Where(s => s != "")) }
            };
            return Lines(new[] { "BEGIN:VCARD", "VERSION:3.0" }
                .Concat(properties.Where(p => p[0] == "FN" || !string.IsNullOrEmpty(p[1])).Select(p => p[0] + ":" + p[1]))
                .Concat(new[] { "END:VCARD" }));
        }

        private static string[] Tel(string type, string number)
        {
            return new[] { "TEL;TYPE=" + type, Escape(number) };
        }

        private static string Address(MapiContactPhysicalAddress a)
        {
            string value = Join(a.PostOfficeBox, "", string.IsNullOrEmpty(a.Street) ? a.Address : a.Street, a.City, a.StateOrProvince, a.PostalCode, a.Country);
            return value.Trim(';') == "" ? "" : value;
        }

        private static string Join(params string[] parts)
        {
            return string.Join(";", parts.Select(Escape));
        }

        /// <summary>Escapes backslash, semicolon, comma and line breaks (RFC 6350, RFC 5545).</summary>
        internal static string Escape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,")
                .Replace("\r\n", "\\n").Replace("\r", "\\n").Replace("\n", "\\n");
        }

        /// <summary>The content lines, each folded at 75 octets and ended by CRLF.</summary>
        internal static string Lines(IEnumerable<string> lines)
        {
            StringBuilder text = new StringBuilder();
            foreach (string line in lines)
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
            return text.ToString();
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
            List<string> lines = new List<string>
            {
                "BEGIN:VCALENDAR", "VERSION:2.0", "PRODID:-//Mail export//Calendar//EN", "BEGIN:VEVENT", "UID:" + Guid.NewGuid().ToString("N"),
                "DTSTAMP:" + Utc(DateTime.UtcNow), "DTSTART:" + Utc(a.StartDate), "DTEND:" + Utc(a.EndDate), "SUMMARY:" + VCardWriter.Escape(a.Subject)
            };
            if (!string.IsNullOrEmpty(a.Location))
            {
                lines.Add("LOCATION:" + VCardWriter.Escape(a.Location));
            }
            if (!string.IsNullOrEmpty(a.Body))
            {
                lines.Add("DESCRIPTION:" + VCardWriter.Escape(a.Body));
            }
            if (!string.IsNullOrEmpty(a.Organizer.EmailAddress))
            {
                lines.Add("ORGANIZER" + Address(a.Organizer.DisplayName, a.Organizer.EmailAddress));
            }
            foreach (MapiRecipient r in a.Attendees.Where(r => !string.IsNullOrEmpty(r.EmailAddress)))
            {
                string role = r.RecipientType == MapiRecipientType.MAPI_TO ? "REQ-PARTICIPANT" : "OPT-PARTICIPANT";
                lines.Add("ATTENDEE;ROLE=" + role + Address(r.DisplayName, r.EmailAddress));
            }
            lines.AddRange(new[] { "END:VEVENT", "END:VCALENDAR" });
            return VCardWriter.Lines(lines);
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
