/*
 * Converts single generated Notes documents through NSFUtility and checks the MAPI result field by
 * field. The cases cover sender parsing in three Notes name forms, recipients and their kinds, the
 * date fallback, attachments and flags, a Person document as a contact, and appointment and task
 * dates. Each test builds a database holding one document in ($Inbox) and reads it back through
 * First, so the document carries only the items passed in.
 */
using System;
using System.Linq;
using Aspose.Email.Mapi;
using Domino;
using MailsDaddy;
using Xunit;
using static TeldeRen.Tests.TestData;

namespace TeldeRen.Tests
{
    public class NSFUtilityTests
    {
        /// <summary>
        /// Items are raw markup strings, made by Item for one value or written out by hand for
        /// items with several values.
        /// </summary>
        private static NotesDocument First(params string[] items)
        {
            NotesSession session = new NotesSession();
            return session.GetDatabase("", Database("mail.nsf", View("($Inbox)", Document(items))), false).GetView("($Inbox)").GetFirstDocument();
        }

        /// <summary>
        /// One converter is shared by every test in the class, and each test gives it a freshly
        /// built document.
        /// </summary>
        private static readonly NSFUtility NSF = new NSFUtility(new NotesSession());

        [Theory]
        [InlineData("Ann Lee <ann@acme.example>", "Ann Lee", "ann@acme.example")]
        [InlineData("CN=Ann Lee/OU=Sales/O=Acme", "Ann Lee", "Ann Lee/Sales/Acme")]
        [InlineData("ann@acme.example", "ann@acme.example", "ann@acme.example")]
        public void SenderIsReadInEachNotesNameForm(string from, string name, string address)
        {
            MapiMessage message = NSF.ToMapiMessage(First(Item("From", from)));

            Assert.Equal(name, message.SenderName);
            Assert.Equal(address, message.SenderEmailAddress);
        }

        [Fact]
        public void RecipientsGoToDisplayToAndTheirKinds()
        {
            MapiMessage message = NSF.ToMapiMessage(First(
                "<item name=\"SendTo\"><value>bob@acme.example</value><value>Cy Park &lt;cy@acme.example&gt;</value></item>",
                Item("CopyTo", "dee@acme.example"), Item("BlindCopyTo", "CN=Eve Ng/O=Acme")));

            // DisplayTo joins the SendTo values with "; " as written, while CopyTo and BlindCopyTo
            // appear only in the recipient list.
            Assert.Equal("bob@acme.example; Cy Park <cy@acme.example>", message.DisplayTo);
            // Each recipient is checked as address|name|kind, in To, Cc, Bcc order. For example,
            // "CN=Eve Ng/O=Acme" gives the address "Eve Ng/Acme" and the name "Eve Ng".
            Assert.Equal(new[] { "bob@acme.example|bob@acme.example|MAPI_TO", "cy@acme.example|Cy Park|MAPI_TO", "dee@acme.example|dee@acme.example|MAPI_CC", "Eve Ng/Acme|Eve Ng|MAPI_BCC" },
                message.Recipients.Select(r => r.EmailAddress + "|" + r.DisplayName + "|" + r.RecipientType));
        }

        [Fact]
        public void PostedDateWinsAndDeliveredDateIsTheFallback()
        {
            // With both dates present, PostedDate is used; with DeliveredDate alone, that date is
            // used. Both are typed as datetime items.
            MapiMessage posted = NSF.ToMapiMessage(First(Item("PostedDate", "2021-03-05T10:00:00", "datetime"), Item("DeliveredDate", "2021-03-06T10:00:00", "datetime")));
            MapiMessage delivered = NSF.ToMapiMessage(First(Item("DeliveredDate", "2021-03-06T10:00:00", "datetime")));

            Assert.Equal(new DateTime(2021, 3, 5, 10, 0, 0), posted.DeliveryTime);
            Assert.Equal(new DateTime(2021, 3, 6, 10, 0, 0), delivered.DeliveryTime);
        }

        [Fact]
        public void AttachmentsCarryTheirBytesAndSetTheFlag()
        {
            // The attachment's content is the base64 of the bytes 1, 2, 3, which must come back
            // unchanged in BinaryData.
            MapiMessage with = NSF.ToMapiMessage(First(Item("Subject", "Plan"), "<attachment name=\"plan.txt\">" + Convert.ToBase64String(new byte[] { 1, 2, 3 }) + "</attachment>"));
            MapiMessage without = NSF.ToMapiMessage(First(Item("Subject", "Plan")));

            Assert.Equal("plan.txt", with.Attachments.Single().LongFileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, with.Attachments.Single().BinaryData);
            // Both converted mails are marked read, and HASATTACH is added only to the one with an
            // attachment.
            Assert.Equal(MapiMessageFlags.MSGFLAG_READ | MapiMessageFlags.MSGFLAG_HASATTACH, with.Flags);
            Assert.Equal(MapiMessageFlags.MSGFLAG_READ, without.Flags);
        }

        [Fact]
        public void PersonFieldsFillTheContact()
        {
            // Each Person field is set once with a distinct value, so each can be found again in
            // the contact. Children has two values.
            NotesDocument person = First(Item("Form", "Person"), Item("Title", "Dr."), Item("FirstName", "Ann"), Item("MiddleInitial", "M"), Item("LastName", "Lee"),
                Item("MailAddress", "ann@acme.example"), Item("CompanyName", "Acme"), Item("JobTitle", "Lead"), Item("Department", "R&D"),
                Item("OfficePhoneNumber", "100"), Item("PhoneNumber", "200"), Item("CellPhoneNumber", "300"), Item("OfficeFAXPhoneNumber", "400"),
                Item("StreetAddress", "5 Elm Road"), Item("City", "Springfield"), Item("OfficeCity", "Shelbyville"), Item("OfficeZip", "62701"),
                Item("WebSite", "http://ann.example"), Item("Birthday", "1980-07-14T00:00:00", "datetime"), Item("Spouse", "Sam"),
                "<item name=\"Children\"><value>Max</value><value>Mia</value></item>", Item("Comment", "Met in 2019"), Item("Categories", "Work"));

            MapiMessage message = NSF.ToMapiContact(person);
            // ToMapiContact gives a MapiMessage, which ToMapiMessageItem turns into the
            // MapiContact checked below.
            MapiContact contact = (MapiContact)message.ToMapiMessageItem();

            // The display name is first name, middle initial and last name joined by spaces, and
            // it leaves out the title.
            Assert.Equal("Ann M Lee", contact.NameInfo.DisplayName);
            Assert.Equal(new[] { "Dr.", "Ann", "M", "Lee" }, new[] { contact.NameInfo.DisplayNamePrefix, contact.NameInfo.GivenName, contact.NameInfo.MiddleName, contact.NameInfo.Surname });
            Assert.Equal("ann@acme.example", contact.ElectronicAddresses.Email1.EmailAddress);
            Assert.Equal(new[] { "Acme", "Lead", "R&D" }, new[] { contact.Companies, contact.ProfessionalInfo.Title, contact.ProfessionalInfo.DepartmentName });
            Assert.Equal(new[] { "100", "200", "300", "400" }, new[] { contact.Telephones.BusinessTelephoneNumber, contact.Telephones.HomeTelephoneNumber, contact.Telephones.MobileTelephoneNumber, contact.ElectronicAddresses.BusinessFax.FaxNumber });
            Assert.Equal(new[] { "5 Elm Road", "Springfield", "Shelbyville", "62701" }, new[] { contact.PhysicalAddresses.HomeAddress.Street, contact.PhysicalAddresses.HomeAddress.City, contact.PhysicalAddresses.WorkAddress.City, contact.PhysicalAddresses.WorkAddress.PostalCode });
            Assert.Equal(new DateTime(1980, 7, 14), contact.Events.Birthday);
            // The two Children values are joined with "; ", and Comment becomes the contact body.
            Assert.Equal(new[] { "http://ann.example", "Sam", "Max; Mia", "Met in 2019", "Work" }, new[] { contact.PersonalInfo.BusinessHomePage, contact.PersonalInfo.SpouseName, contact.PersonalInfo.Children, contact.Body, contact.Categories });
            Assert.Equal("IPM.Contact", message.MessageClass);
        }

        [Fact]
        public void AppointmentAndTaskKeepTheirDates()
        {
            MapiMessage appointment = NSF.ToMapiCalendar(First(Item("Subject", "Review"), Item("StartDateTime", "2021-03-10T14:00:00", "datetime"), Item("EndDateTime", "2021-03-10T15:00:00", "datetime"),
                Item("Location", "Room 4"), Item("Chair", "CN=Ann Lee/O=Acme"), Item("RequiredAttendees", "bob@acme.example")));
            MapiCalendar calendar = (MapiCalendar)appointment.ToMapiMessageItem();
            Aspose.Email.Tasks.MapiTask task = NSF.ToMapiTaskItem(First(Item("Subject", "Send"), Item("StartDate", "2021-03-01T00:00:00", "datetime"), Item("DueDate", "2021-03-15T00:00:00", "datetime")));

            Assert.Equal(new DateTime(2021, 3, 10, 15, 0, 0), calendar.EndDate);
            // The organizer is the common name taken from Chair, and RequiredAttendees gives the
            // single attendee.
            Assert.Equal(new[] { "Review", "Room 4", "Ann Lee", "bob@acme.example" }, new[] { calendar.Subject, calendar.Location, calendar.Organizer.DisplayName, calendar.Attendees.Single().EmailAddress });
            // The appointment's start time also becomes the message's DeliveryTime.
            Assert.Equal(new DateTime(2021, 3, 10, 14, 0, 0), appointment.DeliveryTime);
            Assert.Equal(new[] { new DateTime(2021, 3, 1), new DateTime(2021, 3, 15) }, new[] { task.StartDate, task.DueDate });
        }
    }
}
