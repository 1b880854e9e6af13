/*
 * Drives the main window and its dialogs as a person would and checks titles, prompts, stored
 * activation values, opened pages, list rows and the details page. Started and Opened are shared
 * with ExportTests: together they bring up the main window in trial mode and load a contact folder
 * into it. The tests expect no licence key stored; the activation test removes its registry key in
 * finally, and two tests use Assume to stop as inconclusive when outside state differs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using static WinContactConveter.Tests.Driver;

namespace WinContactConveter.Tests
{
    /// <summary>
    /// The main window's jobs, run as a person runs them; the README's test command gives the run its own
    /// home folder, so no licence key is stored and the program is in trial mode.
    /// </summary>
    [TestFixture]
    public class ProgramTests
    {
        /// <summary>
        /// The activation form writes its values under this key; the activation test deletes the
        /// whole key afterwards.
        /// </summary>
        private const string KeyPath = @"Software\Nornemex\PhonMgnr";

        /// <summary>Starts the program as Program.Main does, and continues the trial.</summary>
        public static Form1 Started()
        {
            Form1 form = new Form1();
            // Showing the form brings up the starter window, answered with Continue Trial to enter
            // trial mode.
            Driving(form.Show, Press("StarterWindow", "Continue Trial"));
            return form;
        }

        /// <summary>Opens a folder as a person does: Open, Browse..., the folder, OK.</summary>
        public static Form1 Opened(Form1 form, string folder)
        {
            Driving(() => Click(form, "OpenButton_Click"), Press("BrowseDlg", "Browse..."), PickFolder(folder), Press("BrowseDlg", "OK"));
            return form;
        }

        private static string[] Row(Form1 form, int index)
        {
            ListViewItem item = Field<ListView>(form, "contactListView").Items[index];
            // Gives the row's column texts in order: number, full name, given name, family name,
            // email and company, as the open test checks.
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Test]
        public void StartsInTrialAfterContinueTrial()
        {
            Form1 form = Started();

            Assert.That(form.Text, Is.EqualTo("Phone Contact Convertor - Trial Version (10 Contacts)"));
            Assert.That(form.Enabled, Is.True);
        }

        [Test]
        public void ExitAsksFirstAndNoKeepsTheWindow()
        {
            Form1 form = Started();

            Driving(() => Click(form, "ExitButton_Click"), Answer("Do you want to exit", "No"));
            // The Exit button and the Exit menu item ask the same question; No leaves the form
            // shown and undisposed, Yes closes or hides it.
            Assert.That(form.IsDisposed || !form.Visible, Is.False);
            Driving(() => Click(form, "ExitMenuItem_Click"), Answer("Do you want to exit", "Yes"));
            Assert.That(form.IsDisposed || !form.Visible, Is.True);
        }

        [Test]
        public void WrongActivationKeyIsStoredAndLeavesTrialMode()
        {
            Form1 form = new Form1();
            // Inconclusive rather than failed if a valid key is already stored, since the wrong
            // key must start from trial mode.
            Assume.That(form.validate_software_activation(), Is.False, "a licence key is stored");
            try
            {
                Driving(() => Click(form, "ActivationMenuItem_Click"),
                    On("ActivationForm", f => Field<TextBox>(f, "KeyText").Text = "0123456789ABCDEF0123456789ABCDEF"),
                    Press("ActivationForm", "Activate"));

                // The wrong key is stored anyway: PPMqmr holds the machine name and DDMqmr the
                // typed key, yet validation still fails and the title stays in trial.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
                {
                    Assert.That(key.GetValue("PPMqmr"), Is.EqualTo(Environment.MachineName));
                    Assert.That(key.GetValue("DDMqmr"), Is.EqualTo("0123456789ABCDEF0123456789ABCDEF"));
                }
                Assert.That(form.validate_software_activation(), Is.False);
                Assert.That(form.Text, Does.Contain("Trial Version"));

                StarterWindow starter = new StarterWindow();
                // Activating from the starter window without typing a key does not pass, so the
                // starter stays shown.
                Driving(starter.Show, Press("StarterWindow", "Activate Full Version"), Press("ActivationForm", "Activate"));
                Assert.That(starter.Visible, Is.True, "the starter window stays open while the key is wrong");
                starter.Dispose();
            }
            finally
            {
                // false keeps DeleteSubKeyTree from throwing when the key is absent; it runs even
                // when an assertion fails, so later tests find no stored key.
                Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            }
        }

        [Test]
        public void BuyOpensTheVendorPage()
        {
            // OpenedPage gives the address the click tried to open; buying and licencing lead to
            // different pages.
            Assert.That(OpenedPage(() => Click(new Form1(), "BuyButton_Click")), Is.EqualTo("http://www.converter-vendor.example/buy.html"));
            Assert.That(OpenedPage(() => Click(new StarterWindow(), "LicencingLink_LinkClicked")), Is.EqualTo("http://www.converter-vendor.example/activate.html"));
        }

        [Test]
        public void HelpOpensTheHelpPage()
        {
            Assert.That(OpenedPage(() => Click(new Form1(), "HelpButton_Click")), Is.EqualTo("http://www.converter-vendor.example/help.html"));
            Assert.That(OpenedPage(() => Click(new Form1(), "HelpTopicsMenuItem_Click")), Is.EqualTo("http://www.converter-vendor.example/help.html"));
        }

        [Test]
        public void AboutShowsTheProductAndCloses()
        {
            Form1 form = new Form1();
            string shown = null;
            // Joins the text of every control on the About window, so the product name and a
            // version number are found wherever they are shown.
            Driving(() => Click(form, "AboutMenuItem_Click"), On("AboutForm", f => shown = string.Join(" ", Controls(f).Select(c => c.Text))), Press("AboutForm", "OK"));

            Assert.That(shown, Does.Contain("Phone Contact Convertor").And.Match(@"Version \d+\.\d+"));
            Assert.That(form.Enabled, Is.True);
        }

        [Test]
        public void OpenListsTheFolderContacts()
        {
            Form1 form = Opened(Started(), ContactFiles.Folder(3));

            Assert.That(Field<ListView>(form, "contactListView").Items.Count, Is.EqualTo(3));
            Assert.That(Row(form, 0), Is.EqualTo(new[] { "1", "Given1 Family1", "Given1", "Family1", "person1@example.com", "Company1" }));
            Assert.That(Row(form, 2)[0], Is.EqualTo("3"));
            Assert.That(Field<ToolStripMenuItem>(form, "saveMenuItem").Enabled, Is.True);

            // Calling the folder-change handler directly reloads the list; the counts stay at 3,
            // so the reload replaces rows and contacts rather than adding to them.
            Click(form, "ContactManager_CollectionChanged");
            Assert.That(Field<ListView>(form, "contactListView").Items.Count, Is.EqualTo(3));
            Assert.That(Field<ListOfContact>(form, "contactList").Count, Is.EqualTo(3), "the list is loaded anew when the folder changes");
        }

        [Test]
        public void OpeningASecondFolderReplacesTheFirst()
        {
            // The one-contact folder is opened first, then the three-contact one; the list and the
            // exported CSV hold only the three.
            Form1 form = Opened(Opened(Started(), ContactFiles.Folder(1)), ContactFiles.Folder(3));
            ListOfContact list = Field<ListOfContact>(form, "contactList");

            Assert.That(Field<ListView>(form, "contactListView").Items.Count, Is.EqualTo(3));
            Assert.That(list.Count, Is.EqualTo(3));
            string output = Driver.Folder();
            ExportTests.Export(list, output, "radioButton1");
            // Column 3 is the full name; splitting on commas works since the generated names hold
            // none, and EquivalentTo ignores row order.
            Assert.That(File.ReadAllLines(Path.Combine(output, "ExportedContacts.csv")).Skip(1).Select(l => l.Split(',')[3]),
                Is.EquivalentTo(new[] { "\"Given1 Family1\"", "\"Given2 Family2\"", "\"Given3 Family3\"" }));
        }

        [Test]
        public void AutoDetectFindsTheHomeContactsFolderOrSaysThereIsNone()
        {
            string contacts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Contacts");
            // Inconclusive when the home folder already has a Contacts folder, since the test
            // creates and deletes that folder itself.
            Assume.That(Directory.Exists(contacts), Is.False, "the home folder has its own Contacts folder");
            BrowseDlg dialog = new BrowseDlg();
            dialog.Show();

            // Without the folder, auto-detect shows a message and leaves the source location
            // empty; once the folder exists the same click sets it to that path.
            Driving(() => Click(dialog, "AutoPathbtn_Click"), Answer("you do not appear to have any contacts", "OK"));
            Assert.That(dialog.sourcelocation, Is.EqualTo(""));
            Directory.CreateDirectory(contacts);
            try
            {
                Click(dialog, "AutoPathbtn_Click");
                Assert.That(dialog.sourcelocation, Is.EqualTo(contacts));
            }
            finally
            {
                Directory.Delete(contacts);
                dialog.Dispose();
            }
        }

        [Test]
        public void SelectingAContactWritesItsDetailsPage()
        {
            // The notes hold quotes, a tag and an ampersand so the page's HTML escaping can be
            // checked; {0} becomes the contact number, here 2.
            Form1 form = Opened(Started(), ContactFiles.Folder(2, "Met \"Ann\" at <b>conference</b> {0} & lunch"));
            string page = Path.GetTempPath() + "SDSDF72FSFD7DS87FSD87SF78SD784d87sd8f.html";
            // Deleted first so the read below sees a page written by this selection; File.Delete
            // does not throw when the file is absent.
            File.Delete(page);

            Field<ListView>(form, "contactListView").Items[1].Selected = true;

            string html = File.ReadAllText(page);
            foreach (string row in new[] { "<td>Given Name</td><td>Given2</td>", "<td>Family Name</td><td>Family2</td>", "<td>Street Address</td><td>2 Main Street</td>",
                "<td>City</td><td>Springfield</td>", "<td>Company</td><td>Company2</td>", "<td>Job Title</td><td>Engineer</td>", "<td>Mobile</td><td>555-0102</td>",
                "<td>Work Phone</td><td>555-0202</td>", "<td>Email</td><td>other2@example.net</td>", "<td>Email</td><td>person2@example.com</td>",
                "<td>Work</td><td>http://company2.example/</td>", "<td>Notes</td><td>Met &quot;Ann&quot; at &lt;b&gt;conference&lt;/b&gt; 2 &amp; lunch</td>" })
            {
                Assert.That(html, Does.Contain(row));
            }
            // Empty fields such as home fax and pager get no row, and the page ends with the
            // table.
            Assert.That(html, Does.Not.Contain("Home Fax").And.Not.Contain("Pager").And.EndWith("</table>"));
        }

        [Test]
        public void ExportWindowIsTrialAndAsksForAPathAndBeforeClosing()
        {
            Form1 form = Opened(Started(), ContactFiles.Folder(1));
            string title = null;
            // Export with no path chosen asks for one; Close asks first, No keeps the window and
            // Yes closes it, after which the main form is enabled.
            Driving(() => Click(form, "SaveButton_Click"),
                On("SaveContact", f => title = f.Text),
                Press("SaveContact", "Export"), Answer("Please select the File Path.", "OK"),
                Press("SaveContact", "Close"), Answer("Do you want to close the export window?", "No"),
                Press("SaveContact", "Close"), Answer("Do you want to close the export window?", "Yes"));

            Assert.That(title, Is.EqualTo("Phone Contact Convertor Export Tool - Trial Version (10 Contacts)"));
            Assert.That(form.Enabled, Is.True);
        }

        [Test]
        public void ExportWindowLinkOpensTheServicesPage()
        {
            Assert.That(OpenedPage(() => Click(new SaveContact(), "linkLabel1_LinkClicked")), Is.EqualTo("https://www.contacts-tool.example/services"));
        }
    }
}
