/*
 * Shows a fixed-size dialog with the product name and the assembly's version, which the
 * constructor writes into the label once the controls exist; OK, or Enter, closes it.
 */
using System;
using System.Windows.Forms;

namespace AboutDialog
{
    /// <summary>
    /// The product's name and version, and a button that closes the window.
    /// </summary>
    public class AboutForm : Form
    {
        private Label ProductLabel;
        private Button OkButton;

        public AboutForm()
        {
            InitializeComponent();
            this.ProductLabel.Text = "Phone Contact Convertor" + Environment.NewLine + "Version " + typeof(AboutForm).Assembly.GetName().Version;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.ProductLabel = new Label();
            this.OkButton = new Button();
            this.SuspendLayout();
            // ProductLabel
            this.ProductLabel.Location = new System.Drawing.Point(12, 15);
            this.ProductLabel.Size = new System.Drawing.Size(260, 40);
            // OkButton
            this.OkButton.Location = new System.Drawing.Point(197, 65);
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.Text = "OK";
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // AboutForm
            this.AcceptButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(284, 102);
            this.Controls.AddRange(new Control[] { this.ProductLabel, this.OkButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "About Phone Contact Convertor";
            this.ResumeLayout(false);
        }
    }
}
