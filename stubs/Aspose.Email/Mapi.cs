// Replacement for the mail library's MAPI items (namespace Aspose.Email.Mapi), written from the
// program's calls: a message with its recipients and attachments, and the contact, appointment,
// task and note items that a message's class stands for.
using System;
using System.Collections.Generic;
using System.Text;
using Aspose.Email.Tasks;
using Aspose.Email.Tools;

namespace Aspose.Email.Mapi
{
    [Flags]
    public enum MapiMessageFlags
    {
        MSGFLAG_READ = 0x1,
        MSGFLAG_HASATTACH = 0x10
    }

    public enum MapiRecipientType
    {
        MAPI_TO = 1,
        MAPI_CC = 2,
        MAPI_BCC = 3
    }

    public enum ContactSaveFormat
    {
        VCard
    }

    public class MailConversionOptions
    {
        public bool ConvertAsTnef { get; set; }
    }

    /// <summary>What a message's class stands for: the message itself or one of the items.</summary>
    public interface IMapiMessageItem
    {
        string Subject { get; }

        string Body { get; }
    }

    public class MapiRecipient
    {
        public string EmailAddress { get; set; }

        public string DisplayName { get; set; }

        public MapiRecipientType RecipientType { get; set; }
    }

    public class MapiRecipientCollection : List<MapiRecipient>
    {
        public void Add(string emailAddress, string displayName, MapiRecipientType recipientType)
        {
            Add(new MapiRecipient { EmailAddress = emailAddress, DisplayName = displayName, RecipientType = recipientType });
        }
    }

    public class MapiAttachment
    {
        public string LongFileName { get; set; }

        public byte[] BinaryData { get; set; }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
        public void Add(string name, byte[] data)
        {
            Add(new MapiAttachment { LongFileName = name, BinaryData = data });
        }
    }

    public class MapiMessage : IMapiMessageItem
    {
        private readonly IMapiMessageItem item;

        public MapiMessage()
        {
            MessageClass = "IPM.Note";
            Recipients = new MapiRecipientCollection();
            Attachments = new MapiAttachmentCollection();
        }

        /// <summary>A message that carries an item; its class follows the item's kind.</summary>
        public MapiMessage(IMapiMessageItem item) : this()
        {
            this.item = item;
            Subject = item.Subject;
            Body = item.Body;
            MessageClass = item is MapiContact ? "IPM.Contact" : item is MapiCalendar ? "IPM.Appointment"
                : item is MapiTask ? "IPM.Task" : item is MapiNote ? "IPM.StickyNote" : MessageClass;
        }

        public string MessageClass { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        /// <summary>The text body as RTF: RTF's control characters escaped, lines as paragraphs.</summary>
        public string BodyRtf
        {
            get
            {
                StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Calibri;}}\f0 ");
                foreach (char c in (Body ?? "").Replace("\r\n", "\n"))
                {
                    if (c == '\\' || c == '{' || c == '}')
                        rtf.Append('\\').Append(c);
                    else if (c == '\n')
                        rtf.Append(@"\par ");
                    else if (c > 127)
                        rtf.Append(@"\u").Append((short)c).Append('?');
                    else
                        rtf.Append(c);
                }
                return rtf.Append('}').ToString();
            }
        }

        public string SenderName { get; set; }

        public string SenderEmailAddress { get; set; }

        public string DisplayTo { get; set; }

        public DateTime DeliveryTime { get; set; }

        public MapiMessageFlags Flags { get; set; }

        public MapiRecipientCollection Recipients { get; private set; }

        public MapiAttachmentCollection Attachments { get; private set; }

        /// <summary>Writes the message as .msg.</summary>
        public void Save(string path)
        {
            Save(path, SaveOptions.DefaultMsg);
        }

        public void Save(string path, SaveOptions options)
        {
            ToMailMessage(null).Save(path, options);
        }

        /// <summary>The message as MIME; the options change nothing here.</summary>
        public MailMessage ToMailMessage(MailConversionOptions options)
        {
            return new MailMessage(MimeWriter.ToMime(this));
        }

        /// <summary>The contact, appointment, task or note this message stands for, else itself.</summary>
        public IMapiMessageItem ToMapiMessageItem()
        {
            return item ?? this;
        }
    }
}
