namespace KellermanSoftware.Installerific
{
    partial class frmLicensingPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.pnlPage = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.grpInstall = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.txtInstallTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtInstallSubTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.grpLicense = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.txtLicense = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtLicenseAccept = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).BeginInit();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall.Panel)).BeginInit();
            this.grpInstall.Panel.SuspendLayout();
            this.grpInstall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLicense.Panel)).BeginInit();
            this.grpLicense.Panel.SuspendLayout();
            this.grpLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new System.Windows.Forms.Padding(10);
            this.pnlHeader.Size = new System.Drawing.Size(840, 55);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(820, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Change the license page the user must accept";
            this.kryptonHeader1.Values.Heading = "Licensing Page";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.License32x32;
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.grpLicense);
            this.pnlPage.Controls.Add(this.grpInstall);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Location = new System.Drawing.Point(0, 55);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(840, 349);
            this.pnlPage.TabIndex = 1;
            // 
            // grpInstall
            // 
            this.grpInstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpInstall.Location = new System.Drawing.Point(49, 17);
            this.grpInstall.Name = "grpInstall";
            // 
            // grpInstall.Panel
            // 
            this.grpInstall.Panel.Controls.Add(this.txtInstallTitle);
            this.grpInstall.Panel.Controls.Add(this.txtInstallSubTitle);
            this.grpInstall.Panel.Controls.Add(this.kryptonLabel1);
            this.grpInstall.Panel.Controls.Add(this.kryptonLabel2);
            this.grpInstall.Size = new System.Drawing.Size(781, 108);
            this.grpInstall.TabIndex = 0;
            this.grpInstall.Values.Heading = "Install";
            // 
            // txtInstallTitle
            // 
            this.txtInstallTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstallTitle.Location = new System.Drawing.Point(68, 13);
            this.txtInstallTitle.Name = "txtInstallTitle";
            this.txtInstallTitle.Size = new System.Drawing.Size(688, 20);
            this.txtInstallTitle.TabIndex = 1;
            this.txtInstallTitle.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtInstallTitle.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // txtInstallSubTitle
            // 
            this.txtInstallSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstallSubTitle.Location = new System.Drawing.Point(68, 48);
            this.txtInstallSubTitle.Name = "txtInstallSubTitle";
            this.txtInstallSubTitle.Size = new System.Drawing.Size(688, 20);
            this.txtInstallSubTitle.TabIndex = 3;
            this.txtInstallSubTitle.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtInstallSubTitle.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(9, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(34, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Title";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(9, 48);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(58, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Sub Title";
            // 
            // grpLicense
            // 
            this.grpLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLicense.Location = new System.Drawing.Point(49, 144);
            this.grpLicense.Name = "grpLicense";
            // 
            // grpLicense.Panel
            // 
            this.grpLicense.Panel.Controls.Add(this.txtLicense);
            this.grpLicense.Panel.Controls.Add(this.txtLicenseAccept);
            this.grpLicense.Panel.Controls.Add(this.kryptonLabel3);
            this.grpLicense.Panel.Controls.Add(this.kryptonLabel4);
            this.grpLicense.Size = new System.Drawing.Size(781, 195);
            this.grpLicense.TabIndex = 1;
            this.grpLicense.Values.Heading = "License";
            // 
            // txtLicense
            // 
            this.txtLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicense.Location = new System.Drawing.Point(68, 13);
            this.txtLicense.Multiline = true;
            this.txtLicense.Name = "txtLicense";
            this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLicense.Size = new System.Drawing.Size(688, 109);
            this.txtLicense.TabIndex = 1;
            this.txtLicense.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtLicense.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // txtLicenseAccept
            // 
            this.txtLicenseAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicenseAccept.Location = new System.Drawing.Point(68, 135);
            this.txtLicenseAccept.Name = "txtLicenseAccept";
            this.txtLicenseAccept.Size = new System.Drawing.Size(688, 20);
            this.txtLicenseAccept.TabIndex = 3;
            this.txtLicenseAccept.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtLicenseAccept.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(9, 13);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(53, 20);
            this.kryptonLabel3.TabIndex = 0;
            this.kryptonLabel3.Values.Text = "License";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(9, 135);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(53, 20);
            this.kryptonLabel4.TabIndex = 2;
            this.kryptonLabel4.Values.Text = "Accept";
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // frmLicensingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 404);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmLicensingPage";
            this.Text = "frmLicensingPage";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).EndInit();
            this.pnlPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall.Panel)).EndInit();
            this.grpInstall.Panel.ResumeLayout(false);
            this.grpInstall.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall)).EndInit();
            this.grpInstall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpLicense.Panel)).EndInit();
            this.grpLicense.Panel.ResumeLayout(false);
            this.grpLicense.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpLicense)).EndInit();
            this.grpLicense.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlPage;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpInstall;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtInstallTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtInstallSubTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpLicense;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtLicense;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtLicenseAccept;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private System.Windows.Forms.ErrorProvider epValidation;
    }
}
