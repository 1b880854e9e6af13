/*
 * Shows this computer's name as a read-only machine code and takes a key; Activate writes both to
 * the current user's registry and closes, while Cancel or Escape just closes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WinContactConveter
{
    /// <summary>
    /// Shows this computer's machine code and takes the activation key bought for it; Activate stores
    /// both where Form1.validate_software_activation reads them, which decides.
    /// </summary>
    public class ActivationForm : Form
    {
        private Label MachineCodeLabel;
        private TextBox MachineCodeText;
        private Label KeyLabel;
        private TextBox KeyText;
        private Button ActivateButton;
        private Button CancelActivationButton;

        public ActivationForm()
        {
            InitializeComponent();
            // So the machine code changes if the computer is renamed.
            this.MachineCodeText.Text = Environment.MachineName;
        }

        private void ActivateButton_Click(object sender, EventArgs e)
        {
            // CreateSubKey makes the key if it is absent, so a first activation works too.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Nornemex\PhonMgnr"))
            {
                key.SetValue("PPMqmr", this.MachineCodeText.Text);
                // The key is stored as typed, even when empty; nothing here checks it.
                key.SetValue("DDMqmr", this.KeyText.Text);
            }
            this.Close();
        }

        private void CancelActivationButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.MachineCodeLabel = new Label();
            this.MachineCodeText = new TextBox();
            this.KeyLabel = new Label();
            this.KeyText = new TextBox();
            this.ActivateButton = new Button();
            this.CancelActivationButton = new Button();
            this.SuspendLayout();
            // MachineCodeLabel
            this.MachineCodeLabel.AutoSize = true;
            this.MachineCodeLabel.Location = new System.Drawing.Point(12, 15);
            this.MachineCodeLabel.Text = "Machine code:";
            // MachineCodeText
            this.MachineCodeText.Location = new System.Drawing.Point(110, 12);
            this.MachineCodeText.ReadOnly = true;
            this.MachineCodeText.Size = new System.Drawing.Size(250, 20);
            // KeyLabel
            this.KeyLabel.AutoSize = true;
            this.KeyLabel.Location = new System.Drawing.Point(12, 45);
            this.KeyLabel.Text = "Activation key:";
            // KeyText
            this.KeyText.Location = new System.Drawing.Point(110, 42);
            this.KeyText.Size = new System.Drawing.Size(250, 20);
            // ActivateButton
            this.ActivateButton.Location = new System.Drawing.Point(204, 75);
            this.ActivateButton.Size = new System.Drawing.Size(75, 25);
            this.ActivateButton.Text = "Activate";
            this.ActivateButton.Click += new EventHandler(this.ActivateButton_Click);
            // CancelActivationButton
            this.CancelActivationButton.Location = new System.Drawing.Point(285, 75);
            this.CancelActivationButton.Size = new System.Drawing.Size(75, 25);
            this.CancelActivationButton.Text = "Cancel";
            this.CancelActivationButton.Click += new EventHandler(this.CancelActivationButton_Click);
            // ActivationForm
            this.AcceptButton = this.ActivateButton;
            this.CancelButton = this.CancelActivationButton;
            this.ClientSize = new System.Drawing.Size(374, 112);
            this.Controls.AddRange(new Control[] { this.MachineCodeLabel, this.MachineCodeText, this.KeyLabel, this.KeyText, this.ActivateButton, this.CancelActivationButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Activation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
