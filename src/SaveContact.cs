/*
 * Exports the contacts in ContactList1 to one of several destinations: a single quoted CSV file,
 * one file per contact written through a Redemption session (MSG, or SaveAs with .html, .vcf or
 * .txt names), or contact items added to a mail-store folder, either in a new PST file or in a
 * folder the user picks. Each radio-button handler stores a code string in ExportType, and Browse
 * or the folder picker stores the destination in MessageFilePath. StartExport_Click opens a
 * Redemption session (except for "RAD_CSV_EXPORT") and runs CallToChildThread on a worker thread,
 * which dispatches on ExportType. The export methods pass progress to richTextBox1 and
 * progressBar1 through Invoke, and labelTyp, set on Load, limits a "Fast" run to the first 10
 * contacts. When a run ends the Export button reads "OK", and the next click closes the window.
 */
namespace WinContactConveter
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Redemption;
    using Microsoft.Win32;
    using System.Threading;

    public partial class SaveContact : Form
    {

#region Public Memmber Variable

        /// <summary>
        /// This property read and Write the Contact List
        /// </summary>
        public ListOfContact ContactList1 { get; set; }

        /// <summary>
        /// This stores the OutPut folder path
        /// </summary>
        private string MessageFilePath = string.Empty;

        /// <summary>
        /// This use to chaeck which UI has been selected
        /// </summary>
        private string ExportType = String.Empty;

        /// <summary>
        /// Redemption session shared by the folder picker, the PST helpers and the export methods;
        /// SelectDefaultOutlook or StartExport_Click creates it, and each step logs it on or off as
        /// it needs, so its LoggedOn state depends on which of these ran last.
        /// </summary>
        private RDOSessionClass RedemptionObject;
        /// <summary>
        /// Worker running CallToChildThread, kept so that starting a new export or closing the form
        /// can abort it.
        /// </summary>
        private System.Threading.Thread thread;
        private System.Threading.ThreadStart ts;
        /// <summary>
        /// Display name of the PST store made by CreatePST; ExportContactToPST and createFolder
        /// build their \\StoreName paths from it, and CallToChildThread clears it at the start of
        /// each run.
        /// </summary>
        private string StoreName;
        /// <summary>
        /// Full path of the new PST file, built in CreatePST from MessageFilePath and StoreName.
        /// </summary>
        private string Newpath;
        /// <summary>
        /// Contact item being filled for the current contact; both item-based export methods
        /// reassign it on every pass.
        /// </summary>
        private RDOContactItem Droppedmessage;
        /// <summary>
        /// Store returned when the new PST is opened; later steps reach the store through StoreName
        /// and GetFolderFromPath instead of through this field.
        /// </summary>
        private RDOPstStore AddStore;
        /// <summary>
        /// Holds "Fast" or "Normal"; "Fast" makes each of the three export methods stop after 10
        /// contacts and leave the progress bar maximum unset.
        /// </summary>
        private string labelTyp;

        #endregion

        /// <summary>
        /// This is the Save Contacts form that has been used to save the outlook contacts in our desired file format
        /// </summary>
        public SaveContact()
        {
            ExportType = "";
            // The form starts in the limited mode; CheckActivation runs on Load and may switch it
            // to "Normal" before the user can start an export.
            labelTyp = "Fast";
            InitializeComponent();
        }

        /// <summary>
        /// Stores "RAD_CSV"; ExportContactToMSG handles this code by writing one file per contact
        /// with an .html name and SaveAs code 5. Routing follows this string, not the button text.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            ExportType = "RAD_CSV";
        }

        private void SaveContact_Load(object sender, EventArgs e)
        {
            // Sets labelTyp and the window title from the activation result once the form has
            // loaded.
            CheckActivation();
        }

        /// <summary>
        /// This method sets the export mode based on the software activation
        /// </summary>
        private void CheckActivation()
        {
            Form1 activationForm = new Form1();
            // An activation form instance is created here only to run the check; this code does
            // not show it.
            if (activationForm.validate_software_activation())
            {
                try
                {
                    labelTyp = "Normal";
                    this.Text = "Phone Contact Convertor Export Tool";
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
                    labelTyp = "Fast";
                    // The trial title matches the 10-contact cap that the export methods apply
                    // while labelTyp is "Fast".
                    this.Text = "Phone Contact Convertor Export Tool - Trial Version (10 Contacts)";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void SaveContact_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Aborting raises ThreadAbortException inside CallToChildThread; only a live worker is
            // aborted, and the ThreadStart is dropped with it.
            if (this.thread != null && this.thread.IsAlive)
            {
                this.thread.Abort();
                this.ts = null;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same address shown in linkLabel1 with the system's default handler.
            System.Diagnostics.Process.Start(@"https://www.contacts-tool.example/services");
        }

        /// <summary>
        /// This is radio button1 event that has ben used to set export type
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Stores "RAD_CSV_EXPORT", the only code for which StartExport_Click creates no
            // Redemption session; CallToChildThread sends it to ExportContactToCSV, which writes
            // ExportedContacts.csv into the browsed folder.
            ExportType = "RAD_CSV_EXPORT";
        }

        /// <summary>
        /// This is radio button2 event that has ben used to set export type
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // "RAD_CONTACTSFOLDER_MSGFORMAT" makes ExportContactToMSG create one .MSG file per
            // contact directly in MessageFilePath and save it in place.
            ExportType = "RAD_CONTACTSFOLDER_MSGFORMAT";
        }

        /// <summary>
        /// This is radio button4 event that has ben used to set export type
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            // "RAD_Contact_PreiviouslyExportedMSG" makes ExportContactToMSG write each contact to
            // a .txt name with SaveAs code 0.
            ExportType = "RAD_Contact_PreiviouslyExportedMSG";
        }

        /// <summary>
        /// This is Outlook CSV radio button event that has ben used to set export type
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventargs</param>
        private void OutlookCSV_CheckedChanged(object sender, EventArgs e)
        {
            // "RAD_PST" makes ExportContactToPST create a new PST file in the browsed folder and
            // fill an ExportedContacts folder inside it.
            ExportType = "RAD_PST";
        }

        private void OutlookMSG_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs when the button is unchecked as well as when it is checked, so
            // moving to another option also clears the destination, and the user must browse
            // again.
            OutPutFilePath.Text = "";
            MessageFilePath = "";
            // This code sends the run to ExportContactToPST with an existing store folder;
            // MessageFilePath then holds a store path such as \\S\Contacts, not a disk folder.
            ExportType = "RAD_Contact_PreiviouslyExportedPST";
            // The picker opens only when the button has just become checked.
            if (OutlookMSG.Checked == true)
            {
                SelectDefaultOutlook();
            }
        }

        private void OutlookPST_CheckedChanged(object sender, EventArgs e)
        {
            // "RAD_VCARD" makes ExportContactToMSG write each contact to a .vcf name with SaveAs
            // code 6.
            ExportType = "RAD_VCARD";
        }
        /// <summary>
        /// Replaces each run of characters outside ASCII letters, digits, underscore and dot with a
        /// single underscore, so "a b-c" becomes "a_b_c" and "x  &amp;y" becomes "x_y"; the result
        /// is used as a file-name stem, and a null argument makes Regex.Replace throw.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, "[^a-zA-Z0-9_.]+", "_", RegexOptions.Compiled);
        }
        /// <summary>
        /// This method doubles the quote characters of a value written between quotes in the CSV file
        /// </summary>
        public string EscapeQuotes(string str)
        {
            // Null becomes an empty field, and each quote is doubled, so He said "hi" is written
            // between the surrounding quotes as He said ""hi"".
            return (str ?? "").Replace("\"", "\"\"");
        }
        /// <summary>
        /// This method is used to select the default outlook from outlook user profile
        /// </summary>
        private void SelectDefaultOutlook()
        {
            // Any failure is swallowed, including a picker that returns no folder (reading its
            // Parent then throws); MessageFilePath and the text box then stay empty, as
            // OutlookMSG_CheckedChanged cleared them before the call.
            try
            {
                string message = "";
                int level = 0;
                try
                {
                    ////Create Redemption object instance using try catch and if iqnore error found
                    RedemptionObject = new RDOSessionClass();
                    ////Check if redemption object created and user loged on
                    if (RedemptionObject.LoggedOn)
                    {
                        ////Logoff from current logged user
                        RedemptionObject.Logoff();
                    }
                }
                catch (Exception)
                {
                    /// Ignore Error
                }
                // Logs on to the default profile with the same arguments CallToChildThread uses
                // later; if no session object exists because creation failed above, this throws
                // and the outer catch ends the method.
                RedemptionObject.Logon(Missing.Value, Missing.Value, false, true, Missing.Value, false);
                if (RedemptionObject.LoggedOn)
                {
                    // The folder the user selects is the start of the walk up to the store root
                    // below.
                    Redemption.RDOFolder folder = RedemptionObject.PickFolder(null, "Select Contacts Folder", null, null, null);
                    ////get current outlook store name based on outlook folder selection
                    for (Redemption.RDOFolder rdoParentFolder = folder; rdoParentFolder.Parent != null; rdoParentFolder = rdoParentFolder.Parent)
                    {
                        // The walk goes up through the parents, putting each name in front, and
                        // stops at the folder whose Parent is null, which is left out. At the
                        // store's IPM root it puts \\ plus the store name in front instead of the
                        // root's own name. For Contacts under the IPM root of store S, step 0
                        // gives "Contacts", step 1 gives "\\S\Contacts", and the walk then reaches
                        // the top folder and ends.
                        string strCurrentFolderName = rdoParentFolder.Name;
                        if (strCurrentFolderName == folder.Store.IPMRootFolder.Name.ToString())
                        {
                            string storeName = folder.Store.Name;
                            // Level 0 is the chosen folder itself, so nothing follows it; picking
                            // the IPM root directly yields just "\\S".
                            if (level == 0)
                                message = @"\\" + storeName;
                            else
                                message = @"\\" + storeName + "\\" + message;
                        }
                        else
                        {
                            if (level == 0)
                                message = strCurrentFolderName;
                            else
                                message = strCurrentFolderName + "\\" + message;
                        }
                        level++;
                    }
                    // The store path goes both to the field the export reads and to the read-only
                    // text box; ExportContactToPST passes it to GetFolderFromPath.
                    MessageFilePath = message;
                    OutPutFilePath.Text = message;
                    // The session is logged off here, which is why CallToChildThread logs on again
                    // before exporting in this mode.
                    RedemptionObject.Logoff();
                }
            }
            catch (Exception)
            {
                /// Ignore Error
            }
        }

        /// <summary>
        /// This method is used to create a new PST store
        /// </summary>
        public void CreatePST()
        {
            try
            {
                // Nothing happens for any code other than "RAD_PST", and StoreName then keeps the
                // empty value CallToChildThread gave it.
                if (ExportType == "RAD_PST")
                {
                    // The store name comes from the current time in the current culture's format,
                    // with colons, spaces and slashes removed, so runs in different seconds get
                    // different names; any other separator the culture uses stays in the name.
                    StoreName = "OtlkExp" + DateTime.Now.ToString();
                    StoreName = StoreName.Replace(":", "");
                    StoreName = StoreName.Replace(" ", "");
                    StoreName = StoreName.Replace("/", "");
                    // The PST goes straight into the browsed folder: folder D:\Out and name
                    // OtlkExpX give D:\Out\OtlkExpX.PST.
                    Newpath = MessageFilePath + "\\" + StoreName + ".PST";
                    if (RedemptionObject.LoggedOn)
                    {
                        ////Logoff from current logged user
                        RedemptionObject.Logoff();
                    }

                    // The same StoreName given here as the display name is what createFolder and
                    // ExportContactToPST put after \\ in their folder paths; if this fails, only
                    // the message is shown, and ExportContactToPST carries on to its folder
                    // lookup.
                    AddStore = RedemptionObject.LogonPstStore(Newpath, 2, StoreName, "", 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// This method is used to creates the Contact
        /// </summary>
        public void ExportContactToCSV()
        {
            // Header of 44 quoted column names separated by commas; each data row below writes the
            // same 44 fields in the same order, so a new column needs a change in both lists.
            string valueToWrite = "\"First Name\",";
            valueToWrite += "\"Middle Name\",";
            valueToWrite += "\"Last Name\",";
            valueToWrite += "\"Full Name\",";
            valueToWrite += "\"Nick Name\",";
            valueToWrite += "\"Title\",";
            valueToWrite += "\"Phonetic\",";
            valueToWrite += "\"Prefix\",";
            valueToWrite += "\"Suffix\",";
            valueToWrite += "\"Generation\",";
            valueToWrite += "\"Home Street\",";
            valueToWrite += "\"Home City\",";
            valueToWrite += "\"Home State\",";
            valueToWrite += "\"Home Country\",";
            valueToWrite += "\"Home Postal Code\",";
            valueToWrite += "\"Home PO Box\",";
            valueToWrite += "\"Home Extended Address\",";
            valueToWrite += "\"Home Address Label\",";
            valueToWrite += "\"Business Street\",";
            valueToWrite += "\"Business City\",";
            valueToWrite += "\"Business State\",";
            valueToWrite += "\"Business Country\",";
            valueToWrite += "\"Business Postal Code\",";
            valueToWrite += "\"Business PO Box\",";
            valueToWrite += "\"Business Extended Address\",";
            valueToWrite += "\"Business Address Label\",";
            valueToWrite += "\"Company\",";
            valueToWrite += "\"Department\",";
            valueToWrite += "\"Job Title\",";
            valueToWrite += "\"Office\",";
            valueToWrite += "\"Organization\",";
            valueToWrite += "\"Profession\",";
            valueToWrite += "\"Role\",";
            valueToWrite += "\"Mobile Phone\",";
            valueToWrite += "\"Home Phone\",";
            valueToWrite += "\"Home Fax\",";
            valueToWrite += "\"E-mail Address\",";
            valueToWrite += "\"Pager\",";
            valueToWrite += "\"Personal Web Page\",";
            valueToWrite += "\"Business Web Page\",";
            valueToWrite += "\"Business Fax\",";
            valueToWrite += "\"Business Phone\",";
            valueToWrite += "\"Web Feed\",";
            valueToWrite += "\"Notes\"";
            valueToWrite += Environment.NewLine;
            string dataToWrite = string.Empty;
            // The file name is fixed inside the browsed folder, and StreamWriter overwrites an
            // existing file, so each run replaces the previous export.
            string strPath = MessageFilePath + "\\" + "ExportedContacts.csv";
            StreamWriter strOut = new StreamWriter(strPath);
            strOut.Write(valueToWrite);
            int counter = 0;
            // In "Fast" mode at most 10 rows are written: 25 contacts give counter 10, and 4 give
            // 4. The progress bar then keeps its designer maximum, while "Normal" mode sets it to
            // the count.
            if (labelTyp == "Fast")
            {
                if (this.ContactList1.Count > 10)
                {
                    counter = 10;
                }
                else
                {
                    counter = this.ContactList1.Count;
                }
            }
            else
            {
                counter = this.ContactList1.Count;
                // Maximum is set on the UI thread; Value is the zero-based index, so with 50
                // contacts the bar ends at 49 of 50.
                this.progressBar1.Invoke(new MethodInvoker(delegate ()
                {
                    this.progressBar1.Maximum = this.ContactList1.Count;
                }));
            }
            for (int i = 0; i < counter; i++)
            {
                // A null entry produces no row and no log line.
                ContactDetails person = this.ContactList1.Retrieve(i);
                if (person != null)
                {
                    try
                    {
                        string message = "Exporting Contact " + i.ToString() + " " + person._nameBuilder.FormattedName + Environment.NewLine;
                        // Invoke waits until the UI thread has run the delegate, so message and i
                        // still hold this pass's values when it runs; an EventHandler delegate is
                        // called with the control as sender and empty event args.
                        this.Invoke((EventHandler)delegate (object o, EventArgs a)
                        {
                            this.richTextBox1.AppendText(message);
                        });
                        this.richTextBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                        {
                            this.richTextBox1.ScrollToCaret();
                        });
                        this.progressBar1.Invoke(new MethodInvoker(delegate ()
                        {
                            this.progressBar1.Value = i;
                        }));
                        // Each field is quoted and escaped, so commas and line breaks inside a
                        // value stay in one CSV field. A null part such as _job throws partway
                        // through, and since the row is written only after it is complete, the
                        // catch drops that contact's row entirely.
                        dataToWrite = "\"" + EscapeQuotes(person._nameBuilder.GivenName) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.MiddleName) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.FamilyName) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.FormattedName) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.Nickname) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.PersonalTitle) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.Phonetic) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.Prefix) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.Suffix) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._nameBuilder.Generation) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.Street) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.City) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.State) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.Country) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.ZipCode) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.POBox) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.ExtendedAddress) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeAddressBuilder.AddressLabel) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.Street) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.City) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.State) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.Country) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.ZipCode) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.POBox) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.ExtendedAddress) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workAddressBuilder.AddressLabel) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._job.Company) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._job.Department) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._job.JobTitle) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._job.Office) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._job.Organization) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._job.Profession) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._job.Role) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._cellPhone.Number) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homePhone.Number) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._homeFax.Number) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._email.Address) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._pager.Number) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._personalWebsite) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workWebsite) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workFax.Number) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._workPhone.Number) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._webFeed) + "\",";
                        dataToWrite = dataToWrite + "\"" + EscapeQuotes(person._notes) + "\"";
                        dataToWrite = dataToWrite + Environment.NewLine;
                        strOut.Write(dataToWrite);
                    }
                    catch
                    {
                        /// Error
                    }
                }
            }
            // Closing flushes the buffered rows to the file.
            strOut.Close();
        }
        /// <summary>
        /// Creates one contact item per contact on a file path, then either saves it in place or
        /// writes it out with SaveAs, depending on ExportType. It uses the session
        /// StartExport_Click created, which this path never logs on.
        /// </summary>
        public void ExportContactToMSG()
        {
            string message = "";
            string Filename = "";
            int counter = 0;
            // Same cap as the CSV export: "Fast" stops after 10 contacts, and "Normal" also sets
            // the progress bar maximum to the count.
            if (this.labelTyp == "Fast")
            {
                if (this.ContactList1.Count > 10)
                {
                    counter = 10;
                }
                else
                {
                    counter = this.ContactList1.Count;
                }
            }
            else
            {
                counter = ContactList1.Count;
                this.progressBar1.Invoke(new MethodInvoker(delegate ()
                {
                    this.progressBar1.Maximum = ContactList1.Count;
                }));
            }
            for (int i = 0; i < counter; i++)
            {
                ContactDetails person = ContactList1.Retrieve(i);
                if (person != null)
                {
                    // The file stem is the cleaned formatted name plus _index, so contact 3 named
                    // "A. B" in D:\Out becomes D:\Out\A._B_3.MSG, and the index keeps equal names
                    // apart. This runs before the per-contact try, so a null FormattedName throws
                    // out of the method and CallToChildThread shows that message.
                    Filename = person._nameBuilder.FormattedName;
                    Filename = RemoveSpecialCharacters(Filename);
                    // For the .MSG code, message is the final output file. For the other three
                    // codes, message is one ExportedContacts.csv under the temp folder, used for
                    // every contact as the item's backing file, and Filename becomes the SaveAs
                    // target.
                    if (ExportType == "RAD_CONTACTSFOLDER_MSGFORMAT")
                    {
                        message = MessageFilePath + "\\" + Filename + "_" + i.ToString() + ".MSG";
                    }
                    else if (ExportType == "RAD_CSV")
                    {
                        message = Path.GetTempPath() + "\\ExportedContacts.csv";
                        Filename = MessageFilePath + "\\" + Filename + "_" + i.ToString() + ".html";
                    }
                    else if (ExportType == "RAD_VCARD")
                    {
                        message = Path.GetTempPath() + "\\ExportedContacts.csv";
                        Filename = MessageFilePath + "\\" + Filename + "_" + i.ToString() + ".vcf";
                    }
                    else if (ExportType == "RAD_Contact_PreiviouslyExportedMSG")
                    {
                        message = Path.GetTempPath() + "\\ExportedContacts.csv";
                        Filename = MessageFilePath + "\\" + Filename + "_" + i.ToString() + ".txt";
                    }
                    try
                    {
                        string valueToWrite = "Exporting Contact " + i.ToString() + " " + person._nameBuilder.FormattedName + Environment.NewLine;
                        this.Invoke((EventHandler)delegate (object o, EventArgs a)
                        {
                            this.richTextBox1.AppendText(valueToWrite);
                        });
                        this.richTextBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                        {
                            this.richTextBox1.ScrollToCaret();
                        });
                        this.progressBar1.Invoke(new MethodInvoker(delegate ()
                        {
                            this.progressBar1.Value = i;
                        }));
                        // Builds an "IPM.Contact" item on the path in message with code 3. Every
                        // field below is assigned even when empty, unlike ExportContactToPST,
                        // which skips empty values.
                        Droppedmessage = (RDOContactItem)RedemptionObject.CreateMessageFromMsgFile(message, "IPM.Contact", 3);
                        Droppedmessage.FirstName = person._nameBuilder.GivenName;
                        Droppedmessage.MiddleName = person._nameBuilder.MiddleName;
                        Droppedmessage.LastName = person._nameBuilder.FamilyName;
                        Droppedmessage.FullName = person._nameBuilder.FormattedName;
                        Droppedmessage.NickName = person._nameBuilder.Nickname;
                        Droppedmessage.Title = person._nameBuilder.PersonalTitle;
                        // The name prefix goes into Initials here, while the CSV export writes it
                        // under its own "Prefix" column.
                        Droppedmessage.Initials = person._nameBuilder.Prefix;
                        Droppedmessage.Suffix = person._nameBuilder.Suffix;
                        Droppedmessage.HomeAddressStreet = person._homeAddressBuilder.Street;
                        Droppedmessage.HomeAddressCity = person._homeAddressBuilder.City;
                        Droppedmessage.HomeAddressState = person._homeAddressBuilder.State;
                        Droppedmessage.HomeAddressCountry = person._homeAddressBuilder.Country;
                        Droppedmessage.HomeAddressPostalCode = person._homeAddressBuilder.ZipCode;
                        Droppedmessage.HomeAddressPostOfficeBox = person._homeAddressBuilder.POBox;
                        Droppedmessage.BusinessAddressStreet = person._workAddressBuilder.Street;
                        Droppedmessage.BusinessAddressCity = person._workAddressBuilder.City;
                        Droppedmessage.BusinessAddressState = person._workAddressBuilder.State;
                        Droppedmessage.BusinessAddressCountry = person._workAddressBuilder.Country;
                        Droppedmessage.BusinessAddressPostalCode = person._workAddressBuilder.ZipCode;
                        Droppedmessage.BusinessAddressPostOfficeBox = person._workAddressBuilder.POBox;
                        Droppedmessage.CompanyName = person._job.Company;
                        Droppedmessage.Department = person._job.Department;
                        Droppedmessage.JobTitle = person._job.JobTitle;
                        Droppedmessage.OfficeLocation = person._job.Office;
                        Droppedmessage.Profession = person._job.Profession;
                        Droppedmessage.MobileTelephoneNumber = person._cellPhone.Number;
                        Droppedmessage.HomeTelephoneNumber = person._homePhone.Number;
                        Droppedmessage.HomeFaxNumber = person._homeFax.Number;
                        // Only the single _email address is written here; ExportContactToPST
                        // writes up to three entries from EmailAddresses instead.
                        Droppedmessage.Email1Address = person._email.Address;
                        Droppedmessage.PagerNumber = person._pager.Number;
                        Droppedmessage.PersonalHomePage = person._personalWebsite;
                        Droppedmessage.BusinessHomePage = person._workWebsite;
                        Droppedmessage.BusinessFaxNumber = person._workFax.Number;
                        Droppedmessage.BusinessTelephoneNumber = person._workPhone.Number;
                        Droppedmessage.Body = person._notes;
                        // Save writes the item to the .MSG file it was created on. The other codes
                        // write a copy to Filename with the code paired to its extension: 5 for
                        // .html, 6 for .vcf, 0 for .txt. A failure for one contact is swallowed,
                        // and the loop goes on.
                        if (ExportType == "RAD_CONTACTSFOLDER_MSGFORMAT")
                        {
                            Droppedmessage.Save();
                        }
                        else if (ExportType == "RAD_CSV")
                        {
                            Droppedmessage.SaveAs(Filename, 5);
                        }
                        else if (ExportType == "RAD_VCARD")
                        {
                            Droppedmessage.SaveAs(Filename, 6);
                        }
                        else if (ExportType == "RAD_Contact_PreiviouslyExportedMSG")
                        {
                            Droppedmessage.SaveAs(Filename, 0);
                        }
                    }
                    catch
                    {
                        /// Error
                    }
                }
            }
        }
        public void ExportContactToPST()
        {
            RDOFolder folder;
            RDOItems items;
            // For "RAD_PST" a new store and its ExportedContacts folder are made first, then
            // opened by the path \\StoreName\ExportedContacts. Otherwise MessageFilePath already
            // holds a store path from SelectDefaultOutlook. A failure in this lookup is not caught
            // here, so the run ends with that message in CallToChildThread.
            if (ExportType == "RAD_PST")
            {
                CreatePST();
                createFolder(StoreName, "ExportedContacts");
                string folderPath = @"\\" + StoreName + "\\ExportedContacts";
                folder = RedemptionObject.GetFolderFromPath(folderPath);
                items = folder.Items;
            }
            else
            {
                folder = RedemptionObject.GetFolderFromPath(MessageFilePath);
                items = folder.Items;
            }
            int counter;
            // Same cap as the other exports: at most 10 contacts in "Fast" mode, and the progress
            // bar maximum is set to the count only in "Normal".
            if (labelTyp == "Fast")
            {
                if (this.ContactList1.Count > 10)
                {
                    counter = 10;
                }
                else
                {
                    counter = this.ContactList1.Count;
                }
            }
            else
            {
                counter = this.ContactList1.Count;
                this.progressBar1.Invoke(new MethodInvoker(delegate ()
                {
                    this.progressBar1.Maximum = this.ContactList1.Count;
                }));
            }
            for (int i = 0; i < counter; i++)
            {
                try
                {
                    ContactDetails person = this.ContactList1.Retrieve(i);
                    // folder and items are set once above but checked on every pass; a null person
                    // is skipped without a log line.
                    if (person != null && folder != null && items != null)
                    {
                        string message = "Exporting Contact " + i.ToString() + " " + person._nameBuilder.FormattedName + Environment.NewLine;
                        this.Invoke((EventHandler)delegate (object o, EventArgs a)
                        {
                            this.richTextBox1.AppendText(message);
                        });
                        this.richTextBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                        {
                            this.richTextBox1.ScrollToCaret();
                        });
                        this.progressBar1.Invoke(new MethodInvoker(delegate ()
                        {
                            this.progressBar1.Value = i;
                        }));
                        try
                        {
                            // Adds a new contact item to the target folder. Each field below is
                            // assigned only when it is neither null nor empty, so blank source
                            // values leave the item's defaults.
                            Droppedmessage = (RDOContactItem)items.Add("IPM.Contact");
                            if (person._nameBuilder.GivenName != null && person._nameBuilder.GivenName != "")
                            {
                                Droppedmessage.FirstName = person._nameBuilder.GivenName;
                            }
                            if (person._nameBuilder.MiddleName != null && person._nameBuilder.MiddleName != "")
                            {
                                Droppedmessage.MiddleName = person._nameBuilder.MiddleName;
                            }
                            if (person._nameBuilder.FamilyName != null && person._nameBuilder.FamilyName != "")
                            {
                                Droppedmessage.LastName = person._nameBuilder.FamilyName;
                            }
                            if (person._nameBuilder.FormattedName != null && person._nameBuilder.FormattedName != "")
                            {
                                Droppedmessage.FullName = person._nameBuilder.FormattedName;
                            }
                            if (person._nameBuilder.Nickname != null && person._nameBuilder.Nickname != "")
                            {
                                Droppedmessage.NickName = person._nameBuilder.Nickname;
                            }
                            if (person._nameBuilder.PersonalTitle != null && person._nameBuilder.PersonalTitle != "")
                            {
                                Droppedmessage.Title = person._nameBuilder.PersonalTitle;
                            }
                            if (person._nameBuilder.Prefix != null && person._nameBuilder.Prefix != "")
                            {
                                Droppedmessage.Initials = person._nameBuilder.Prefix;
                            }
                            if (person._nameBuilder.Suffix != null && person._nameBuilder.Suffix != "")
                            {
                                Droppedmessage.Suffix = person._nameBuilder.Suffix;
                            }

                            if (person._homeAddressBuilder.Street != null && person._homeAddressBuilder.Street != "")
                            {
                                Droppedmessage.HomeAddressStreet = person._homeAddressBuilder.Street;
                            }
                            if (person._homeAddressBuilder.City != null && person._homeAddressBuilder.City != "")
                            {
                                Droppedmessage.HomeAddressCity = person._homeAddressBuilder.City;
                            }
                            if (person._homeAddressBuilder.State != null && person._homeAddressBuilder.State != "")
                            {
                                Droppedmessage.HomeAddressState = person._homeAddressBuilder.State;
                            }
                            if (person._homeAddressBuilder.Country != null && person._homeAddressBuilder.Country != "")
                            {
                                Droppedmessage.HomeAddressCountry = person._homeAddressBuilder.Country;
                            }
                            if (person._homeAddressBuilder.ZipCode != null && person._homeAddressBuilder.ZipCode != "")
                            {
                                Droppedmessage.HomeAddressPostalCode = person._homeAddressBuilder.ZipCode;
                            }
                            if (person._homeAddressBuilder.POBox != null && person._homeAddressBuilder.POBox != "")
                            {
                                Droppedmessage.HomeAddressPostOfficeBox = person._homeAddressBuilder.POBox;
                            }
                            if (person._workAddressBuilder.Street != null && person._workAddressBuilder.Street != "")
                            {
                                Droppedmessage.BusinessAddressStreet = person._workAddressBuilder.Street;
                            }
                            if (person._workAddressBuilder.City != null && person._workAddressBuilder.City != "")
                            {
                                Droppedmessage.BusinessAddressCity = person._workAddressBuilder.City;
                            }
                            if (person._workAddressBuilder.State != null && person._workAddressBuilder.State != "")
                            {
                                Droppedmessage.BusinessAddressState = person._workAddressBuilder.State;
                            }
                            if (person._workAddressBuilder.Country != null && person._workAddressBuilder.Country != "")
                            {
                                Droppedmessage.BusinessAddressCountry = person._workAddressBuilder.Country;
                            }
                            if (person._workAddressBuilder.ZipCode != null && person._workAddressBuilder.ZipCode != "")
                            {
                                Droppedmessage.BusinessAddressPostalCode = person._workAddressBuilder.ZipCode;
                            }
                            if (person._workAddressBuilder.POBox != null && person._workAddressBuilder.POBox != "")
                            {
                                Droppedmessage.BusinessAddressPostOfficeBox = person._workAddressBuilder.POBox;
                            }
                            if (person._job.Company != null && person._job.Company != "")
                            {
                                Droppedmessage.CompanyName = person._job.Company;
                            }
                            if (person._job.Department != null && person._job.Department != "")
                            {
                                Droppedmessage.Department = person._job.Department;
                            }
                            if (person._job.JobTitle != null && person._job.JobTitle != "")
                            {
                                Droppedmessage.JobTitle = person._job.JobTitle;
                            }
                            if (person._job.Office != null && person._job.Office != "")
                            {
                                Droppedmessage.OfficeLocation = person._job.Office;
                            }
                            if (person._job.Profession != null && person._job.Profession != "")
                            {
                                Droppedmessage.Profession = person._job.Profession;
                            }
                            if (person._cellPhone.Number != null && person._cellPhone.Number != "")
                            {
                                Droppedmessage.MobileTelephoneNumber = person._cellPhone.Number;
                            }
                            if (person._homePhone.Number != null && person._homePhone.Number != "")
                            {
                                Droppedmessage.HomeTelephoneNumber = person._homePhone.Number;
                            }
                            if (person._homeFax.Number != null && person._homeFax.Number != "")
                            {
                                Droppedmessage.HomeFaxNumber = person._homeFax.Number;
                            }
                            try
                            {
                                // Copies the first three addresses into Email1, Email2 and Email3
                                // in order, and any further entries are ignored. A failure on one
                                // address does not stop the others, and a null EmailAddresses
                                // makes reading Count throw, so the outer catch skips all
                                // addresses for this contact.
                                for (int k = 0; k < person.EmailAddresses.Count; k++)
                                {
                                    try
                                    {
                                        if (k == 0)
                                        {
                                            Droppedmessage.Email1Address = person.EmailAddresses[k].ToString();
                                        }
                                        if (k == 1)
                                        {
                                            Droppedmessage.Email2Address = person.EmailAddresses[k].ToString();
                                        }
                                        if (k == 2)
                                        {
                                            Droppedmessage.Email3Address = person.EmailAddresses[k].ToString();

                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                            if (person._pager.Number != null && person._pager.Number != "")
                            {
                                Droppedmessage.PagerNumber = person._pager.Number;
                            }
                            if (person._personalWebsite != null && person._personalWebsite != "")
                            {
                                Droppedmessage.PersonalHomePage = person._personalWebsite;
                            }
                            if (person._workWebsite != null && person._workWebsite != "")
                            {
                                Droppedmessage.BusinessHomePage = person._workWebsite;
                            }
                            if (person._workFax.Number != null && person._workFax.Number != "")
                            {
                                Droppedmessage.BusinessFaxNumber = person._workFax.Number;
                            }
                            if (person._workPhone.Number != null && person._workPhone.Number != "")
                            {
                                Droppedmessage.BusinessTelephoneNumber = person._workPhone.Number;
                            }
                            if (person._notes != null && person._notes != "")
                            {
                                Droppedmessage.Body = person._notes;
                            }
                            // Save commits the item to the folder. An error for one contact shows
                            // a message box from the worker thread, which waits until it is
                            // dismissed before going on to the next contact.
                            Droppedmessage.Save();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                catch
                {
                    /// Error
                }
            }
        }
        private bool IsOfficeInstalled()
        {
            // The version-independent ProgID is tried first. If it is not registered, the current
            // user's Office registry key is searched for numeric version subkeys, and the ProgID
            // is tried again with the highest one.
            Type officeType = Type.GetTypeFromProgID("Outlook.Application", false);
            if (officeType == null)
            {
                RegistryKey key = null;
                try
                {
                    key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office", false);
                    if (key != null)
                    {
                        double highestValue = 0;
                        double v = 0;
                        string[] strVersions = key.GetSubKeyNames();
                        for (int i = 0; i < strVersions.Length; i++)
                        {
                            // Subkeys "15.0", "16.0" and "Common" parse to 15, 16 and 0. A name
                            // that is not a number counts as 0 and so never becomes the highest.
                            if (!double.TryParse(strVersions[i], NumberStyles.Any, CultureInfo.InvariantCulture, out v))
                            {
                                v = 0;
                            }
                            if (v > highestValue)
                            {
                                highestValue = v;
                            }
                        }
                        key.Close();
                        if (highestValue != 0)
                        {
                            // 16.0 prints as "16", so the ProgID tried is Outlook.Application.16.
                            // With no numeric subkey, highestValue stays 0 and this lookup is
                            // skipped.
                            officeType = Type.GetTypeFromProgID("Outlook.Application." + highestValue.ToString().Replace(".", ""), false);
                        }
                    }
                }
                catch
                {
                    // A registry error is ignored once the key is closed, and the result then
                    // rests on the first ProgID lookup alone.
                    if (key != null)
                    {
                        key.Close();
                    }
                }
            }

            // True only when one of the ProgID lookups found a registered type; StartExport_Click
            // uses it to choose which message to show.
            return officeType != null;
        }
        public string createFolder(string storename, string folder_path)
        {
            string foldr_path = "";
            // The returned string is built up front as \\storename\folder_path and is returned
            // whether or not any folder was created.
            string filename = @"\\" + storename + "\\" + folder_path;
            // Without a logged-on session nothing is created, but the path is still returned.
            if (RedemptionObject != null && RedemptionObject.LoggedOn)
            {
                RedemptionObject.GetFolderFromPath(@"\\" + storename);
                // "ExportedContacts" is a single segment; "A\B" first adds A under \\S and then B
                // under \\S\A. Empty segments from leading, doubled or trailing backslashes are
                // skipped.
                string[] folders = folder_path.Split('\\');
                RDOFolder fold;
                foreach (string folder in folders)
                {
                    if (folder.Length > 0 && RedemptionObject.LoggedOn)
                    {
                        try
                        {
                            fold = RedemptionObject.GetFolderFromPath(@"\\" + storename + foldr_path);
                            if (fold != null)
                            {
                                // The folder-type code depends on the segment name: SharedContacts
                                // and ExportedContacts share one code, four other Shared names
                                // each have their own, and any other name gets 5.
                                if (folder == "SharedContacts")
                                    fold.Folders.Add(folder, 10);
                                else if (folder == "SharedCalendar")
                                    fold.Folders.Add(folder, 9);
                                else if (folder == "ExportedContacts")
                                    fold.Folders.Add(folder, 10);
                                else if (folder == "SharedTasks")
                                    fold.Folders.Add(folder, 13);
                                else if (folder == "SharedNotes")
                                    fold.Folders.Add(folder, 12);
                                else if (folder == "SharedJournal")
                                    fold.Folders.Add(folder, 11);
                                else
                                    fold.Folders.Add(folder, 5);
                            }
                            // The parent path grows in both branches, so if Add throws, for
                            // example because the segment already exists, the next segment is
                            // still looked for under it.
                            foldr_path = foldr_path + @"\" + folder;
                        }
                        catch (Exception)
                        {
                            foldr_path = foldr_path + @"\" + folder;
                        }

                    }
                }
            }

            return filename;
        }
        public void CallToChildThread()
        {
            // Text shown to the user at the end: this on success, otherwise the message of an
            // exception that escaped the export method.
            string result = "Export Completed...";
            try
            {
                // Cleared on every run so that a previous store name is not reused; CreatePST sets
                // it again for "RAD_PST".
                StoreName = "";
                // Dispatch on ExportType: the two PST codes go to ExportContactToPST, four codes
                // go to ExportContactToMSG, and anything else goes to ExportContactToCSV,
                // including "RAD_CSV_EXPORT" and the empty string when no option was picked.
                if (ExportType == "RAD_PST" || ExportType == "RAD_Contact_PreiviouslyExportedPST")
                {
                    if (ExportType == "RAD_Contact_PreiviouslyExportedPST")
                    {
                        // StartExport_Click gave this mode a new session that is not logged on, so
                        // it logs on to the profile here. "RAD_PST" instead logs on to its new
                        // store inside CreatePST.
                        RedemptionObject.Logon(Missing.Value, Missing.Value, false, true, Missing.Value, false);
                    }
                    ExportContactToPST();
                }
                else if (ExportType == "RAD_CONTACTSFOLDER_MSGFORMAT" || ExportType == "RAD_VCARD" || ExportType == "RAD_CSV" || ExportType == "RAD_Contact_PreiviouslyExportedMSG")
                {
                    ExportContactToMSG();
                }
                else
                {
                    ExportContactToCSV();
                }
                // Ends the logon made either by CreatePST or by the line above.
                if (ExportType == "RAD_PST" || ExportType == "RAD_Contact_PreiviouslyExportedPST")
                {
                    if (RedemptionObject.LoggedOn)
                    {
                        ////Logoff from current logged user
                        RedemptionObject.Logoff();
                    }
                }
            }
            catch (ThreadAbortException)
            {
                /// Error
            }
            catch (Exception ex)
            {
                // Any other exception becomes the text of the final message box, and the UI is
                // then reset as after a normal finish.
                result = ex.Message;
            }
            // These closing steps run after a normal finish or a caught error. After Abort, the
            // ThreadAbortException is raised again at the end of its catch, so they are skipped.
            this.StartExport.Invoke(new MethodInvoker(delegate ()
            {
                this.StartExport.Enabled = true;
            }));
            this.StartExport.Invoke(new MethodInvoker(delegate ()
            {
                // StartExport_Click checks for the text "OK" to close the window on the next
                // click.
                this.StartExport.Text = "OK";
            }));
            // The box is shown from the worker thread, and the progress bar is reset only after
            // the user dismisses it.
            MessageBox.Show(result, "Phone Contacts Convertor");
            this.progressBar1.Invoke(new MethodInvoker(delegate ()
            {
                this.progressBar1.Value = 0;
            }));
        }
        private void StartExport_Click(object sender, EventArgs e)
        {
            // An empty destination stops the click before the "OK" check, so nothing runs until
            // Browse or the folder picker has filled MessageFilePath.
            if (this.MessageFilePath == "" || this.MessageFilePath == null)
            {
                MessageBox.Show("Please select the File Path.");
            }
            else
            {
                // Once a run has finished, the same button closes the window.
                if (StartExport.Text == "OK")
                {
                    this.Close();
                    return;
                }
                if (labelTyp == "Fast")
                {
                    MessageBox.Show("Pls Wait...till export of 10 contacts Complete... ");
                }
                StartExport.Text = "Please Wait...";
                StartExport.Enabled = false;
                // Every code except "RAD_CSV_EXPORT" gets a new Redemption session here, including
                // the CSV fallback for an empty ExportType. It replaces any session
                // SelectDefaultOutlook left behind, which is why CallToChildThread logs on again
                // for the folder mode.
                if (ExportType != "RAD_CSV_EXPORT")
                {
                    try
                    {
                        RedemptionObject = new RDOSessionClass();
                    }
                    catch (Exception)
                    {
                        // If creation fails, the field keeps any earlier session. Only when there
                        // is none does the user get a message: one if no registered type is found,
                        // or else a Yes/No prompt where Yes starts Outlook.exe.
                        if (RedemptionObject == null)
                        {
                            if (!IsOfficeInstalled())
                            {
                                MessageBox.Show("Outlook is not installed on this machine. Please Contact Your Outlook Team to Install ...");
                            }
                            else if (MessageBox.Show("For Some Reason, We were unable to launch Outlook ," + Environment.NewLine + "Unfortunately this will Prevent Export, Should We Try to Repair Outlook ?", "Outlook Security Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                Process.Start(@"Outlook.exe");
                            }
                        }
                        // The button is enabled again for another try, while its text stays
                        // "Please Wait...".
                        StartExport.Enabled = true;
                        return;
                    }
                }
                try
                {
                    // Only a worker in the Running state is aborted. The button is disabled during
                    // a run, so normally no worker is active here.
                    if (thread != null && thread.ThreadState == System.Threading.ThreadState.Running)
                    {
                        thread.Abort();
                        ts = null;
                    }

                    // The export runs on a new thread, which is a foreground thread by default, so
                    // the form stays responsive; closing the form aborts it through
                    // SaveContact_FormClosed.
                    ts = new System.Threading.ThreadStart(CallToChildThread);
                    thread = new System.Threading.Thread(ts);
                    thread.Start();
                }
                catch (Exception)
                {
                    /// Error
                }
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closes only after a Yes; closing also aborts a running export through the FormClosed
            // handler.
            if (MessageBox.Show("Do you want to close the export window?", "Phone Contacts Convertor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
                return;
            }
            // On No, the window is brought to the front and nothing else changes.
            this.Activate();
        }

        /// <summary>
        /// This is the browse button to get the output file path
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            DialogResult fileResult;
            // Picks a disk folder, which the file-based modes and the new-PST mode use as their
            // output location.
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            fileResult = folderDialog.ShowDialog();
            if (fileResult == DialogResult.OK)
            {
                MessageFilePath = folderDialog.SelectedPath.ToString();
                // An OK with an empty selection still clears MessageFilePath while leaving the
                // text box as it was, so StartExport_Click will ask for a path again.
                if (MessageFilePath != "")
                {
                    OutPutFilePath.Text = MessageFilePath;
                }
            }
        }
    }
}
