namespace KellermanSoftware.Installerific
{
    partial class frmChocolateyApplicationInformation
    {
        private global::System.ComponentModel.IContainer components;

        private global::ComponentFactory.Krypton.Toolkit.KryptonPanel pnlApplicationInformation;
        private global::ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader1;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtIconURL;
        private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtApplicationID;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtHowToVerifyText;
        private System.Windows.Forms.ErrorProvider epValidation;
        private global::ComponentFactory.Krypton.Toolkit.KryptonPanel pnlHeader;
        private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtReleaseNotes;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtTags;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox txtInstallationExecutableName;
        private global::ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlApplicationInformation = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtInstallationExecutableName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtReleaseNotes = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtTags = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtHowToVerifyText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtIconURL = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtApplicationID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlApplicationInformation)).BeginInit();
            this.pnlApplicationInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlApplicationInformation
            // 
            this.pnlApplicationInformation.Controls.Add(this.txtInstallationExecutableName);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel4);
            this.pnlApplicationInformation.Controls.Add(this.txtReleaseNotes);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel7);
            this.pnlApplicationInformation.Controls.Add(this.txtTags);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel1);
            this.pnlApplicationInformation.Controls.Add(this.txtHowToVerifyText);
            this.pnlApplicationInformation.Controls.Add(this.txtIconURL);
            this.pnlApplicationInformation.Controls.Add(this.txtApplicationID);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel11);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel3);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel2);
            this.pnlApplicationInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlApplicationInformation.Location = new System.Drawing.Point(0, 0);
            this.pnlApplicationInformation.Name = "pnlApplicationInformation";
            this.pnlApplicationInformation.Size = new System.Drawing.Size(762, 759);
            this.pnlApplicationInformation.TabIndex = 0;
            // 
            // txtInstallationExecutableName
            // 
            this.txtInstallationExecutableName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtInstallationExecutableName.Location = new System.Drawing.Point(233, 270);
            this.txtInstallationExecutableName.Name = "txtInstallationExecutableName";
            this.txtInstallationExecutableName.Size = new System.Drawing.Size(470, 23);
            this.txtInstallationExecutableName.TabIndex = 31;
            this.txtInstallationExecutableName.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(42, 273);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(176, 20);
            this.kryptonLabel4.TabIndex = 30;
            this.kryptonLabel4.Values.Text = "Installation Executable Name *";
            // 
            // txtReleaseNotes
            // 
            this.txtReleaseNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtReleaseNotes.Location = new System.Drawing.Point(233, 206);
            this.txtReleaseNotes.Multiline = true;
            this.txtReleaseNotes.Name = "txtReleaseNotes";
            this.txtReleaseNotes.Size = new System.Drawing.Size(470, 58);
            this.txtReleaseNotes.TabIndex = 27;
            this.txtReleaseNotes.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtReleaseNotes.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(42, 206);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(96, 20);
            this.kryptonLabel7.TabIndex = 26;
            this.kryptonLabel7.Values.Text = "Release Notes *";
            // 
            // txtTags
            // 
            this.txtTags.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtTags.Location = new System.Drawing.Point(233, 177);
            this.txtTags.Multiline = true;
            this.txtTags.Name = "txtTags";
            this.txtTags.Size = new System.Drawing.Size(470, 23);
            this.txtTags.TabIndex = 25;
            this.txtTags.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(42, 180);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(44, 20);
            this.kryptonLabel1.TabIndex = 24;
            this.kryptonLabel1.Values.Text = "Tags *";
            // 
            // txtHowToVerifyText
            // 
            this.txtHowToVerifyText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtHowToVerifyText.Location = new System.Drawing.Point(233, 113);
            this.txtHowToVerifyText.Multiline = true;
            this.txtHowToVerifyText.Name = "txtHowToVerifyText";
            this.txtHowToVerifyText.Size = new System.Drawing.Size(470, 58);
            this.txtHowToVerifyText.TabIndex = 23;
            this.txtHowToVerifyText.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtHowToVerifyText.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // txtIconURL
            // 
            this.txtIconURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtIconURL.Location = new System.Drawing.Point(233, 87);
            this.txtIconURL.Name = "txtIconURL";
            this.txtIconURL.Size = new System.Drawing.Size(470, 23);
            this.txtIconURL.TabIndex = 14;
            this.txtIconURL.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtIconURL.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // txtApplicationID
            // 
            this.txtApplicationID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtApplicationID.Location = new System.Drawing.Point(233, 61);
            this.txtApplicationID.Name = "txtApplicationID";
            this.txtApplicationID.Size = new System.Drawing.Size(470, 23);
            this.txtApplicationID.TabIndex = 13;
            this.txtApplicationID.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtApplicationID.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(42, 113);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(122, 20);
            this.kryptonLabel11.TabIndex = 11;
            this.kryptonLabel11.Values.Text = "How To Verify Text *";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(42, 87);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(67, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Values.Text = "Icon URL *";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(42, 61);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(96, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Application ID *";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(742, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Please fill in information about the application";
            this.kryptonHeader1.Values.Heading = "Chocolatey Application Information";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.application32x32;
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(10);
            this.pnlHeader.Size = new System.Drawing.Size(762, 55);
            this.pnlHeader.TabIndex = 1;
            // 
            // frmChocolateyApplicationInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 759);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlApplicationInformation);
            this.Name = "frmChocolateyApplicationInformation";
            this.Text = "frmChocolateyApplicationInformation";
            ((System.ComponentModel.ISupportInitialize)(this.pnlApplicationInformation)).EndInit();
            this.pnlApplicationInformation.ResumeLayout(false);
            this.pnlApplicationInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
