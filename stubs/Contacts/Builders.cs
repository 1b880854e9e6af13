// Part of the Windows Contacts stand-in (see ContactManager.cs): the builders that read a contact's
// entries, with the properties that Phone Contact Convertor reads.
namespace Microsoft.Communications.Contacts
{
    public class NameBuilder
    {
        private readonly Name name;

        public NameBuilder(Name name)
        {
            this.name = name;
        }

        public string FormattedName { get { return this.name["FormattedName"]; } }

        public string GivenName { get { return this.name["GivenName"]; } }

        public string MiddleName { get { return this.name["MiddleName"]; } }

        public string FamilyName { get { return this.name["FamilyName"]; } }

        public string Nickname { get { return this.name["NickName"]; } }

        public string PersonalTitle { get { return this.name["Title"]; } }

        public string Phonetic { get { return this.name["Phonetic"]; } }

        public string Prefix { get { return this.name["Prefix"]; } }

        public string Suffix { get { return this.name["Suffix"]; } }

        public string Generation { get { return this.name["Generation"]; } }
    }

    public class PhysicalAddressBuilder
    {
        private readonly PhysicalAddress address;

        public PhysicalAddressBuilder(PhysicalAddress address)
        {
            this.address = address;
        }

        public string Street { get { return this.address["Street"]; } }

        public string City { get { return this.address["Locality"]; } }

        public string State { get { return this.address["Region"]; } }

        public string Country { get { return this.address["Country"]; } }

        public string ZipCode { get { return this.address["PostalCode"]; } }

        public string POBox { get { return this.address["POBox"]; } }

        public string ExtendedAddress { get { return this.address["ExtendedAddress"]; } }

        public string AddressLabel { get { return this.address["AddressLabel"]; } }
    }

    public class PositionBuilder
    {
        private readonly Position position;

        public PositionBuilder(Position position)
        {
            this.position = position;
        }

        public string Company { get { return this.position["Company"]; } }

        public string Department { get { return this.position["Department"]; } }

        public string JobTitle { get { return this.position["JobTitle"]; } }

        public string Office { get { return this.position["Office"]; } }

        public string Organization { get { return this.position["Organization"]; } }

        public string Profession { get { return this.position["Profession"]; } }

        public string Role { get { return this.position["Role"]; } }
    }

    public class PhoneNumberBuilder
    {
        private readonly PhoneNumber number;

        public PhoneNumberBuilder(PhoneNumber number)
        {
            this.number = number;
        }

        public string Number { get { return this.number["Number"]; } }
    }

    public class EmailAddressBuilder
    {
        private readonly EmailAddress email;

        public EmailAddressBuilder(EmailAddress email)
        {
            this.email = email;
        }

        public string Address { get { return this.email.Address; } }
    }

    public class PhotoBuilder
    {
        public PhotoBuilder(Photo photo)
        {
        }
    }
}
