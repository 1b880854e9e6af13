namespace WinContactConveter
{
    partial class StarterWindow
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StarterWindow));
            this.LicencingButton = new System.Windows.Forms.Button();
            this.NewFullVersionButton = new System.Windows.Forms.Button();
            this.TrialVersionButton = new System.Windows.Forms.Button();
            this.InfoLabel1 = new System.Windows.Forms.Label();
            this.InfoLabel2 = new System.Windows.Forms.Label();
            this.InfoLabel3 = new System.Windows.Forms.Label();
            this.InfoLabel4 = new System.Windows.Forms.Label();
            this.InfoLabel5 = new System.Windows.Forms.Label();
            this.BadgePictureBox = new System.Windows.Forms.PictureBox();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.BadgePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LicencingButton
            // 
            this.LicencingButton.Location = new System.Drawing.Point(300, 169);
            this.LicencingButton.Name = "LicencingButton";
            this.LicencingButton.Size = new System.Drawing.Size(101, 38);
            this.LicencingButton.TabIndex = 0;
            this.LicencingButton.Text = "Buy Licence";
            this.LicencingButton.UseVisualStyleBackColor = true;
            this.LicencingButton.Click += new System.EventHandler(this.LicencingLink_LinkClicked);
            // 
            // NewFullVersionButton
            // 
            this.NewFullVersionButton.Location = new System.Drawing.Point(419, 170);
            this.NewFullVersionButton.Name = "NewFullVersionButton";
            this.NewFullVersionButton.Size = new System.Drawing.Size(124, 37);
            this.NewFullVersionButton.TabIndex = 1;
            this.NewFullVersionButton.Text = "Activate Full Version";
            this.NewFullVersionButton.UseVisualStyleBackColor = true;
            this.NewFullVersionButton.Click += new System.EventHandler(this.NewFullVersionButton_Click_1);
            // 
            // TrialVersionButton
            // 
            this.TrialVersionButton.Location = new System.Drawing.Point(557, 170);
            this.TrialVersionButton.Name = "TrialVersionButton";
            this.TrialVersionButton.Size = new System.Drawing.Size(118, 37);
            this.TrialVersionButton.TabIndex = 2;
            this.TrialVersionButton.Text = "Continue Trial";
            this.TrialVersionButton.UseVisualStyleBackColor = true;
            this.TrialVersionButton.Click += new System.EventHandler(this.TrialVersionButton_Click);
            // 
            // InfoLabel1
            // 
            this.InfoLabel1.AutoSize = true;
            this.InfoLabel1.Location = new System.Drawing.Point(34, 19);
            this.InfoLabel1.Name = "InfoLabel1";
            this.InfoLabel1.Size = new System.Drawing.Size(355, 13);
            this.InfoLabel1.TabIndex = 3;
            this.InfoLabel1.Text = "This program converts your Windows contacts for Microsoft Outlook.";
            // 
            // InfoLabel2
            // 
            this.InfoLabel2.AutoSize = true;
            this.InfoLabel2.Location = new System.Drawing.Point(34, 43);
            this.InfoLabel2.Name = "InfoLabel2";
            this.InfoLabel2.Size = new System.Drawing.Size(377, 13);
            this.InfoLabel2.TabIndex = 4;
            this.InfoLabel2.Text = "The trial version converts a limited number of contacts.";
            // 
            // InfoLabel3
            // 
            this.InfoLabel3.AutoSize = true;
            this.InfoLabel3.Location = new System.Drawing.Point(34, 67);
            this.InfoLabel3.Name = "InfoLabel3";
            this.InfoLabel3.Size = new System.Drawing.Size(318, 13);
            this.InfoLabel3.TabIndex = 5;
            this.InfoLabel3.Text = "The full version converts all of your contacts.";
            // 
            // InfoLabel4
            // 
            this.InfoLabel4.AutoSize = true;
            this.InfoLabel4.Location = new System.Drawing.Point(34, 92);
            this.InfoLabel4.Name = "InfoLabel4";
            this.InfoLabel4.Size = new System.Drawing.Size(401, 13);
            this.InfoLabel4.TabIndex = 6;
            this.InfoLabel4.Text = "If you already have a licence key, choose Activate Full Version.";
            // 
            // InfoLabel5
            // 
            this.InfoLabel5.AutoSize = true;
            this.InfoLabel5.Location = new System.Drawing.Point(34, 119);
            this.InfoLabel5.Name = "InfoLabel5";
            this.InfoLabel5.Size = new System.Drawing.Size(380, 13);
            this.InfoLabel5.TabIndex = 7;
            this.InfoLabel5.Text = "To get a licence key, choose Buy Licence.";
            // 
            // BadgePictureBox
            // 
            this.BadgePictureBox.Image = global::WinContactConveter.Properties.Resources.GetBadgeImage();
            this.BadgePictureBox.Location = new System.Drawing.Point(485, 110);
            this.BadgePictureBox.Name = "BadgePictureBox";
            this.BadgePictureBox.Size = new System.Drawing.Size(177, 27);
            this.BadgePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BadgePictureBox.TabIndex = 9;
            this.BadgePictureBox.TabStop = false;
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.Image = global::WinContactConveter.Properties.Resources.GetLogoImage();
            this.LogoPictureBox.Location = new System.Drawing.Point(485, 34);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(177, 70);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LogoPictureBox.TabIndex = 8;
            this.LogoPictureBox.TabStop = false;
            // 
            // StarterWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 212);
            this.Controls.Add(this.BadgePictureBox);
            this.Controls.Add(this.LogoPictureBox);
            this.Controls.Add(this.InfoLabel5);
            this.Controls.Add(this.InfoLabel4);
            this.Controls.Add(this.InfoLabel3);
            this.Controls.Add(this.InfoLabel2);
            this.Controls.Add(this.InfoLabel1);
            this.Controls.Add(this.TrialVersionButton);
            this.Controls.Add(this.NewFullVersionButton);
            this.Controls.Add(this.LicencingButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StarterWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contact Converter";
            ((System.ComponentModel.ISupportInitialize)(this.BadgePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button LicencingButton;
        private System.Windows.Forms.Button NewFullVersionButton;
        private System.Windows.Forms.Button TrialVersionButton;
        private System.Windows.Forms.Label InfoLabel1;
        private System.Windows.Forms.Label InfoLabel2;
        private System.Windows.Forms.Label InfoLabel3;
        private System.Windows.Forms.Label InfoLabel4;
        private System.Windows.Forms.Label InfoLabel5;
        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.PictureBox BadgePictureBox;
    }
}
