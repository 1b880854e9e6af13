namespace WinContactConveter
{
    partial class BrowseDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseDlg));
            this.SourceGroupBox = new System.Windows.Forms.GroupBox();
            this.AutoPathLabel = new System.Windows.Forms.Label();
            this.AutoLocationTxt = new System.Windows.Forms.TextBox();
            this.AutoPathbtn = new System.Windows.Forms.Button();
            this.SourceLabel = new System.Windows.Forms.Label();
            this.BrowesSourcebtn = new System.Windows.Forms.Button();
            this.SourceLocationTxt = new System.Windows.Forms.TextBox();
            this.InstructionLabel = new System.Windows.Forms.Label();
            this.Exitbtn = new System.Windows.Forms.Button();
            this.Cancelbn = new System.Windows.Forms.Button();
            this.SourceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SourceGroupBox
            // 
            this.SourceGroupBox.Controls.Add(this.AutoPathLabel);
            this.SourceGroupBox.Controls.Add(this.AutoLocationTxt);
            this.SourceGroupBox.Controls.Add(this.AutoPathbtn);
            this.SourceGroupBox.Controls.Add(this.SourceLabel);
            this.SourceGroupBox.Controls.Add(this.BrowesSourcebtn);
            this.SourceGroupBox.Controls.Add(this.SourceLocationTxt);
            this.SourceGroupBox.Location = new System.Drawing.Point(12, 35);
            this.SourceGroupBox.Name = "SourceGroupBox";
            this.SourceGroupBox.Size = new System.Drawing.Size(529, 129);
            this.SourceGroupBox.TabIndex = 0;
            this.SourceGroupBox.TabStop = false;
            // 
            // AutoPathLabel
            // 
            this.AutoPathLabel.AutoSize = true;
            this.AutoPathLabel.Location = new System.Drawing.Point(6, 83);
            this.AutoPathLabel.Name = "AutoPathLabel";
            this.AutoPathLabel.Size = new System.Drawing.Size(95, 13);
            this.AutoPathLabel.TabIndex = 5;
            this.AutoPathLabel.Text = "Detected location:";
            // 
            // AutoLocationTxt
            // 
            this.AutoLocationTxt.Enabled = false;
            this.AutoLocationTxt.Location = new System.Drawing.Point(128, 80);
            this.AutoLocationTxt.Name = "AutoLocationTxt";
            this.AutoLocationTxt.Size = new System.Drawing.Size(299, 20);
            this.AutoLocationTxt.TabIndex = 4;
            // 
            // AutoPathbtn
            // 
            this.AutoPathbtn.Location = new System.Drawing.Point(433, 80);
            this.AutoPathbtn.Name = "AutoPathbtn";
            this.AutoPathbtn.Size = new System.Drawing.Size(90, 24);
            this.AutoPathbtn.TabIndex = 3;
            this.AutoPathbtn.Text = "Auto Detect";
            this.AutoPathbtn.UseVisualStyleBackColor = true;
            this.AutoPathbtn.Click += new System.EventHandler(this.AutoPathbtn_Click);
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Location = new System.Drawing.Point(6, 34);
            this.SourceLabel.Name = "SourceLabel";
            this.SourceLabel.Size = new System.Drawing.Size(116, 13);
            this.SourceLabel.TabIndex = 2;
            this.SourceLabel.Text = "Contacts folder:";
            // 
            // BrowesSourcebtn
            // 
            this.BrowesSourcebtn.Location = new System.Drawing.Point(433, 28);
            this.BrowesSourcebtn.Name = "BrowesSourcebtn";
            this.BrowesSourcebtn.Size = new System.Drawing.Size(90, 24);
            this.BrowesSourcebtn.TabIndex = 1;
            this.BrowesSourcebtn.Text = "Browse...";
            this.BrowesSourcebtn.UseVisualStyleBackColor = true;
            this.BrowesSourcebtn.Click += new System.EventHandler(this.BrowesSourcebtn_Click);
            // 
            // SourceLocationTxt
            // 
            this.SourceLocationTxt.Enabled = false;
            this.SourceLocationTxt.Location = new System.Drawing.Point(128, 31);
            this.SourceLocationTxt.Name = "SourceLocationTxt";
            this.SourceLocationTxt.Size = new System.Drawing.Size(299, 20);
            this.SourceLocationTxt.TabIndex = 0;
            // 
            // InstructionLabel
            // 
            this.InstructionLabel.AutoSize = true;
            this.InstructionLabel.Location = new System.Drawing.Point(15, 21);
            this.InstructionLabel.Name = "InstructionLabel";
            this.InstructionLabel.Size = new System.Drawing.Size(270, 13);
            this.InstructionLabel.TabIndex = 1;
            this.InstructionLabel.Text = "Select the folder that holds the contacts to convert.";
            // 
            // Exitbtn
            // 
            this.Exitbtn.Location = new System.Drawing.Point(216, 179);
            this.Exitbtn.Name = "Exitbtn";
            this.Exitbtn.Size = new System.Drawing.Size(70, 25);
            this.Exitbtn.TabIndex = 2;
            this.Exitbtn.Text = "OK";
            this.Exitbtn.UseVisualStyleBackColor = true;
            this.Exitbtn.Click += new System.EventHandler(this.Exitbtn_Click);
            // 
            // Cancelbn
            // 
            this.Cancelbn.Location = new System.Drawing.Point(292, 179);
            this.Cancelbn.Name = "Cancelbn";
            this.Cancelbn.Size = new System.Drawing.Size(59, 25);
            this.Cancelbn.TabIndex = 3;
            this.Cancelbn.Text = "Cancel";
            this.Cancelbn.UseVisualStyleBackColor = true;
            this.Cancelbn.Click += new System.EventHandler(this.Cancelbn_Click);
            // 
            // BrowseDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 221);
            this.Controls.Add(this.Cancelbn);
            this.Controls.Add(this.Exitbtn);
            this.Controls.Add(this.InstructionLabel);
            this.Controls.Add(this.SourceGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contacts Location";
            this.Load += new System.EventHandler(this.BrowseDlg_Load);
            this.SourceGroupBox.ResumeLayout(false);
            this.SourceGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox SourceGroupBox;
        private System.Windows.Forms.Label InstructionLabel;
        private System.Windows.Forms.Button Exitbtn;
        private System.Windows.Forms.Button Cancelbn;
        private System.Windows.Forms.TextBox SourceLocationTxt;
        private System.Windows.Forms.Button BrowesSourcebtn;
        private System.Windows.Forms.Label SourceLabel;
        private System.Windows.Forms.Button AutoPathbtn;
        private System.Windows.Forms.Label AutoPathLabel;
        private System.Windows.Forms.TextBox AutoLocationTxt;
    }
}
