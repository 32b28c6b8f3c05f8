// Replacement for the mail library's writers: the MIME conversion of a message (handed to
// MimeKit), vCard text for contacts and iCalendar text for appointments.
namespace Aspose.Email.Tools
{
    public static class MimeWriter
    {
    }
}

namespace Aspose.Email.Contacts
{
    public static class VCardWriter
    {
    }
}
