// Replacement for the mail library's core types (namespace Aspose.Email): MailMessage, the save
// options and the licence class. Its package is not served here; this is written from the
// program's calls and hands the MIME work to MimeKit (see Tools.MimeWriter).
using Aspose.Email.Tools;
using MimeKit;

namespace Aspose.Email
{
    /// <summary>The replacement has nothing that a licence unlocks: it checks no key.</summary>
    public class License
    {
        public void SetLicense(string licenseName)
        {
        }
    }

    public enum MailMessageSaveType
    {
        EmlFormat,
        EmlxFormat,
        MsgFormat,
        HtmlFormat,
        MhtmlFormat
    }

    public class SaveOptions
    {
        protected SaveOptions(MailMessageSaveType saveType)
        {
            SaveType = saveType;
        }

        public MailMessageSaveType SaveType { get; private set; }

        public static SaveOptions DefaultEml { get { return new EmlSaveOptions(MailMessageSaveType.EmlFormat); } }

        public static SaveOptions DefaultMsg { get { return new SaveOptions(MailMessageSaveType.MsgFormat); } }

        public static SaveOptions DefaultHtml { get { return new SaveOptions(MailMessageSaveType.HtmlFormat); } }

        public static SaveOptions DefaultMhtml { get { return new SaveOptions(MailMessageSaveType.MhtmlFormat); } }
    }

    public class EmlSaveOptions : SaveOptions
    {
        public EmlSaveOptions(MailMessageSaveType saveType) : base(saveType)
        {
        }
    }

    /// <summary>A MIME message.</summary>
    public class MailMessage
    {
        public MailMessage() : this(new MimeMessage())
        {
        }

        internal MailMessage(MimeMessage mime)
        {
            Mime = mime;
        }

        internal MimeMessage Mime { get; private set; }

        /// <summary>The text body.</summary>
        public string Body
        {
            get { return Mime.TextBody ?? ""; }
        }

        /// <summary>Writes EML, EMLX, MSG, HTML or MHTML as the options say.</summary>
        public void Save(string path, SaveOptions options)
        {
            MimeWriter.Save(Mime, path, options.SaveType);
        }
    }
}
