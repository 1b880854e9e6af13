/*
 * Drives the export window through its controls and checks what each export format writes. Trial
 * mode holds every export to ten of the twelve contacts most tests open. Each test builds a
 * contact folder, loads it through the ProgramTests helpers and hands the list to Export. Export
 * selects a radio button, picks the output folder, clicks Export, answers the wait and end
 * messages and joins the export thread. SetUp points REDEMPTION_PROFILE at a folder of the test's
 * own, so store-backed exports write under it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using static WinContactConveter.Tests.Driver;

namespace WinContactConveter.Tests
{
    /// <summary>
    /// The exports, from the export window as a person runs them in trial mode: a radio button, the output
    /// folder, Export. Outlook is the Redemption stand-in, its profile a folder of the test's.
    /// </summary>
    [TestFixture]
    public class ExportTests
    {
        /// <summary>
        /// Set anew before each test; the Outlook-folder test builds its Contacts path under it.
        /// </summary>
        private string profile;

        [SetUp]
        public void UseOwnOutlookProfile()
        {
            this.profile = Driver.Folder();
            Environment.SetEnvironmentVariable("REDEMPTION_PROFILE", this.profile);
        }

        /// <summary>The list of a folder of contacts, opened in the main window.</summary>
        private static ListOfContact Opened(int count, string notes = ContactFiles.Notes)
        {
            // Starts the program, continues the trial, opens a generated folder of count contacts
            // whose notes follow the notes format, and reads the private contactList field of the
            // main window.
            return Field<ListOfContact>(ProgramTests.Opened(ProgramTests.Started(), ContactFiles.Folder(count, notes)), "contactList");
        }

        /// <summary>Exports the list as the radio button selects, to the folder picked, and waits for the message that ends it.</summary>
        public static void Export(ListOfContact list, string output, string radio, Action picked = null, string done = "Export Completed...")
        {
            // The window is given the list directly rather than opened from the main window; using
            // disposes it only after the export thread is joined.
            using (SaveContact save = new SaveContact { ContactList1 = list })
            {
                save.Show();
                // For OutlookMSG, checking the radio button itself brings up the folder picker, so
                // the pick is driven around the check; the other radios pick through the Browse
                // button.
                if (radio == "OutlookMSG")
                {
                    Driving(() => Field<RadioButton>(save, radio).Checked = true, PickFolder(output));
                }
                else
                {
                    Field<RadioButton>(save, radio).Checked = true;
                    Driving(() => Click(save, "BrowseButton_Click"), PickFolder(output));
                }
                // Runs after the folder is chosen and before Export, so a test can change the
                // picked folder in between.
                picked?.Invoke();
                Driving(() => Click(save, "StartExport_Click"), Answer("Pls Wait", "OK"), Answer(done, "OK"));
                // Bounds the wait at 30 seconds so a hung export fails the test instead of
                // blocking the run.
                Assert.That(Field<Thread>(save, "thread").Join(30000), Is.True, "the export thread ended");
            }
        }

        [Test]
        public void CsvExportHoldsTenContactsInTrial()
        {
            string output = Driver.Folder();
            // Twelve contacts go in, but the trial writes ten rows plus the header, so 11 lines;
            // the quotes in the notes must come out doubled inside the quoted field.
            Export(Opened(12, "Said \"hi\" at conference {0}"), output, "radioButton1");

            string[] lines = File.ReadAllLines(Path.Combine(output, "ExportedContacts.csv"));
            Assert.That(lines.Length, Is.EqualTo(11));
            Assert.That(lines[0], Does.StartWith("\"First Name\",\"Middle Name\",\"Last Name\",\"Full Name\""));
            Assert.That(lines[1], Does.StartWith("\"Given12\",\"\",\"Family12\",\"Given12 Family12\""));
            Assert.That(lines[1], Does.Contain("\"555-0112\"").And.Contain("\"person12@example.com\"").And.Contain("\"Company12\"").And.EndWith(",\"Said \"\"hi\"\" at conference 12\""));
        }

        [Test]
        public void PstExportMakesANewStoreWithTheContacts()
        {
            CultureInfo culture = CultureInfo.DefaultThreadCurrentCulture;
            // DefaultThreadCurrentCulture is process-wide and governs threads started later, such
            // as the export thread, so it is invariant for the export and restored in finally even
            // if the export fails.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            string output = Driver.Folder();
            try
            {
                Export(Opened(12), output, "OutlookCSV");
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }

            // Single fails unless the export made exactly one folder, the store; its name may
            // carry only digits and the letters A, P and M after OtlkExp.
            string store = Directory.GetDirectories(output).Single();
            Assert.That(Path.GetFileName(store), Does.Match(@"^OtlkExp[0-9APM]+\.PST$"));
            string[] items = Directory.GetFiles(Path.Combine(store, "Top of Personal Folders", "ExportedContacts"));
            Assert.That(items.Length, Is.EqualTo(10));
            string first = items.Select(File.ReadAllText).Single(t => t.Contains("FullName: Given12 Family12"));
            Assert.That(first, Does.Contain("Email1Address: other12@example.net").And.Contain("Email2Address: person12@example.com").And.Contain("MobileTelephoneNumber: 555-0112"));
        }

        [Test]
        public void OutlookFolderExportAddsTheContactsToThePickedFolder()
        {
            string contacts = Path.Combine(this.profile, "Personal Folders", "Top of Personal Folders", "Contacts");
            Export(Opened(12), contacts, "OutlookMSG");

            string[] items = Directory.GetFiles(contacts);
            Assert.That(items.Length, Is.EqualTo(10));
            Assert.That(items.Select(File.ReadAllText).Single(t => t.Contains("FullName: Given3 Family3")), Does.Contain("BusinessTelephoneNumber: 555-0203"));

            string removed = Path.Combine(Path.GetDirectoryName(contacts), "Removed");
            Directory.CreateDirectory(removed);
            // The folder is created so it can be picked, then deleted by the picked callback
            // before Export, so the export ends with the missing-folder message instead of
            // completion.
            Export(Opened(1), removed, "OutlookMSG", () => Directory.Delete(removed), "The folder Removed does not exist.");
        }

        [Test]
        public void ClosingTheExportWindowWhileTheExportWaitsStopsIt()
        {
            Form1 form = ProgramTests.Opened(ProgramTests.Started(), ContactFiles.Folder(12));
            Form save = null;
            Thread thread = null;
            EventHandler closeOnceWaiting = null;
            // Runs once, on the first change to the Export button's text, and queues the close
            // onto the window's thread, which spins until the export thread is blocked waiting;
            // declared null first so the lambda can unsubscribe itself.
            closeOnceWaiting = (sender, e) =>
            {
                ((Button)sender).TextChanged -= closeOnceWaiting;
                save.BeginInvoke(new MethodInvoker(() =>
                {
                    thread = Field<Thread>(save, "thread");
                    while ((thread.ThreadState & ThreadState.WaitSleepJoin) == 0)
                    {
                        Thread.Sleep(1);
                    }
                    save.Close();
                }));
            };
            Exception thrown = null;
            // Records an exception from any thread, so one thrown by the export thread after its
            // window closed fails the last assertion.
            UnhandledExceptionEventHandler record = (sender, e) => thrown = (Exception)e.ExceptionObject;
            AppDomain.CurrentDomain.UnhandledException += record;
            Driving(() => Click(form, "SaveButton_Click"),
                On("SaveContact", f => Field<Button>(save = f, "StartExport").TextChanged += closeOnceWaiting),
                On("SaveContact", f => Field<RadioButton>(f, "radioButton1").Checked = true), Press("SaveContact", "Browse"), PickFolder(Driver.Folder()),
                Press("SaveContact", "Export"), Answer("Pls Wait", "OK"));

            Assert.That(thread.Join(5000), Is.True, "the export thread ended with its window");
            AppDomain.CurrentDomain.UnhandledException -= record;
            Assert.That(thrown, Is.Null, "the export went on after its window closed");
        }

        /// <summary>
        /// Each radio button, as named, writes one file per exported contact named by given name,
        /// family name and index; index 0 is contact 12 and index 9 contact 3, so contacts 12 down
        /// to 3 are written.
        /// </summary>
        [TestCase("radioButton2", ".MSG", "FullName: Given12 Family12")]
        [TestCase("OutlookPST", ".vcf", "BEGIN:VCARD")]
        [TestCase("radioButton3", ".html", "<td>FullName</td><td>Given12 Family12</td>")]
        [TestCase("radioButton4", ".txt", "FullName: Given12 Family12")]
        public void FileExportWritesOneFilePerContact(string radio, string extension, string written)
        {
            string output = Driver.Folder();
            Export(Opened(12), output, radio);

            Assert.That(Directory.GetFiles(output).Select(Path.GetFileName).ToArray(), Has.Length.EqualTo(10).And.Contains("Given12_Family12_0" + extension).And.Contains("Given3_Family3_9" + extension));
            string text = File.ReadAllText(Path.Combine(output, "Given12_Family12_0" + extension));
            Assert.That(text, Does.Contain(written).And.Contain("person12@example.com").And.Contain("555-0112"));
        }
    }
}
