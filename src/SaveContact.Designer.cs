namespace WinContactConveter
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class SaveContact
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox ExportGroup;
        private Label label3;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private RadioButton radioButton4;
        private RadioButton OutlookCSV;
        private RadioButton OutlookMSG;
        private RadioButton OutlookPST;
        private LinkLabel linkLabel1;
        private GroupBox OutPutFilePathGroup;
        private Label label4;
        private TextBox OutPutFilePath;
        private Button BrowseButton;
        private RichTextBox richTextBox1;
        private ProgressBar progressBar1;
        private Button StartExport;
        private Button CloseButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveContact));
            ExportGroup = new System.Windows.Forms.GroupBox();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            radioButton1 = new System.Windows.Forms.RadioButton();
            radioButton4 = new System.Windows.Forms.RadioButton();
            radioButton3 = new System.Windows.Forms.RadioButton();
            radioButton2 = new System.Windows.Forms.RadioButton();
            OutlookCSV = new System.Windows.Forms.RadioButton();
            OutlookMSG = new System.Windows.Forms.RadioButton();
            OutlookPST = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            OutPutFilePathGroup = new System.Windows.Forms.GroupBox();
            BrowseButton = new System.Windows.Forms.Button();
            OutPutFilePath = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            StartExport = new System.Windows.Forms.Button();
            CloseButton = new System.Windows.Forms.Button();
            ExportGroup.SuspendLayout();
            OutPutFilePathGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExportGroup
            // 
            ExportGroup.Controls.Add(linkLabel1);
            ExportGroup.Controls.Add(radioButton1);
            ExportGroup.Controls.Add(radioButton4);
            ExportGroup.Controls.Add(radioButton3);
            ExportGroup.Controls.Add(OutlookPST);
            ExportGroup.Controls.Add(radioButton2);
            ExportGroup.Controls.Add(OutlookMSG);
            ExportGroup.Controls.Add(OutlookCSV);
            ExportGroup.Location = new System.Drawing.Point(8, 36);
            ExportGroup.Name = "ExportGroup";
            ExportGroup.Size = new System.Drawing.Size(584, 174);
            ExportGroup.TabIndex = 0;
            ExportGroup.TabStop = false;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(27, 137);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(201, 13);
            linkLabel1.TabIndex = 7;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "https://www.contacts-tool.example/services";
            linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new System.Drawing.Point(9, 117);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new System.Drawing.Size(403, 17);
            radioButton1.TabIndex = 6;
            radioButton1.TabStop = true;
            radioButton1.Text = "Exchange Contact Folder to PRIVATE PST file format" + "&" + ".";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Location = new System.Drawing.Point(347, 87);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new System.Drawing.Size(234, 17);
            radioButton4.TabIndex = 5;
            radioButton4.TabStop = true;
            radioButton4.Text = "Individual Exchange Contacts to Text File" + "&" + ".";
            radioButton4.UseVisualStyleBackColor = true;
            radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new System.Drawing.Point(9, 87);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new System.Drawing.Size(221, 17);
            radioButton3.TabIndex = 4;
            radioButton3.TabStop = true;
            radioButton3.Text = "Individual Exchange Contacts to MSG File" + "&" + ".";
            radioButton3.UseVisualStyleBackColor = true;
            radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new System.Drawing.Point(9, 53);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new System.Drawing.Size(207, 17);
            radioButton2.TabIndex = 2;
            radioButton2.TabStop = true;
            radioButton2.Text = "Individual Exchange Contacts to PST File" + "&" + ".";
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // OutlookCSV
            // 
            OutlookCSV.AutoSize = true;
            OutlookCSV.Location = new System.Drawing.Point(9, 19);
            OutlookCSV.Name = "OutlookCSV";
            OutlookCSV.Size = new System.Drawing.Size(156, 17);
            OutlookCSV.TabIndex = 0;
            OutlookCSV.TabStop = true;
            OutlookCSV.Text = "Outlook to CSV File format.";
            OutlookCSV.UseVisualStyleBackColor = true;
            OutlookCSV.CheckedChanged += new System.EventHandler(this.OutlookCSV_CheckedChanged);
            // 
            // OutlookMSG
            // 
            OutlookMSG.AutoSize = true;
            OutlookMSG.Location = new System.Drawing.Point(346, 19);
            OutlookMSG.Name = "OutlookMSG";
            OutlookMSG.Size = new System.Drawing.Size(214, 17);
            OutlookMSG.TabIndex = 1;
            OutlookMSG.TabStop = true;
            OutlookMSG.Text = "Outlook to MSG File format" + "&" + ".";
            OutlookMSG.UseVisualStyleBackColor = true;
            OutlookMSG.CheckedChanged += new System.EventHandler(this.OutlookMSG_CheckedChanged);
            // 
            // OutlookPST
            // 
            OutlookPST.AutoSize = true;
            OutlookPST.Location = new System.Drawing.Point(346, 53);
            OutlookPST.Name = "OutlookPST";
            OutlookPST.Size = new System.Drawing.Size(204, 17);
            OutlookPST.TabIndex = 3;
            OutlookPST.TabStop = true;
            OutlookPST.Text = "Outlook to PRIVATE PST File format" + "&" + ".";
            OutlookPST.UseVisualStyleBackColor = true;
            OutlookPST.CheckedChanged += new System.EventHandler(this.OutlookPST_CheckedChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(2, 20);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(182, 13);
            label3.TabIndex = 1;
            label3.Text = "Select the Export Type to Export To";
            // 
            // OutPutFilePathGroup
            // 
            OutPutFilePathGroup.Controls.Add(BrowseButton);
            OutPutFilePathGroup.Controls.Add(OutPutFilePath);
            OutPutFilePathGroup.Controls.Add(label4);
            OutPutFilePathGroup.Location = new System.Drawing.Point(8, 215);
            OutPutFilePathGroup.Name = "OutPutFilePathGroup";
            OutPutFilePathGroup.Size = new System.Drawing.Size(583, 58);
            OutPutFilePathGroup.TabIndex = 2;
            OutPutFilePathGroup.TabStop = false;
            // 
            // BrowseButton
            // 
            BrowseButton.Location = new System.Drawing.Point(504, 18);
            BrowseButton.Name = "BrowseButton";
            BrowseButton.Size = new System.Drawing.Size(71, 27);
            BrowseButton.TabIndex = 2;
            BrowseButton.Text = "Browse";
            BrowseButton.UseVisualStyleBackColor = true;
            BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // OutPutFilePath
            // 
            OutPutFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            OutPutFilePath.Enabled = false;
            OutPutFilePath.Location = new System.Drawing.Point(96, 22);
            OutPutFilePath.Name = "OutPutFilePath";
            OutPutFilePath.Size = new System.Drawing.Size(402, 20);
            OutPutFilePath.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 26);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(94, 13);
            label4.TabIndex = 0;
            label4.Text = "OutPut File location";
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new System.Drawing.Point(9, 287);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            richTextBox1.Size = new System.Drawing.Size(581, 147);
            richTextBox1.TabIndex = 3;
            richTextBox1.Text = "";
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(8, 440);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(579, 19);
            progressBar1.TabIndex = 4;
            // 
            // StartExport
            // 
            StartExport.Location = new System.Drawing.Point(200, 475);
            StartExport.Name = "StartExport";
            StartExport.Size = new System.Drawing.Size(83, 32);
            StartExport.TabIndex = 5;
            StartExport.Text = "Export";
            StartExport.UseVisualStyleBackColor = true;
            StartExport.Click += new System.EventHandler(this.StartExport_Click);
            // 
            // CloseButton
            // 
            CloseButton.Location = new System.Drawing.Point(289, 475);
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(79, 32);
            CloseButton.TabIndex = 6;
            CloseButton.Text = "Close";
            CloseButton.UseVisualStyleBackColor = true;
            CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // SaveContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(599, 532);
            this.Controls.Add(CloseButton);
            this.Controls.Add(StartExport);
            this.Controls.Add(progressBar1);
            this.Controls.Add(richTextBox1);
            this.Controls.Add(OutPutFilePathGroup);
            this.Controls.Add(label3);
            this.Controls.Add(ExportGroup);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SaveContact";
            this.Text = "Phone Contact Convertor Import Tool";
            this.Load += new System.EventHandler(this.SaveContact_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaveContact_FormClosed);
            ExportGroup.ResumeLayout(false);
            ExportGroup.PerformLayout();
            OutPutFilePathGroup.ResumeLayout(false);
            OutPutFilePathGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
