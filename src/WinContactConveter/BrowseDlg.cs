/*
 * Lets the user pick a contacts folder in one of two ways: a folder browser or auto-detection
 * through ContactManager's root directory. Each way shows the path in its disabled text box and
 * stores it in sourcelocation. OK and Cancel both just close the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;



namespace WinContactConveter
{
    public partial class BrowseDlg : Form
    {

        /// <summary>
        /// Backing field for sourcelocation; it stays null until one of the two buttons supplies a
        /// path.
        /// </summary>
        private string _sourcelocation;

        public BrowseDlg()
        {
            InitializeComponent();
        }

        private void BrowseDlg_Load(object sender, EventArgs e)
        {
           
        }

        private void Cancelbn_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void BrowesSourcebtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            
            DialogResult result = fd.ShowDialog();
            // If the browser is cancelled, the text box and sourcelocation keep their earlier
            // values.
            if (result == DialogResult.OK)
            {
                SourceLocationTxt.Text = fd.SelectedPath;
                sourcelocation = SourceLocationTxt.Text;
            }
            fd.Dispose();
 
        }

               private void AutoPathbtn_Click(object sender, EventArgs e)
        {
            
               Microsoft.Communications.Contacts.ContactManager contactManager = new Microsoft.Communications.Contacts.ContactManager() ;
               // The root directory is read before the manager is disposed on the next line.
               AutoLocationTxt.Text = contactManager.RootDirectory.ToString();
               contactManager.Dispose();
               sourcelocation = AutoLocationTxt.Text;
                // An empty detected path still overwrites sourcelocation with "" before the
                // warning is shown.
                if(sourcelocation=="")
                {
                    MessageBox.Show(" you do not appear to have any contacts imported from Outlook yet, open form1.cs to troubleshoot browser auto detection and microsoft documentation section 2502 are the things to read if this persists. ");
                }

     }

        public string sourcelocation
        {
            get { return _sourcelocation; }
            set { _sourcelocation = value; }
        }

        private void Exitbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
    }
}
