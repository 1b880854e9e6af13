using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace WinContactConveter
{
    public partial class StarterWindow : Form
    {
       public StarterWindow()
        {
            InitializeComponent();
            
        }

      
       private  string _softType_Value;
       public string softType { get { return _softType_Value; } set { _softType_Value = value; } }




       private ActivationForm _ActvForm = null;
       private Form1 _FullVersion;
       private void NewFullVersionButton_Click_1(object sender, EventArgs e)
       {



           // - Show the activation form only if it is not already open
           if (_ActvForm == null)
           {
               //Disabling background form not to enable multiple instantiation
               this.Enabled = false;

               //Initialising new form as child
               _ActvForm = new ActivationForm();

               // Telling the new form that this today is its parent so parent becomes active once the new one is closed
               _ActvForm.Owner = this;

               // Position of the new form to show in the centre of the screen
               _ActvForm.StartPosition = FormStartPosition.CenterScreen;


               //re-enabling parent once the new form is closed
               _ActvForm.FormClosed += (senders, xe) =>
               {

                   //Obliterating previous instance
                   _ActvForm = null;

                   //awakens onr disabled form
                   this.Enabled = true;

               };

               //Launching the form
               _ActvForm.ShowDialog();
           }


           _FullVersion = new Form1();


           if (_FullVersion.validate_software_activation() == true)
           {

              
               this.Close();
           }
       }

       private void TrialVersionButton_Click(object sender, EventArgs e)
       {
           this.softType = "trial";
           
           this.Close();
       }

       private void LicencingLink_LinkClicked(object sender, EventArgs e)
       {

           System.Diagnostics.Process.Start("http://www.converter-vendor.example/activate.html");
       }

       protected override void Dispose(bool disposing)
       {
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }



    }
}
