// Replacement for the mail library's appointment, task and note items, written from the
// program's calls. An appointment saves itself as an iCalendar event.
using System;
using System.IO;
using System.Text;
using Aspose.Email.Calendar;
using Aspose.Email.Mapi;

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat
    {
        Ics
    }
}

namespace Aspose.Email.Mapi
{
    public class MapiElectronicAddress
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
    }

    public class MapiCalendar : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Location { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public MapiElectronicAddress Organizer { get; set; } = new MapiElectronicAddress();
        public MapiRecipientCollection Attendees { get; private set; } = new MapiRecipientCollection();

        /// <summary>Writes the appointment as an iCalendar event.</summary>
        public void Save(string path, AppointmentSaveFormat format)
        {
            // The format argument is ignored: the stub always writes an iCalendar event as UTF-8
            // without a byte order mark, whereas the library picks its output from the format.
            File.WriteAllText(path, IcsWriter.Write(this), new UTF8Encoding(false));
        }
    }

    public class MapiNote : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}

namespace Aspose.Email.Tasks
{
    public class MapiTask : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
    }
}
