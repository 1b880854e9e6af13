/*
 * Holds one contact's data as a node of a singly linked list: a Contact object, builders for the
 * name, two addresses, email, job, six phone numbers and a photo, plus email and text strings.
 */
using System;
using System.Collections.Generic;


using Microsoft.Communications.Contacts;


namespace WinContactConveter
{
    public class ContactDetails
    {
        public int recordnumber;
        public Contact contact;


        public NameBuilder _nameBuilder;
        public PhysicalAddressBuilder _workAddressBuilder;
        public PhysicalAddressBuilder _homeAddressBuilder;

        public EmailAddressBuilder _email;
        public PositionBuilder _job;

        public PhoneNumberBuilder _homePhone;
        public PhoneNumberBuilder _homeFax;
        public PhoneNumberBuilder _workPhone;
        public PhoneNumberBuilder _workFax;
        public PhoneNumberBuilder _cellPhone;
        public PhoneNumberBuilder _pager;

        public PhotoBuilder _userTile;
        public List<string> EmailAddresses;
        public String _notes;
        public String _workWebsite;
        public String _personalWebsite;
        public String _webFeed;      


        /// <summary>
        /// A new node starts with Next null until another node is attached.
        /// </summary>
        public ContactDetails Next; //Pointer to the next node in the list
    }
}
