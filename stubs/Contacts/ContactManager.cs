// Stand-in for the Windows Contacts managed API (Microsoft.Communications.Contacts), which no registry
// serves: a small working replacement that reads Windows Contacts files (*.contact) from a folder, with
// only the members that Phone Contact Convertor calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Communications.Contacts
{
    public class ContactManager : IDisposable
    {
        private readonly string rootDirectory;

        /// <summary>
        /// Opens the user's Contacts folder: the home folder's Contacts, or "" where there is none.
        /// </summary>
        public ContactManager()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Contacts");
            this.rootDirectory = Directory.Exists(folder) ? folder : "";
        }

        /// <summary>
        /// Opens the contacts of a folder; the flag is kept for the caller's form and not used here.
        /// </summary>
        public ContactManager(string rootDirectory, bool unused)
        {
            this.rootDirectory = rootDirectory;
        }

        /// <summary>
        /// Raised by the Windows API when the folder changes; this replacement reads the folder when asked.
        /// </summary>
        public event EventHandler<ContactCollectionChangedEventArgs> CollectionChanged;

        public string RootDirectory
        {
            get { return this.rootDirectory; }
        }

        /// <summary>
        /// One contact for each *.contact file in the folder, in file-name order.
        /// </summary>
        public IEnumerable<Contact> GetContactCollection()
        {
            string[] files = Directory.GetFiles(this.rootDirectory, "*.contact");
            Array.Sort(files, StringComparer.Ordinal);
            List<Contact> contacts = new List<Contact>();
            foreach (string file in files)
            {
                contacts.Add(new Contact(file));
            }
            return contacts;
        }

        /// <summary>
        /// Releases the Windows API's folder watch; this replacement holds nothing open.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ContactCollectionChangedEventArgs : EventArgs
    {
    }
}
