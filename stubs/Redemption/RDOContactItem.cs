// Part of the Redemption stand-in (see RDOSession.cs): a contact item, written as a file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace Redemption
{
    public class RDOContactItem
    {
        private readonly string path;

        internal RDOContactItem(string path)
        {
            this.path = path;
        }

        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string NickName { get; set; }
        public string Title { get; set; }
        public string Initials { get; set; }
        public string Suffix { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressState { get; set; }
        public string HomeAddressCountry { get; set; }
        public string HomeAddressPostalCode { get; set; }
        public string HomeAddressPostOfficeBox { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressCountry { get; set; }
        public string BusinessAddressPostalCode { get; set; }
        public string BusinessAddressPostOfficeBox { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string JobTitle { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string HomeFaxNumber { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string PagerNumber { get; set; }
        public string PersonalHomePage { get; set; }
        public string BusinessHomePage { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// Writes the item into its folder, or to its file, as "Property: value" lines.
        /// </summary>
        public void Save()
        {
            // In this stub, Save is SaveAs(path, 0): plain text, even for the .msg name that
            // RDOItems.Add gives. Redemption's Save instead commits the item to its message store.
            this.SaveAs(this.path, 0);
        }

        /// <summary>
        /// Writes the item as text (0, olTXT), an HTML page (5, olHTML) or a vCard (6, olVCard).
        /// </summary>
        public void SaveAs(string path, int type)
        {
            List<string> lines;
            if (type == 0)
            {
                lines = this.Fields().Select(f => f.Key + ": " + f.Value).ToList();
            }
            else if (type == 5)
            {
                lines = new List<string> { "<html><head><title>" + WebUtility.HtmlEncode(this.FullName) + "</title></head><body><table>" };
                lines.AddRange(this.Fields().Select(f => "<tr><td>" + f.Key + "</td><td>" + WebUtility.HtmlEncode(f.Value) + "</td></tr>"));
                lines.Add("</table></body></html>");
            }
            else if (type == 6)
            {
                lines = this.VCard();
            }
            else
            {
                // Any other type throws in this stub, including olMSG (3) and olMSGUnicode (9).
                // Redemption's SaveAs writes those formats as message files.
                throw new NotSupportedException("Save type " + type + " is not supported.");
            }
            File.WriteAllLines(path, lines);
        }

        private IEnumerable<KeyValuePair<string, string>> Fields()
        {
            return this.GetType().GetProperties()
                .Select(p => new KeyValuePair<string, string>(p.Name, (string)p.GetValue(this)))
                .Where(f => !string.IsNullOrEmpty(f.Value));
        }

        private List<string> VCard()
        {
            List<string> lines = new List<string> { "BEGIN:VCARD", "VERSION:3.0" };
            lines.Add("N:" + Join(this.LastName, this.FirstName, this.MiddleName, this.Title, this.Suffix));
            lines.Add("FN:" + Escape(this.FullName));
            Add(lines, "NICKNAME:", this.NickName);
            Add(lines, "ORG:", this.CompanyName, this.Department);
            Add(lines, "TITLE:", this.JobTitle);
            Add(lines, "ROLE:", this.Profession);
            Add(lines, "TEL;TYPE=CELL:", this.MobileTelephoneNumber);
            Add(lines, "TEL;TYPE=HOME,VOICE:", this.HomeTelephoneNumber);
            Add(lines, "TEL;TYPE=HOME,FAX:", this.HomeFaxNumber);
            Add(lines, "TEL;TYPE=WORK,VOICE:", this.BusinessTelephoneNumber);
            Add(lines, "TEL;TYPE=WORK,FAX:", this.BusinessFaxNumber);
            Add(lines, "TEL;TYPE=PAGER:", this.PagerNumber);
            Add(lines, "ADR;TYPE=HOME:", this.HomeAddressPostOfficeBox, "", this.HomeAddressStreet, this.HomeAddressCity, this.HomeAddressState, this.HomeAddressPostalCode, this.HomeAddressCountry);
            Add(lines, "ADR;TYPE=WORK:", this.BusinessAddressPostOfficeBox, "", this.BusinessAddressStreet, this.BusinessAddressCity, this.BusinessAddressState, this.BusinessAddressPostalCode, this.BusinessAddressCountry);
            Add(lines, "EMAIL;TYPE=INTERNET:", this.Email1Address);
            Add(lines, "EMAIL;TYPE=INTERNET:", this.Email2Address);
            Add(lines, "EMAIL;TYPE=INTERNET:", this.Email3Address);
            Add(lines, "URL;TYPE=HOME:", this.PersonalHomePage);
            Add(lines, "URL;TYPE=WORK:", this.BusinessHomePage);
            Add(lines, "NOTE:", this.Body);
            lines.Add("END:VCARD");
            return lines;
        }

        /// <summary>
        /// Adds the property where any of its parts has a value; several parts are joined by ";".
        /// </summary>
        private static void Add(List<string> lines, string property, params string[] parts)
        {
            if (parts.Any(p => !string.IsNullOrEmpty(p)))
            {
                lines.Add(property + Join(parts));
            }
        }

        private static string Join(params string[] parts)
        {
            return string.Join(";", parts.Select(Escape));
        }

        private static string Escape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }
    }
}
