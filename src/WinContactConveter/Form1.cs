/*
 * Runs the main window of a contact viewer. The user picks a source in a browse dialog; a
 * ContactManager opened on that source is read contact by contact into per-field builders, and
 * each contact becomes both a numbered list-view row and a ContactDetails entry in contactList.
 * Selecting a row finds that entry by record number, writes its non-empty fields as an HTML table
 * to a temporary file and shows it in the embedded browser. Save hands the same contactList to a
 * SaveContact dialog. An activation check against two registry values sets the title, the enabled
 * items and the start page, and each modal child dialog disables this form until its FormClosed
 * handler re-enables it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Communications.Contacts;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Runtime.CompilerServices;


namespace WinContactConveter
{


    /// <summary>
    /// Most builder and string fields below are scratch state: LoadContactList overwrites them for
    /// each contact it reads, so after a load they describe the last contact only. The copies kept
    /// per contact live in contactList.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
		/// <summary>
		/// Replaced on every load by loadConatct. Its CollectionChanged event triggers a full
		/// reload of the list.
		/// </summary>
		private ContactManager contactManager;

		private NameBuilder nameBuilder;

		private PhysicalAddressBuilder workAddressBuilder;

		private PhysicalAddressBuilder homeAddressBuilder;

		private EmailAddressBuilder email;

		/// <summary>
		/// Public and replaced by a new list for each contact in LoadContactList. Each
		/// ContactDetails keeps a reference to its own list, so later reassignment does not change
		/// entries already stored.
		/// </summary>
		public List<string> EmailAddresses;

		private PositionBuilder job;

		private PhoneNumberBuilder homePhone;

		private PhoneNumberBuilder homeFax;

		private PhoneNumberBuilder workPhone;

		private PhoneNumberBuilder workFax;

		private PhoneNumberBuilder cellPhone;

		private PhoneNumberBuilder pager;

		private PhotoBuilder userTile;

		/// <summary>
		/// The three website fields below stay null when the contact has no URL under the matching
		/// label. The details page tests them for null rather than for an empty string.
		/// </summary>
		private string notes;

		private string workWebsite;

		private string personalWebsite;

		private string webFeed;

		/// <summary>
		/// Each dialog field is non-null only while that dialog is open. The Click handlers test it
		/// to avoid opening a second copy, and the FormClosed handlers set it back to null.
		/// </summary>
		private BrowseDlg browseDialog;

		private StarterWindow starterWindow;

		private SaveContact saveContactForm;

		private ActivationForm activationForm;

		/// <summary>
		/// Set from the browse dialog when it closes. An empty or null value means nothing has been
		/// chosen, and no load takes place.
		/// </summary>
		private string sourceLocation;

		/// <summary>
		/// Created once in the constructor and cleared with Delete before each reload, so every
		/// later use can assume it is non-null. SaveContact receives this same instance.
		/// </summary>
		private ListOfContact contactList;

		/// <summary>
		/// Holds either "Demo" or an empty string. Form1_Load reads it to choose the browser start
		/// page, and the activation and starter-window code set it.
		/// </summary>
		private string softwareMode;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolStrip toolStrip;

		private System.Windows.Forms.StatusStrip statusStrip;

		private System.Windows.Forms.ImageList imageList;

		private System.Windows.Forms.SplitContainer splitContainer;

		private System.Windows.Forms.ListView contactListView;

		private System.Windows.Forms.ColumnHeader formattedNameColumn;

		private System.Windows.Forms.ColumnHeader givenNameColumn;

		private System.Windows.Forms.ColumnHeader familyNameColumn;

		private System.Windows.Forms.ColumnHeader emailColumn;

		private System.Windows.Forms.ColumnHeader companyColumn;

		private System.Windows.Forms.WebBrowser detailsBrowser;

		private System.Windows.Forms.ToolStripButton openButton;

		private System.Windows.Forms.ColumnHeader numberColumn;

		private System.Windows.Forms.ToolStripSeparator separator1;

		private System.Windows.Forms.ToolStripButton saveButton;

		private System.Windows.Forms.ToolStripSeparator separator2;

		private System.Windows.Forms.ToolStripButton helpButton;

		private System.Windows.Forms.ToolStripSeparator separator3;

		private System.Windows.Forms.MenuStrip mainMenu;

		private System.Windows.Forms.ToolStripMenuItem fileMenuItem;

		private System.Windows.Forms.ToolStripMenuItem openMenuItem;

		private System.Windows.Forms.ToolStripMenuItem saveMenuItem;

		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;

		private System.Windows.Forms.ToolStripMenuItem helpMenuItem;

		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;

		private System.Windows.Forms.ToolStripMenuItem helpTopicsMenuItem;

		private System.Windows.Forms.ToolStripMenuItem activationMenuItem;

		private System.Windows.Forms.ToolStripButton exitButton;

		private System.Windows.Forms.ToolStripButton aboutButton;

		private System.Windows.Forms.ToolStripSeparator separator4;

		private System.Windows.Forms.ToolStripButton buyButton;

		private System.Windows.Forms.ToolStripSeparator separator5;

		/// <summary>
		/// Returns the builder from the most recent LoadContactList pass, or null before any load.
		/// The other builder getters below behave the same way.
		/// </summary>
		public PhoneNumberBuilder HomePhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.homePhone;
            }
		}

		public PhoneNumberBuilder HomeFax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.homeFax;
            }
		}

		public PhoneNumberBuilder WorkPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.workPhone;
            }
		}

		public PhoneNumberBuilder WorkFax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.workFax;
            }
		}

		public PhoneNumberBuilder Cellular
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.cellPhone;
            }
		}

		public PhoneNumberBuilder Pager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pager;
            }
		}

		public NameBuilder Names
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.nameBuilder;
            }
		}

		public PositionBuilder Job
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.job;
            }
		}

		public PhysicalAddressBuilder WorkAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.workAddressBuilder;
            }
		}

		public PhysicalAddressBuilder HomeAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.homeAddressBuilder;
            }
		}

		/// <summary>
		/// The setter replaces the shared builder. LoadContactList overwrites it again on its next
		/// pass.
		/// </summary>
		public EmailAddressBuilder Email
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.email;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.email = value;
            }
		}

		public PhotoBuilder UserTile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.userTile;
            }
		}

		/// <summary>
		/// Assigning only when the value differs leaves the same result as a plain assignment. The
		/// other string properties follow the same pattern.
		/// </summary>
		public string WorkWebsite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.workWebsite;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (workWebsite != value)
                {
                    this.workWebsite = value;
                }
            }
		}

		public string PersonalWebsite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.personalWebsite;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (personalWebsite != value)
                {
                    this.personalWebsite = value;
                }
            }
		}

		public string WebFeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.webFeed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (webFeed != value)
                {
                    this.webFeed = value;
                }
            }
		}

		public string Notes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.notes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (notes != value)
                {
                    this.notes = value;
                }
            }
		}

        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Form1()
        {
           // Must be non-empty before loadConatct is useful. BrowseDialog_FormClosed fills it in.
           sourceLocation = "";
            InitializeComponent();
            // Both image lists point at the same ImageList, and each row uses index 0 from it.
            contactListView.FullRowSelect = true;
            contactListView.LargeImageList = imageList;
            contactListView.SmallImageList = imageList;
            // This is a static setting on the contacts library's Photo type. It is applied once,
            // before any contact or photo is read.
            Photo.SupportNonLocalUrls = true;
            // Created here so that Delete and Add calls elsewhere never meet a null list.
            contactList = new ListOfContact();



        }

        #endregion


        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateActivationState()
        {
            // When the registry check succeeds, the Activation item and the Buy button are
            // disabled and the mode becomes "Demo". When it fails, the mode is cleared. A failure
            // while setting the title or menu text is shown in a message box and does not
            // propagate.
            if (validate_software_activation())
            {
                try
                {
                    activationMenuItem.Text = "&Activation: OK";
                    activationMenuItem.Enabled = false;
                    buyButton.Enabled = false;
                    this.softwareMode = "Demo";
                    this.Text = StringResources.StringTable.GetString(8230);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    this.softwareMode = "";
                    this.Text = StringResources.StringTable.GetString(8372);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadContactList()
        {
            // Both the visible rows and the stored details are cleared first, so a reload,
            // including one raised by CollectionChanged, never leaves duplicates.
            contactListView.Items.Clear();
            contactList.Delete();
            ListViewItem item = null;
            
            // Numbering starts at 1 and goes up by one per contact in enumeration order. The same
            // number is the row text and ContactDetails.recordnumber, and
            // ContactListView_SelectedIndexChanged relies on that pairing.
            int recordNumber = 0;
            foreach (Contact contact in contactManager.GetContactCollection())
            {
                recordNumber++;
                // Every field is reset before the new contact is read. A property missing from
                // this contact cannot carry a value over from the previous one, which matters
                // above all for the URL fields that are set only when present.
                this.cellPhone = null;
                this.email = null;
                EmailAddresses = new List<string>() ;
                this.homeAddressBuilder = null;
                this.homeFax = null;
                this.homePhone = null;
                this.job = null;
                this.nameBuilder = null;
                this.notes = null;
                this.pager = null;
                this.personalWebsite = null;
                this.userTile = null;
                this.webFeed = null;
                this.workAddressBuilder = null;
                this.workFax = null;
                this.workPhone = null;
                this.workWebsite = null;
                this.nameBuilder = new NameBuilder(contact.Names.Default);

                // Addresses, positions, phone numbers, photos and URLs are looked up by labels
                // taken from the string table. Phone numbers can take two labels, for example a
                // location label and a kind label. Changing a table entry changes which stored
                // value each builder wraps.
                this.homeAddressBuilder = new PhysicalAddressBuilder(contact.Addresses[StringResources.StringTable.GetString(8514)]);
                this.workAddressBuilder = new PhysicalAddressBuilder(contact.Addresses[StringResources.StringTable.GetString(8534)]);
                this.job = new PositionBuilder(contact.Positions[StringResources.StringTable.GetString(8534)]);
                this.homePhone = new PhoneNumberBuilder(contact.PhoneNumbers[StringResources.StringTable.GetString(8514), StringResources.StringTable.GetString(8554)]);

                this.workPhone = new PhoneNumberBuilder(contact.PhoneNumbers[StringResources.StringTable.GetString(8534), StringResources.StringTable.GetString(8554)]);
                this.homeFax = new PhoneNumberBuilder(contact.PhoneNumbers[StringResources.StringTable.GetString(8514), StringResources.StringTable.GetString(8568)]);
                this.workFax = new PhoneNumberBuilder(contact.PhoneNumbers[StringResources.StringTable.GetString(8534), StringResources.StringTable.GetString(8568)]);
                this.pager = new PhoneNumberBuilder(contact.PhoneNumbers[StringResources.StringTable.GetString(8578)]);
                this.cellPhone = new PhoneNumberBuilder(contact.PhoneNumbers[StringResources.StringTable.GetString(8592)]);
                // The default address feeds the list's email column. The loop below collects all
                // addresses for the details page.
                this.email = new EmailAddressBuilder(contact.EmailAddresses.Default);
                // Any exception while reading addresses is swallowed. The list then keeps only the
                // addresses added before the failure, possibly none.
                try
                {
                    for (int i = 0; i < contact.EmailAddresses.Count; i++)
                    {
                        string ee = contact.EmailAddresses[i].Address;
                        EmailAddresses.Add(ee);
                    }
                }
                catch (Exception)
                {

                }
                this.notes = contact.Notes;
                this.userTile = new PhotoBuilder(contact.Photos[StringResources.StringTable.GetString(8612)]);
                // Each URL lookup is null-checked before its string is stored. With no URL under a
                // label, the field keeps the null set at the top of the loop.
                Uri url = contact.Urls[StringResources.StringTable.GetString(8534)];
                if (null != url)
                {
                    this.workWebsite = url.ToString();
                }
                url = contact.Urls[StringResources.StringTable.GetString(8514)];
                if (null != url)
                {
                    this.personalWebsite = url.ToString();
                }
                url = contact.Urls[StringResources.StringTable.GetString(8632)];
                if (null != url)
                {
                    this.webFeed = url.ToString();
                }


                
                // The sub-items are added in the same order as the columns built in
                // InitializeComponent: number, formatted name, given name, family name, email,
                // company. Reordering either place misaligns the columns.
                item = new ListViewItem();
                item.ImageIndex = 0;

                item.Text = recordNumber.ToString();
                item.SubItems.Add(nameBuilder.FormattedName.ToString());
                item.SubItems.Add(nameBuilder.GivenName.ToString());
                item.SubItems.Add(nameBuilder.FamilyName.ToString());
                item.SubItems.Add(email.Address.ToString());
                item.SubItems.Add(job.Company.ToString());
                contactListView.Items.Add(item);
                // The builder references are stored directly rather than copied. Each entry keeps
                // the objects created in this pass, and the next pass assigns new instances
                // instead of changing these.
                ContactDetails details = new ContactDetails();
                details._cellPhone = cellPhone;
                details._email = email;
                details.EmailAddresses = EmailAddresses;
                details._homeAddressBuilder = homeAddressBuilder;
                details._homeFax = homeFax;
                details._homePhone = homePhone;
                details._job = job;
                details._nameBuilder = nameBuilder;
                details._notes = notes;
                details._pager = pager;
                details._personalWebsite = personalWebsite;
                details._userTile = userTile;
                details._webFeed = webFeed;
                details._workAddressBuilder = workAddressBuilder;
                details._workFax = workFax;
                details._workPhone = workPhone;
                details._workWebsite = workWebsite;
                details.contact = contact;
                details.recordnumber = recordNumber;
                contactList.Add(details);
                details = null;
            }
            
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void loadConatct()
        {

            // The previous manager is disposed before a new one is opened. Its CollectionChanged
            // subscription goes with it, so only the new manager triggers reloads.
            if (contactManager != null)
            {
                contactManager.Dispose();
            }
            // Opens the manager on the chosen source, subscribes to its changes, then fills the
            // list at once. LoadContactList runs synchronously on the UI thread.
            contactManager = new ContactManager(sourceLocation, true);
            contactManager.CollectionChanged += new EventHandler<ContactCollectionChangedEventArgs>(ContactManager_CollectionChanged);
            LoadContactList();
        }


        #endregion



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenButton_Click(object sender, EventArgs e)
        {
            // Disabling this form and showing the dialog modally blocks the handler until the
            // dialog closes. BrowseDialog_FormClosed then reads the chosen source, re-enables the
            // form and starts the load.
            if ((null == this.browseDialog))
            {
                this.Enabled = false;
                this.browseDialog = new BrowseDlg();
                this.browseDialog.Owner = this;
                this.browseDialog.StartPosition = FormStartPosition.CenterScreen;
                this.browseDialog.FormClosed += BrowseDialog_FormClosed;
                this.browseDialog.ShowDialog();
            } 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ContactListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row text holds the record number. The method scans contactList for the entry
            // with that number and returns after rendering the first match.
            int intselected = 0;

            string sHtmlData = "";

            ListView.SelectedListViewItemCollection selectedItems = contactListView.SelectedItems;

            


            // Deselecting everything, or a selection change that leaves nothing selected, leaves
            // the current page as it is.
            if (selectedItems.Count > 0)
            {
                // int.Parse throws if the row text is not a number. Rows created by
                // LoadContactList always hold a positive count.
                intselected = int.Parse(selectedItems[0].Text);
                if (intselected > 0)
                {
                    for (int i = 0; i < contactList.Count; i++)
                    {
                        ContactDetails d1 = contactList.Retrieve(i);
                        if (d1.recordnumber == intselected)
                        {


                            #region Details page

                            {
                                // The page opens with four string-table fragments and is closed
                                // with a table end tag below, so the fragments must leave a table
                                // open for the rows added here.
                                sHtmlData = StringResources.StringTable.GetString(8650);
                                sHtmlData += StringResources.StringTable.GetString(8810);
                                sHtmlData += StringResources.StringTable.GetString(8992);
                                sHtmlData += StringResources.StringTable.GetString(9148);



                                if (d1 != null)
                                {



                                    // Each row is added only when its value differs from the empty
                                    // string. The value is HTML-encoded so that characters such as
                                    // < or & in contact data appear as text rather than markup.
                                    if (d1._nameBuilder.GivenName != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Given Name" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.GivenName) + "</td>" + "</tr>";
                                    }


                                    if (d1._nameBuilder.MiddleName != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Middle Name" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.MiddleName) + "</td>" + "</tr>";
                                    }


                                    if (d1._nameBuilder.FamilyName != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Family Name" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.FamilyName) + "</td>" + "</tr>";
                                    }


                                    if (d1._nameBuilder.FormattedName != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Formatted Name" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.FormattedName) + "</td>" + "</tr>";
                                    }


                                    if (d1._nameBuilder.Nickname != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Nickname" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.Nickname) + "</td>" + "</tr>";
                                    }


                                    if (d1._nameBuilder.PersonalTitle != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Personal Title" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.PersonalTitle) + "</td>" + "</tr>";
                                    }

                                    if (d1._nameBuilder.Phonetic != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Phonetic" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.Phonetic) + "</td>" + "</tr>";
                                    }

                                    if (d1._nameBuilder.Prefix != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Prefix" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.Prefix) + "</td>" + "</tr>";
                                    }
                                    if (d1._nameBuilder.Suffix != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Suffix" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.Suffix) + "</td>" + "</tr>";
                                    }
                                    if (d1._nameBuilder.Generation != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Generation" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._nameBuilder.Generation) + "</td>" + "</tr>";
                                    }



                                    // The home address fields are emitted first and the work
                                    // address fields after them under the same labels. The two
                                    // blocks can only be told apart by their order on the page.
                                    if (d1._homeAddressBuilder.Street != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Street Address" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.Street) + "</td>" + "</tr>";
                                    }


                                    if (d1._homeAddressBuilder.City != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "City" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.City) + "</td>" + "</tr>";
                                    }


                                    if (d1._homeAddressBuilder.State != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "State" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.State) + "</td>" + "</tr>";
                                    }


                                    if (d1._homeAddressBuilder.Country != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Country" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.Country) + "</td>" + "</tr>";
                                    }


                                    if (d1._homeAddressBuilder.ZipCode != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Postal Code" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.ZipCode) + "</td>" + "</tr>";
                                    }


                                    if (d1._homeAddressBuilder.POBox != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "PO Box" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.POBox) + "</td>" + "</tr>";
                                    }


                                    if (d1._homeAddressBuilder.ExtendedAddress != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Extended Address" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.ExtendedAddress) + "</td>" + "</tr>";
                                    }


                                    if (d1._homeAddressBuilder.AddressLabel != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Address Label" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeAddressBuilder.AddressLabel) + "</td>" + "</tr>";
                                    }



                                    if (d1._workAddressBuilder.Street != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Street Address" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.Street) + "</td>" + "</tr>";
                                    }


                                    if (d1._workAddressBuilder.City != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "City" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.City) + "</td>" + "</tr>";
                                    }


                                    if (d1._workAddressBuilder.State != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "State" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.State) + "</td>" + "</tr>";
                                    }


                                    if (d1._workAddressBuilder.Country != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Country" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.Country) + "</td>" + "</tr>";
                                    }


                                    if (d1._workAddressBuilder.ZipCode != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Postal Code" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.ZipCode) + "</td>" + "</tr>";
                                    }


                                    if (d1._workAddressBuilder.POBox != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "PO Box" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.POBox) + "</td>" + "</tr>";
                                    }


                                    if (d1._workAddressBuilder.ExtendedAddress != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Extended Address" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.ExtendedAddress) + "</td>" + "</tr>";
                                    }


                                    if (d1._workAddressBuilder.AddressLabel != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Address Label" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workAddressBuilder.AddressLabel) + "</td>" + "</tr>";
                                    }



                                    if (d1._job.Company != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Company" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._job.Company) + "</td>" + "</tr>";
                                    }


                                    if (d1._job.Department != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Department" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._job.Department) + "</td>" + "</tr>";
                                    }


                                    if (d1._job.JobTitle != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Job Title" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._job.JobTitle) + "</td>" + "</tr>";
                                    }


                                    if (d1._job.Office != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Office" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._job.Office) + "</td>" + "</tr>";
                                    }


                                    if (d1._job.Organization != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Organization" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._job.Organization) + "</td>" + "</tr>";
                                    }

                                    if (d1._job.Profession != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Professional Title" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._job.Profession) + "</td>" + "</tr>";
                                    }


                                    if (d1._job.Role != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Role" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._job.Role) + "</td>" + "</tr>";
                                    }


                                    if (d1._cellPhone.Number != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Mobile" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._cellPhone.Number) + "</td>" + "</tr>";
                                    }
                                    if (d1._homePhone.Number != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Home" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homePhone.Number) + "</td>" + "</tr>";
                                    }
                                    if (d1._homeFax.Number != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Home Fax" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._homeFax.Number) + "</td>" + "</tr>";
                                    }

                                    // Each non-empty address in the contact's list becomes its own
                                    // Email row, in stored order. A null list adds nothing.
                                    if (d1.EmailAddresses != null)
                                    {
                                        for (int i1 = 0; i1 < d1.EmailAddresses.Count; i1++)
                                        {
                                            if (d1.EmailAddresses[i1] != "")
                                            {
                                                sHtmlData += "<tr>" + "<td>";
                                                sHtmlData += "Email";

                                                    sHtmlData += "</td>" + "<td>"+WebUtility.HtmlEncode(d1.EmailAddresses[i1])+"</td>";

                                                
                                                sHtmlData += "</tr>";

                                            }
                                        }
                                    }


                                    if (d1._pager.Number != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Pager" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._pager.Number) + "</td>" + "</tr>";
                                    }


                                    // Website and feed fields are tested against null, not the
                                    // empty string, because LoadContactList stores them only when
                                    // a URL exists.
                                    if (d1._personalWebsite != null)
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Personal" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._personalWebsite) + "</td>" + "</tr>";
                                    }


                                    if (d1._workWebsite != null)
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Work" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workWebsite) + "</td>" + "</tr>";
                                    }


                                    if (d1._workFax.Number != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Fax Work" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workFax.Number) + "</td>" + "</tr>";
                                    }

                                    if (d1._workPhone.Number != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Work Phone" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._workPhone.Number) + "</td>" + "</tr>";
                                    }


                                    if (d1._webFeed != null)
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Address" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._webFeed) + "</td>" + "</tr>";
                                    }

                                    if (d1._notes != "")
                                    {
                                        sHtmlData += "<tr>" + "<td>" + "Notes" + "</td>" + "<td>" + WebUtility.HtmlEncode(d1._notes) + "</td>" + "</tr>";
                                    }




                                }




                                sHtmlData += "</table>";
                                // The page always goes to the same file name in the user's temp
                                // folder, so each selection overwrites the previous page. The file
                                // is closed before the browser is pointed at it.
                                string detailsPagePath = Path.GetTempPath() + "SDSDF72FSFD7DS87FSD87SF78SD784d87sd8f.html";
                                StreamWriter writer = new StreamWriter(detailsPagePath);
                                writer.Write(sHtmlData);
                                writer.Close();
                                if (detailsPagePath != "")
                                {
                                    // Navigation happens only if the write produced a file.
                                    if (File.Exists(detailsPagePath))
                                    {
                                        detailsBrowser.Url = new Uri(detailsPagePath);

                                    }
                                }

                            }
                            #endregion Details page


                            return;
                        }
                    }
                }
            }
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items forward to the toolbar handlers with null arguments, which neither
            // handler reads.
            OpenButton_Click(null, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            SaveButton_Click(null, null);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Any exception raised while creating or showing the save dialog is swallowed, and the
            // form stays disabled only if the failure came after Enabled was set to false.
            try
            {
                if (null == this.saveContactForm)
                {
                    this.Enabled = false;
                    this.saveContactForm = new SaveContact();
                    this.saveContactForm.Owner = this;
                    

                    // Whatever list the new dialog starts with is cleared, and its property is
                    // then pointed at this form's contactList. The dialog therefore works on the
                    // same ContactDetails objects shown here.
                    if (null != this.saveContactForm.ContactList1)
                    {
                        this.saveContactForm.ContactList1.Delete();
                        
                    }

                    
                    
                    this.saveContactForm.ContactList1 = this.contactList;

                    this.saveContactForm.StartPosition = FormStartPosition.CenterScreen;
                    this.saveContactForm.FormClosed += SaveContactForm_FormClosed;
                    saveContactForm.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when both named values exist, are non-empty, and the stored hash
        /// equals the upper-cased MD5 of the first value followed by a fixed suffix. A missing key
        /// returns false at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool validate_software_activation()
        {
            String keymac = "";
            String keyvalue = "";

            string subKeyName = @"Software\Nornemex\PhonMgnr";
            RegistryKey sk1 = Registry.CurrentUser.OpenSubKey(subKeyName);

            if (sk1 == null)
            {
                return false;
            }

            string[] keynames = sk1.GetValueNames();
            // Value names other than the two expected ones are ignored. If a value is absent, its
            // variable stays empty and the check fails.
            foreach (var keyName in keynames)
            {
                var value = sk1.GetValue(keyName);

                if (keyName == @"PPMqmr")
                {
                    keymac = value.ToString();
                }
                else if (keyName == @"DDMqmr")
                {
                    keyvalue = value.ToString();
                }
            }

            if (keymac != "" && keyvalue != "")
            {

                keymac = keymac + "WINCARD";

                // The stored value is compared exactly, so it must be in upper case. getMd5HashGen
                // returns lower-case digits.
                string sv1 = getMd5HashGen(keymac).ToUpper();

                if (sv1 == keyvalue)
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }
            else
            {
                return false;

            }




        }


        /// <summary>
        /// Hashes the bytes of the input in the system default encoding. Each byte is formatted
        /// with "x" and no padding, so 0x0A gives "a" and 0xFF gives "ff"; the result can be
        /// shorter than 32 characters, and stored values must match this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string getMd5HashGen(string input)
        {
            MD5 md5Hash1 = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data1 = md5Hash1.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data1.Length; i++)
            {
                sBuilder.Append(data1[i].ToString("x"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActivationMenuItem_Click(object sender, EventArgs e)
        {
            // The activation dialog opens only while the check fails. ActivationForm_FormClosed
            // calls UpdateActivationState, so a successful activation changes the title and menus
            // right after the dialog closes.
            if (validate_software_activation() == false)
            {
                if (null == this.activationForm)
                {
                    this.Enabled = false;
                    this.activationForm = new ActivationForm();
                    this.activationForm.Owner = this;
                    this.activationForm.StartPosition = FormStartPosition.CenterScreen;
                    this.activationForm.FormClosed += ActivationForm_FormClosed;
                    this.activationForm.ShowDialog();



                }


            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form1_Load(object sender, EventArgs e)
        {
            // Save starts disabled and is enabled only after a source has been chosen in
            // BrowseDialog_FormClosed.
            this.saveButton.Enabled = false;
            // Without activation, the starter window is shown modally, and its FormClosed handler
            // may set the mode before this method continues.
            if (validate_software_activation() == false)
            {
                this.softwareMode = "";
                this.Text = StringResources.StringTable.GetString(8372);
                activationMenuItem.Enabled = true;
                if(starterWindow == null)
                {
                    this.Enabled = false;
                    starterWindow = new StarterWindow();

                    starterWindow.Owner = this;
                    starterWindow.StartPosition = FormStartPosition.CenterScreen;
                    starterWindow.FormClosed += StarterWindow_FormClosed;
                    starterWindow.ShowDialog();

                }
                
            }


            // The check runs again because the starter window may have changed the registry values
            // while it was open.
            if (validate_software_activation() == true)
            {
                this.softwareMode = "Demo";
                this.Text = StringResources.StringTable.GetString(8230);
                activationMenuItem.Enabled = false;
                buyButton.Enabled = false;
            }
            // UpdateActivationState repeats the same check and makes the final choice of mode and
            // title. The start page below follows whatever mode it leaves.
            UpdateActivationState();
            if (softwareMode == "Demo")
            {
                detailsBrowser.Url = new System.Uri(StringResources.StringTable.GetString(18958));
            }
            else
            {
                detailsBrowser.Url = new System.Uri(StringResources.StringTable.GetString(19126));
            }



        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            
            // The local variable is always null here, so each click opens a new modal About
            // dialog. The closing delegate re-enables this form.
            AboutDialog.AboutForm abForm = null;
            
            if (null == abForm)
            {
                this.Enabled = false;
                abForm = new AboutDialog.AboutForm();
                abForm.Owner = this;
                abForm.StartPosition = FormStartPosition.CenterScreen;
                abForm.FormClosed += delegate (object fcsender, FormClosedEventArgs args) { abForm = null; this.Enabled = true; };
                abForm.ShowDialog();

  


            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HelpButton_Click(object sender, EventArgs e)
        {
            // Failure to start the help target is swallowed, so a missing handler gives no
            // message.
            try
            {
                Process.Start(StringResources.StringTable.GetString(19294));
            }
            catch (Exception)
            {
            }


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AboutButton_Click(object sender, EventArgs e)
        {
            
            AboutDialog.AboutForm abForm = null;
            
            if (null == abForm)
            {
                this.Enabled = false;
                abForm = new AboutDialog.AboutForm();
                abForm.Owner = this;
                abForm.StartPosition = FormStartPosition.CenterScreen;
                abForm.FormClosed += delegate (object fcsender, FormClosedEventArgs args) { abForm = null; this.Enabled = true; };
                abForm.ShowDialog();

            }




        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuyButton_Click(object sender, EventArgs e)
        {
            // Unlike the help handlers, this call has no try block, so a failure to start the
            // target propagates out of the click handler.
            Process.Start(StringResources.StringTable.GetString(8070));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering anything other than Yes cancels the close. This covers the Exit button,
            // the Exit menu item and closing the window frame.
            if (MessageBox.Show(StringResources.StringTable.GetString(19340), "Hello", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                e.Cancel = true;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HelpTopicsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(StringResources.StringTable.GetString(19294));
            }
            catch (Exception)
            {
            }


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns the ImageList created in InitializeComponent and is disposed
            // together with the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu, toolbar, status bar and a horizontal split with the contact list above
        /// and the browser below. Most control names and captions come from the string table. The
        /// Save menu item starts disabled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpButton = new System.Windows.Forms.ToolStripButton();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutButton = new System.Windows.Forms.ToolStripButton();
            this.separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buyButton = new System.Windows.Forms.ToolStripButton();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.contactListView = new System.Windows.Forms.ListView();
            this.numberColumn = new System.Windows.Forms.ColumnHeader();
            this.formattedNameColumn = new System.Windows.Forms.ColumnHeader();
            this.givenNameColumn = new System.Windows.Forms.ColumnHeader();
            this.familyNameColumn = new System.Windows.Forms.ColumnHeader();
            this.emailColumn = new System.Windows.Forms.ColumnHeader();
            this.companyColumn = new System.Windows.Forms.ColumnHeader();
            this.detailsBrowser = new System.Windows.Forms.WebBrowser();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // toolStrip
            this.toolStrip.AutoSize = false;
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openButton,
            this.separator1,
            this.saveButton,
            this.separator2,
            this.helpButton,
            this.separator3,
            this.aboutButton,
            this.separator4,
            this.buyButton,
            this.separator5,
            this.exitButton});
            this.toolStrip.Location = new System.Drawing.Point(3, 27);
            this.toolStrip.Name = StringResources.StringTable.GetString(19442);
            this.toolStrip.Padding = new System.Windows.Forms.Padding(5);
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Size = new System.Drawing.Size(699, 72);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // openButton
            this.openButton.Image = global::WinContactConveter.Properties.Resources.GetOpenImage();
            this.openButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openButton.Name = StringResources.StringTable.GetString(19466);
            this.openButton.Size = new System.Drawing.Size(56, 59);
            this.openButton.Text = StringResources.StringTable.GetString(19502);
            this.openButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.openButton.Click += new System.EventHandler(this.OpenButton_Click);
            // separator1
            this.separator1.Name = StringResources.StringTable.GetString(19514);
            this.separator1.Size = new System.Drawing.Size(6, 62);
            // saveButton
            this.saveButton.Image = global::WinContactConveter.Properties.Resources.GetSaveImage();
            this.saveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = StringResources.StringTable.GetString(19556);
            this.saveButton.Size = new System.Drawing.Size(56, 59);
            this.saveButton.Text = StringResources.StringTable.GetString(19592);
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // separator2
            this.separator2.Name = StringResources.StringTable.GetString(19606);
            this.separator2.Size = new System.Drawing.Size(6, 62);
            // helpButton
            this.helpButton.Image = global::WinContactConveter.Properties.Resources.Help;
            this.helpButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpButton.Name = StringResources.StringTable.GetString(19648);
            this.helpButton.Size = new System.Drawing.Size(56, 59);
            this.helpButton.Text = StringResources.StringTable.GetString(19684);
            this.helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.helpButton.Click += new System.EventHandler(HelpButton_Click);
            // separator3
            this.separator3.Name = StringResources.StringTable.GetString(19696);
            this.separator3.Size = new System.Drawing.Size(6, 62);
            // aboutButton
            this.aboutButton.Image = global::WinContactConveter.Properties.Resources.GetAboutImage();
            this.aboutButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aboutButton.Name = StringResources.StringTable.GetString(19738);
            this.aboutButton.Size = new System.Drawing.Size(56, 59);
            this.aboutButton.Text = StringResources.StringTable.GetString(19774);
            this.aboutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aboutButton.Click += new System.EventHandler(AboutButton_Click);
            // separator4
            this.separator4.Name = StringResources.StringTable.GetString(19788);
            this.separator4.Size = new System.Drawing.Size(6, 62);
            // buyButton
            this.buyButton.Image = global::WinContactConveter.Properties.Resources.GetBuyImage();
            this.buyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.buyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buyButton.Name = StringResources.StringTable.GetString(19830);
            this.buyButton.Size = new System.Drawing.Size(59, 59);
            this.buyButton.Text = StringResources.StringTable.GetString(7092);
            this.buyButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buyButton.Click += new System.EventHandler(this.BuyButton_Click);
            // separator5
            this.separator5.Name = StringResources.StringTable.GetString(19866);
            this.separator5.Size = new System.Drawing.Size(6, 62);
            // exitButton
            this.exitButton.Image = global::WinContactConveter.Properties.Resources.GetExitImage();
            this.exitButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exitButton.Name = StringResources.StringTable.GetString(19908);
            this.exitButton.Size = new System.Drawing.Size(56, 59);
            this.exitButton.Text = StringResources.StringTable.GetString(6980);
            this.exitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.exitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // statusStrip
            this.statusStrip.Location = new System.Drawing.Point(3, 517);
            this.statusStrip.Name = StringResources.StringTable.GetString(19944);
            this.statusStrip.Size = new System.Drawing.Size(699, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = StringResources.StringTable.GetString(19944);
            // imageList
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.StringTable.GetString(19972))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, StringResources.StringTable.GetString(20020));
            // splitContainer
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(3, 99);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(15);
            this.splitContainer.Name = StringResources.StringTable.GetString(20048);
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // splitContainer.Panel1
            this.splitContainer.Panel1.Controls.Add(this.contactListView);
            // splitContainer.Panel2
            this.splitContainer.Panel2.Controls.Add(this.detailsBrowser);
            this.splitContainer.Size = new System.Drawing.Size(699, 418);
            this.splitContainer.SplitterDistance = 166;
            this.splitContainer.TabIndex = 3;
            // contactListView
            this.contactListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contactListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.numberColumn,
            this.formattedNameColumn,
            this.givenNameColumn,
            this.familyNameColumn,
            this.emailColumn,
            this.companyColumn});
            this.contactListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactListView.GridLines = true;
            this.contactListView.Location = new System.Drawing.Point(0, 0);
            this.contactListView.Name = StringResources.StringTable.GetString(20082);
            this.contactListView.Size = new System.Drawing.Size(697, 164);
            this.contactListView.StateImageList = this.imageList;
            this.contactListView.TabIndex = 4;
            this.contactListView.UseCompatibleStateImageBehavior = false;
            this.contactListView.View = System.Windows.Forms.View.Details;
            this.contactListView.SelectedIndexChanged += new System.EventHandler(this.ContactListView_SelectedIndexChanged);
            // numberColumn
            this.numberColumn.Text = StringResources.StringTable.GetString(20110);
            // formattedNameColumn
            this.formattedNameColumn.Text = StringResources.StringTable.GetString(20118);
            this.formattedNameColumn.Width = 182;
            // givenNameColumn
            this.givenNameColumn.Text = StringResources.StringTable.GetString(20140);
            this.givenNameColumn.Width = 147;
            // familyNameColumn
            this.familyNameColumn.Text = StringResources.StringTable.GetString(20164);
            this.familyNameColumn.Width = 179;
            // emailColumn
            this.emailColumn.Text = StringResources.StringTable.GetString(20186);
            this.emailColumn.Width = 199;
            // companyColumn
            this.companyColumn.Text = StringResources.StringTable.GetString(20208);
            this.companyColumn.Width = 147;
            // detailsBrowser
            this.detailsBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsBrowser.Location = new System.Drawing.Point(0, 0);
            this.detailsBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.detailsBrowser.Name = StringResources.StringTable.GetString(20236);
            this.detailsBrowser.Size = new System.Drawing.Size(697, 246);
            this.detailsBrowser.TabIndex = 0;
            // mainMenu
            this.mainMenu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.helpMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(3, 3);
            this.mainMenu.Name = StringResources.StringTable.GetString(20262);
            this.mainMenu.Size = new System.Drawing.Size(699, 24);
            this.mainMenu.TabIndex = 4;
            this.mainMenu.Text = "menuStrip1";
            // fileMenuItem
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.saveMenuItem,
            this.exitMenuItem});
            this.fileMenuItem.Name = StringResources.StringTable.GetString(20286);
            this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileMenuItem.Text = StringResources.StringTable.GetString(20332);
            // openMenuItem
            this.openMenuItem.Name = StringResources.StringTable.GetString(20346);
            this.openMenuItem.ShowShortcutKeys = false;
            this.openMenuItem.Size = new System.Drawing.Size(98, 22);
            this.openMenuItem.Text = StringResources.StringTable.GetString(20392);
            this.openMenuItem.Click += new System.EventHandler(this.OpenMenuItem_Click);
            // saveMenuItem
            this.saveMenuItem.Enabled = false;
            this.saveMenuItem.Name = StringResources.StringTable.GetString(20406);
            this.saveMenuItem.Size = new System.Drawing.Size(98, 22);
            this.saveMenuItem.Text = StringResources.StringTable.GetString(20452);
            this.saveMenuItem.Click += new System.EventHandler(this.SaveMenuItem_Click);
            // exitMenuItem
            this.exitMenuItem.Name = StringResources.StringTable.GetString(20466);
            this.exitMenuItem.Size = new System.Drawing.Size(98, 22);
            this.exitMenuItem.Text = StringResources.StringTable.GetString(6980);
            this.exitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // helpMenuItem
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem,
            this.helpTopicsMenuItem,
            this.activationMenuItem});
            this.helpMenuItem.Name = StringResources.StringTable.GetString(20512);
            this.helpMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpMenuItem.Text = StringResources.StringTable.GetString(20558);
            // aboutMenuItem
            this.aboutMenuItem.Name = StringResources.StringTable.GetString(20572);
            this.aboutMenuItem.Size = new System.Drawing.Size(166, 22);
            this.aboutMenuItem.Text = StringResources.StringTable.GetString(20622);
            this.aboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // helpTopicsMenuItem
            this.helpTopicsMenuItem.Name = StringResources.StringTable.GetString(20638);
            this.helpTopicsMenuItem.Size = new System.Drawing.Size(166, 22);
            this.helpTopicsMenuItem.Text = StringResources.StringTable.GetString(20696);
            this.helpTopicsMenuItem.Click += new System.EventHandler(this.HelpTopicsMenuItem_Click);
            // activationMenuItem
            this.activationMenuItem.Name = StringResources.StringTable.GetString(20726);
            this.activationMenuItem.Size = new System.Drawing.Size(166, 22);
            this.activationMenuItem.Text = StringResources.StringTable.GetString(7110);
            this.activationMenuItem.Click += new System.EventHandler(this.ActivationMenuItem_Click);
            // Form1
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 542);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.mainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.StringTable.GetString(1624))));
            this.Name = "Form1";
            this.Opacity = 0.99D;
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.StringTable.GetString(8230);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();



        }
        /// <summary>
        /// Any change reported by the current manager rebuilds the whole list, which also clears
        /// the current numbering and details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ContactManager_CollectionChanged(object sender, ContactCollectionChangedEventArgs e)
		{
		    LoadContactList();
		}

		/// <summary>
		/// Takes the chosen source from the dialog before clearing the reference. A cancelled
		/// dialog that leaves its source empty or null loads nothing and keeps the previous list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BrowseDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
		    // closed
			if (this.browseDialog != null)
			{
				this.sourceLocation = browseDialog.sourcelocation;
			}
			this.browseDialog = null;
			this.Enabled = true;
			try
			{
				// A failure while opening or reading the source is shown as a message. By then
				// Save is already enabled and contactList has been cleared.
				if (sourceLocation != "" && sourceLocation!=null)
				{
					contactList.Delete();
					saveButton.Enabled = true;
					saveMenuItem.Enabled = true;
					
					this.loadConatct();
				}


			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Clears the dialog reference so the next Save click can open a new one, and re-enables
		/// this form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveContactForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		    // closed
			this.saveContactForm = null;
			
			this.Enabled = true;
        
		}



		/// <summary>
		/// Rechecks activation after the dialog closes, so the title, menu state and mode reflect
		/// any values it wrote.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ActivationForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		    // closed
			this.activationForm = null;
			this.Enabled = true;

			UpdateActivationState();



		}

		/// <summary>
		/// A null softType with a successful activation check sets the mode to "Demo". Any non-null
		/// softType clears it. Form1_Load then runs its own checks after this handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StarterWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			
			
			if (starterWindow != null)
			{
				if (starterWindow.softType == null)
				{
					if (validate_software_activation() == true)
					{
						this.softwareMode = "Demo";
					}
				}
				else
				{
					this.softwareMode = "";
				}

			}
			// Cleared after its values have been read, so Form1_Load's null test would open the
			// window again on a later call.
			starterWindow = null;
			this.Enabled = true;
			
		}

	}
}
