// Part of the Windows Contacts stand-in (see ContactManager.cs): one contact file and its entries.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Microsoft.Communications.Contacts
{
    public class Contact
    {
        internal const string Namespace = "http://schemas.microsoft.com/Contact";

        /// <summary>
        /// Reads the file once; its entries are then found by label without reading it again.
        /// </summary>
        internal Contact(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlNamespaceManager namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("c", Namespace);
            Func<string, List<XmlElement>> select = p => document.DocumentElement.SelectNodes(p, namespaces).Cast<XmlElement>().ToList();
            this.Names = new LabeledCollection<Name>(select("c:NameCollection/c:Name"), e => new Name(e));
            this.Addresses = new LabeledCollection<PhysicalAddress>(select("c:PhysicalAddressCollection/c:PhysicalAddress"), e => new PhysicalAddress(e));
            this.Positions = new LabeledCollection<Position>(select("c:PositionCollection/c:Position"), e => new Position(e));
            this.PhoneNumbers = new LabeledCollection<PhoneNumber>(select("c:PhoneNumberCollection/c:PhoneNumber"), e => new PhoneNumber(e));
            this.EmailAddresses = new LabeledCollection<EmailAddress>(select("c:EmailAddressCollection/c:EmailAddress"), e => new EmailAddress(e));
            this.Photos = new LabeledCollection<Photo>(select("c:PhotoCollection/c:Photo"), e => new Photo(e));
            this.Urls = new LabeledCollection<Uri>(select("c:UrlCollection/c:Url"), e => e == null ? null : new Uri(new ContactEntry(e)["Value"], UriKind.RelativeOrAbsolute));
            this.Notes = new ContactEntry(document.DocumentElement)["Notes"];
        }

        public LabeledCollection<Name> Names { get; private set; }

        public LabeledCollection<PhysicalAddress> Addresses { get; private set; }

        public LabeledCollection<Position> Positions { get; private set; }

        public LabeledCollection<PhoneNumber> PhoneNumbers { get; private set; }

        public LabeledCollection<EmailAddress> EmailAddresses { get; private set; }

        public LabeledCollection<Photo> Photos { get; private set; }

        /// <summary>
        /// The URLs by label: null where the contact has none.
        /// </summary>
        public LabeledCollection<Uri> Urls { get; private set; }

        public string Notes { get; private set; }
    }

    /// <summary>
    /// The entries of one kind, found by their labels (c:LabelCollection/c:Label).
    /// </summary>
    public class LabeledCollection<T>
    {
        private readonly List<XmlElement> elements;
        private readonly Func<XmlElement, T> create;

        internal LabeledCollection(List<XmlElement> elements, Func<XmlElement, T> create)
        {
            this.elements = elements;
            this.create = create;
        }

        public int Count
        {
            get { return this.elements.Count; }
        }

        /// <summary>
        /// The entry labelled Preferred, else the first.
        /// </summary>
        public T Default
        {
            get { return this.create(this.Find("Preferred") ?? this.elements.FirstOrDefault()); }
        }

        public T this[int index]
        {
            get { return this.create(this.elements[index]); }
        }

        /// <summary>
        /// The first entry that carries all the labels given; an empty entry where none does.
        /// </summary>
        public T this[params string[] labels]
        {
            get { return this.create(this.Find(labels)); }
        }

        private XmlElement Find(params string[] labels)
        {
            return this.elements.FirstOrDefault(e =>
            {
                List<string> carried = e.GetElementsByTagName("Label", Contact.Namespace).Cast<XmlNode>().Select(l => l.InnerText.Trim()).ToList();
                return labels.All(carried.Contains);
            });
        }
    }

    /// <summary>
    /// One entry of a contact; an element that is missing reads as "".
    /// </summary>
    public class ContactEntry
    {
        private readonly XmlElement element;

        internal ContactEntry(XmlElement element)
        {
            this.element = element;
        }

        internal string this[string name]
        {
            get
            {
                XmlElement child = this.element == null ? null : this.element[name, Contact.Namespace];
                return child == null ? "" : child.InnerText;
            }
        }
    }

    public class Name : ContactEntry
    {
        internal Name(XmlElement element) : base(element) { }
    }

    public class PhysicalAddress : ContactEntry
    {
        internal PhysicalAddress(XmlElement element) : base(element) { }
    }

    public class Position : ContactEntry
    {
        internal Position(XmlElement element) : base(element) { }
    }

    public class PhoneNumber : ContactEntry
    {
        internal PhoneNumber(XmlElement element) : base(element) { }
    }

    public class EmailAddress : ContactEntry
    {
        internal EmailAddress(XmlElement element) : base(element) { }

        public string Address
        {
            get { return this["Address"]; }
        }
    }

    public class Photo : ContactEntry
    {
        internal Photo(XmlElement element) : base(element) { }

        /// <summary>
        /// Whether photos may point outside this computer; kept as set, as photos are not loaded here.
        /// </summary>
        public static bool SupportNonLocalUrls { get; set; }
    }
}
