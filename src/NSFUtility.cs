/*
 * Reads named Notes items from a document and copies them into Aspose MAPI objects for mail,
 * appointments, contacts, notebook entries and to do's. Small helpers turn each item into text, a
 * date or a display name plus address, and add recipient lists. Each kind has a method building
 * the typed object and one wrapping it in a MapiMessage. Dashboard.ToMessage picks among these by
 * folder kind. Absent text items become empty strings, absent dates become DateTime.MinValue, and
 * end and due dates fall back to the start date.
 */
using System;
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;
using Aspose.Email.Tasks;
using Domino;

namespace MailsDaddy
{
    /// <summary>
    /// Converts Notes documents into MAPI items: mail, appointments, contacts, notebook entries
    /// and to do's. Each kind has one conversion into its item; the MapiMessage form wraps that
    /// item. It keeps no state between documents, so the export threads can share one instance.
    /// </summary>
    public class NSFUtility
    {
        // Constructor

        /// <summary>Documents are read through the session that opened them, so none is kept.</summary>
        public NSFUtility(NotesSession session)
        {
        }

        #region Mail

        public MapiMessage ToMapiMessage(NotesDocument doc)
        {
            MapiMessage message = new MapiMessage();
            message.Subject = GetText(doc, "Subject");
            message.Body = GetText(doc, "Body");
            string[] sender = SplitName(GetText(doc, "From"));
            message.SenderName = sender[0];
            message.SenderEmailAddress = sender[1];
            AddRecipients(message.Recipients, doc, "SendTo", MapiRecipientType.MAPI_TO);
            AddRecipients(message.Recipients, doc, "CopyTo", MapiRecipientType.MAPI_CC);
            AddRecipients(message.Recipients, doc, "BlindCopyTo", MapiRecipientType.MAPI_BCC);
            // DisplayTo joins the raw SendTo values with "; ", so recipients "Ann" and "Bob" give
            // "Ann; Bob", while the recipient list holds the split forms.
            message.DisplayTo = string.Join("; ", GetTexts(doc, "SendTo"));
            // Mail that was never posted, such as a draft, carries only DeliveredDate.
            message.DeliveryTime = GetDate(doc, "PostedDate") ?? GetDate(doc, "DeliveredDate") ?? DateTime.MinValue;
            if (doc.HasEmbedded)
            {
                // Each attachment is written to a fresh temporary file, read back whole into
                // memory and the file removed, so memory grows with the attachment sizes.
                foreach (NotesEmbeddedObject attachment in (object[])doc.EmbeddedObjects)
                {
                    // The Notes API hands attachments out only as files.
                    string temp = Path.GetTempFileName();
                    attachment.ExtractFile(temp);
                    message.Attachments.Add(attachment.Name, File.ReadAllBytes(temp));
                    File.Delete(temp);
                }
            }
            // Every converted mail is marked read, and HASATTACH is added only when at least one
            // attachment was copied, keeping the flag in step with the Attachments count.
            message.Flags = MapiMessageFlags.MSGFLAG_READ;
            if (message.Attachments.Count > 0)
            {
                message.Flags |= MapiMessageFlags.MSGFLAG_HASATTACH;
            }
            return message;
        }

        #endregion

        #region Calendar

        public MapiCalendar ToMapiCalendarItem(NotesDocument doc)
        {
            MapiCalendar calendar = new MapiCalendar();
            calendar.Subject = GetText(doc, "Subject");
            calendar.Body = GetText(doc, "Body");
            calendar.Location = GetText(doc, "Location");
            calendar.StartDate = GetDate(doc, "StartDateTime") ?? DateTime.MinValue;
            // A missing end takes the start, so an appointment with only StartDateTime has zero
            // length; with neither date, both are MinValue.
            calendar.EndDate = GetDate(doc, "EndDateTime") ?? calendar.StartDate;
            string[] chair = SplitName(GetText(doc, "Chair"));
            calendar.Organizer.DisplayName = chair[0];
            calendar.Organizer.EmailAddress = chair[1];
            // Only RequiredAttendees are added, all as To recipients.
            AddRecipients(calendar.Attendees, doc, "RequiredAttendees", MapiRecipientType.MAPI_TO);
            return calendar;
        }

        public MapiCalendar ToCalendar(NotesDocument doc)
        {
            // Gives the same typed appointment as ToMapiCalendarItem.
            return ToMapiCalendarItem(doc);
        }

        /// <summary>The appointment as a message, with the chair as sender and its start as date.</summary>
        public MapiMessage ToMapiCalendar(NotesDocument doc)
        {
            MapiCalendar calendar = ToMapiCalendarItem(doc);
            // The message wraps the appointment, and the sender, DisplayTo, date and flags are
            // then set on the wrapper so Dashboard's list shows the chair and start time.
            MapiMessage message = new MapiMessage(calendar);
            message.SenderName = calendar.Organizer.DisplayName;
            message.SenderEmailAddress = calendar.Organizer.EmailAddress;
            message.DisplayTo = string.Join("; ", GetTexts(doc, "RequiredAttendees"));
            message.DeliveryTime = calendar.StartDate;
            message.Flags = MapiMessageFlags.MSGFLAG_READ;
            return message;
        }

        #endregion

        #region Contacts

        public MapiContact ToMapiContactItem(NotesDocument doc)
        {
            MapiContact contact = new MapiContact();
            contact.NameInfo.DisplayNamePrefix = GetText(doc, "Title");
            contact.NameInfo.GivenName = GetText(doc, "FirstName");
            contact.NameInfo.MiddleName = GetText(doc, "MiddleInitial");
            contact.NameInfo.Surname = GetText(doc, "LastName");
            // Empty parts are dropped before joining, so GivenName "Ann", no middle initial and
            // Surname "Lee" give "Ann Lee" with one space. The result also becomes the subject and
            // the first e-mail's display name.
            contact.NameInfo.DisplayName = string.Join(" ", new[] { contact.NameInfo.GivenName, contact.NameInfo.MiddleName, contact.NameInfo.Surname }.Where(s => s != ""));
            contact.Subject = contact.NameInfo.DisplayName;
            contact.ElectronicAddresses.Email1.EmailAddress = GetText(doc, "MailAddress");
            contact.ElectronicAddresses.Email1.DisplayName = contact.NameInfo.DisplayName;
            contact.ElectronicAddresses.BusinessFax.FaxNumber = GetText(doc, "OfficeFAXPhoneNumber");
            contact.ElectronicAddresses.HomeFax.FaxNumber = GetText(doc, "HomeFAXPhoneNumber");
            contact.Companies = GetText(doc, "CompanyName");
            contact.ProfessionalInfo.Title = GetText(doc, "JobTitle");
            contact.ProfessionalInfo.DepartmentName = GetText(doc, "Department");
            contact.Telephones.BusinessTelephoneNumber = GetText(doc, "OfficePhoneNumber");
            contact.Telephones.HomeTelephoneNumber = GetText(doc, "PhoneNumber");
            contact.Telephones.MobileTelephoneNumber = GetText(doc, "CellPhoneNumber");
            // The home address reads unprefixed items such as City, and the work address reads the
            // same names prefixed "Office", such as OfficeCity.
            SetAddress(contact.PhysicalAddresses.HomeAddress, doc, "");
            SetAddress(contact.PhysicalAddresses.WorkAddress, doc, "Office");
            contact.PersonalInfo.BusinessHomePage = GetText(doc, "WebSite");
            contact.PersonalInfo.SpouseName = GetText(doc, "Spouse");
            contact.PersonalInfo.Children = string.Join("; ", GetTexts(doc, "Children"));
            contact.Events.Birthday = GetDate(doc, "Birthday") ?? DateTime.MinValue;
            contact.Body = GetText(doc, "Comment");
            contact.Categories = string.Join("; ", GetTexts(doc, "Categories"));
            return contact;
        }

        public MapiMessage ToMapiContact(NotesDocument doc)
        {
            return new MapiMessage(ToMapiContactItem(doc));
        }

        #endregion

        #region Notebook and To do's

        public MapiNote ToMapiNoteItem(NotesDocument doc)
        {
            return new MapiNote { Subject = GetText(doc, "Subject"), Body = GetText(doc, "Body") };
        }

        public MapiMessage ToMapiNote(NotesDocument doc)
        {
            return new MapiMessage(ToMapiNoteItem(doc));
        }

        public MapiTask ToMapiTaskItem(NotesDocument doc)
        {
            MapiTask task = new MapiTask();
            task.Subject = GetText(doc, "Subject");
            task.Body = GetText(doc, "Body");
            task.StartDate = GetDate(doc, "StartDate") ?? DateTime.MinValue;
            task.DueDate = GetDate(doc, "DueDate") ?? task.StartDate;
            return task;
        }

        public MapiMessage ToMapiTask(NotesDocument doc)
        {
            return new MapiMessage(ToMapiTaskItem(doc));
        }

        #endregion

        #region methods

        /// <summary>An item's values as text; a missing item gives none.</summary>
        private string[] GetTexts(NotesDocument doc, string itemName)
        {
            // The item value is cast to object[], each entry is converted to text and empty
            // strings are removed, so a list with a blank entry gives fewer values than it holds.
            return ((object[])doc.GetItemValue(itemName)).Select(v => Convert.ToString(v)).Where(v => v != "").ToArray();
        }

        private string GetText(NotesDocument doc, string itemName)
        {
            // Multiple values are joined with ", ", so "Ann" and "Bob" give "Ann, Bob", and no
            // values give an empty string.
            return string.Join(", ", GetTexts(doc, itemName));
        }

        private DateTime? GetDate(NotesDocument doc, string itemName)
        {
            object[] values = (object[])doc.GetItemValue(itemName);
            // Only the first value is used, and only when it is a DateTime; a text or number value
            // gives null, so the caller's ?? fallback applies.
            return values.Length > 0 && values[0] is DateTime ? (DateTime?)values[0] : null;
        }

        /// <summary>
        /// Splits a Notes name into display name and address. "Ann Lee &lt;ann@acme.example&gt;"
        /// gives "Ann Lee" and "ann@acme.example"; a canonical "CN=Ann Lee/O=Acme" gives "Ann Lee"
        /// and its abbreviated form "Ann Lee/Acme"; a bare address is its own name.
        /// </summary>
        private string[] SplitName(string name)
        {
            // LastIndexOf finds the final '<', and the name must also end with '>' for the bracket
            // form to apply.
            int open = name.LastIndexOf('<');
            if (open >= 0 && name.EndsWith(">"))
            {
                // The length open − 2 drops both brackets: in "A <b>" (length 5, '<' at index 2)
                // it takes 1 character from index 3, giving "b".
                string address = name.Substring(open + 1, name.Length - open - 2).Trim();
                string display = name.Substring(0, open).Trim().Trim('"');
                // Surrounding quotes are trimmed from the display part; with nothing before '<',
                // the address also serves as the display name.
                return new[] { display == "" ? address : display, address };
            }
            if (name.StartsWith("CN=", StringComparison.OrdinalIgnoreCase))
            {
                // Each slash part keeps the text after its first '='; a part with no '=' gets
                // IndexOf −1 and so is kept whole.
                string[] parts = name.Split('/').Select(p => p.Substring(p.IndexOf('=') + 1)).ToArray();
                return new[] { parts[0], string.Join("/", parts) };
            }
            // Any other text, such as a plain "Ann Lee" or an empty string, fills both fields
            // unchanged.
            return new[] { name, name };
        }

        private void AddRecipients(MapiRecipientCollection recipients, NotesDocument doc, string itemName, MapiRecipientType type)
        {
            foreach (string recipient in GetTexts(doc, itemName))
            {
                string[] name = SplitName(recipient);
                // The address (name[1]) is passed before the display name (name[0]).
                recipients.Add(name[1], name[0], type);
            }
        }

        /// <summary>Reads a home address, or with prefix "Office" a business one.</summary>
        private void SetAddress(MapiContactPhysicalAddress address, NotesDocument doc, string prefix)
        {
            address.Street = GetText(doc, prefix + "StreetAddress");
            address.City = GetText(doc, prefix + "City");
            address.StateOrProvince = GetText(doc, prefix + "State");
            address.PostalCode = GetText(doc, prefix + "Zip");
            address.Country = GetText(doc, prefix + "Country");
            // CountryCode receives the same text as Country, with no conversion to a code.
            address.CountryCode = address.Country;
        }

        #endregion
    }
}
