// Replacement for the mail library's contact item (namespace Aspose.Email.Mapi). A new contact has
// every part in place, so reading any of them never throws; it saves itself as a vCard.
using System;
using System.IO;
using System.Text;
using Aspose.Email.Contacts;

namespace Aspose.Email.Mapi
{
    public enum MapiContactGender
    {
        Unspecified,
        Female,
        Male
    }

    public enum MapiSensitivity
    {
        None,
        Personal,
        Private,
        CompanyConfidential
    }

    public class MapiContactNamePropertySet
    {
        public string DisplayName { get; set; }
        public string DisplayNamePrefix { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Initials { get; set; }
    }

    public class MapiContactProfessionalPropertySet
    {
        public string Title { get; set; }
        public string OfficeLocation { get; set; }
        public string ManagerName { get; set; }
        public string Assistant { get; set; }
        public string DepartmentName { get; set; }
        public string Profession { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string BusinessHomePage { get; set; }
        public MapiContactGender Gender { get; set; }
        public string Language { get; set; }
        public string FreeBusyLocation { get; set; }
        public string SpouseName { get; set; }
        public string Children { get; set; }
        public string ReferredByName { get; set; }
        public string OrganizationalIdNumber { get; set; }
        public string Account { get; set; }
        public string Hobbies { get; set; }
    }

    public class MapiContactEventPropertySet
    {
        public DateTime Birthday { get; set; }
        public DateTime WeddingAnniversary { get; set; }
    }

    public class MapiContactElectronicAddress
    {
        public string EmailAddress { get; set; }
        public string DisplayName { get; set; }
        public string FaxNumber { get; set; }
    }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactElectronicAddress Email1 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email2 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email3 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress BusinessFax { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress HomeFax { get; set; } = new MapiContactElectronicAddress();
    }

    public class MapiContactTelephonePropertySet
    {
        public string PrimaryTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string PagerTelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string AssistantTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string IsdnNumber { get; set; }
        public string TtyTddPhoneNumber { get; set; }
        public string TelexNumber { get; set; }
    }

    public class MapiContactPhysicalAddress
    {
        public string Address { get; set; }
        public string Street { get; set; }
        public string PostOfficeBox { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string CountryCode { get; set; }
        public string Country { get; set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress HomeAddress { get; set; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress WorkAddress { get; set; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress OtherAddress { get; set; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactOtherPropertySet
    {
        public string UserField1 { get; set; }
        public string UserField2 { get; set; }
        public string UserField3 { get; set; }
        public string UserField4 { get; set; }
    }

    public class MapiContact : IMapiMessageItem
    {
        public MapiContactNamePropertySet NameInfo { get; set; } = new MapiContactNamePropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; set; } = new MapiContactProfessionalPropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; set; } = new MapiContactPersonalInfoPropertySet();
        public MapiContactEventPropertySet Events { get; set; } = new MapiContactEventPropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; set; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactTelephonePropertySet Telephones { get; set; } = new MapiContactTelephonePropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; set; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactOtherPropertySet OtherFields { get; set; } = new MapiContactOtherPropertySet();
        public string Companies { get; set; }
        public string Mileage { get; set; }
        public string Billing { get; set; }
        public MapiSensitivity Sensitivity { get; set; }
        public string Categories { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }

        /// <summary>Writes the contact as a vCard.</summary>
        public void Save(string path, ContactSaveFormat format)
        {
            // The format argument is ignored: the stub always writes a vCard as UTF-8 without a
            // byte order mark, whereas the library picks its output from the format.
            File.WriteAllText(path, VCardWriter.Write(this), new UTF8Encoding(false));
        }
    }
}
