using System.IO;
using System.Security;

namespace WinContactConveter.Tests
{
    /// <summary>
    /// Windows Contacts files for the tests: contact i is Given{i} Family{i}, with two e-mail addresses,
    /// a mobile and a work phone, a company, a home address, a work web site and notes (by default
    /// "Met at conference {i}").
    /// </summary>
    public static class ContactFiles
    {
        /// <summary>
        /// A format string whose {0} becomes the contact's number; any other brace in notes a
        /// caller passes makes string.Format throw FormatException.
        /// </summary>
        public const string Notes = "Met at conference {0}";

        public static string Folder(int count, string notes = Notes)
        {
            string folder = Driver.Folder();
            for (int i = 1; i <= count; i++)
            {
                // The notes are first formatted with i, then escaped so that a < or & becomes an
                // entity and the file stays valid XML, and only then set in as {1}. For i = 3 this
                // writes contact03.contact with the note Met at conference 3.
                File.WriteAllText(Path.Combine(folder, string.Format("contact{0:00}.contact", i)), string.Format(Template, i, SecurityElement.Escape(string.Format(notes, i))));
            }
            return folder;
        }

        /// <summary>
        /// {0:00} pads the number, so contact 7 gets 555-0107 and 555-0207. The second e-mail
        /// address carries the Preferred label, so Default picks it over the first.
        /// </summary>
        private const string Template = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<c:contact c:Version=""1"" xmlns:c=""http://schemas.microsoft.com/Contact"">
  <c:NameCollection><c:Name><c:FormattedName>Given{0} Family{0}</c:FormattedName><c:GivenName>Given{0}</c:GivenName><c:FamilyName>Family{0}</c:FamilyName></c:Name></c:NameCollection>
  <c:EmailAddressCollection>
    <c:EmailAddress><c:Address>other{0}@example.net</c:Address></c:EmailAddress>
    <c:EmailAddress><c:Address>person{0}@example.com</c:Address><c:LabelCollection><c:Label>Preferred</c:Label></c:LabelCollection></c:EmailAddress>
  </c:EmailAddressCollection>
  <c:PhoneNumberCollection>
    <c:PhoneNumber><c:Number>555-01{0:00}</c:Number><c:LabelCollection><c:Label>Cellular</c:Label></c:LabelCollection></c:PhoneNumber>
    <c:PhoneNumber><c:Number>555-02{0:00}</c:Number><c:LabelCollection><c:Label>Business</c:Label><c:Label>Voice</c:Label></c:LabelCollection></c:PhoneNumber>
  </c:PhoneNumberCollection>
  <c:PositionCollection><c:Position><c:Company>Company{0}</c:Company><c:JobTitle>Engineer</c:JobTitle><c:LabelCollection><c:Label>Business</c:Label></c:LabelCollection></c:Position></c:PositionCollection>
  <c:PhysicalAddressCollection><c:PhysicalAddress><c:Street>{0} Main Street</c:Street><c:Locality>Springfield</c:Locality><c:LabelCollection><c:Label>Personal</c:Label></c:LabelCollection></c:PhysicalAddress></c:PhysicalAddressCollection>
  <c:UrlCollection><c:Url><c:Value>http://company{0}.example/</c:Value><c:LabelCollection><c:Label>Business</c:Label></c:LabelCollection></c:Url></c:UrlCollection>
  <c:Notes>{1}</c:Notes>
</c:contact>
";
    }
}
