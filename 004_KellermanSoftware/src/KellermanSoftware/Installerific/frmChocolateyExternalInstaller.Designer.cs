namespace KellermanSoftware.Installerific
{
    partial class frmChocolateyExternalInstaller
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
            this.pnlApplicationInformation = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.picOK = new System.Windows.Forms.PictureBox();
            this.btnVerify = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtSoftwareName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtInstallerUrl64Bit = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtInstallerUrl = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.chkUseExternalInstaller = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.txtSilentUninstallArguments = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSilentInstallArguments = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlApplicationInformation)).BeginInit();
            this.pnlApplicationInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlApplicationInformation
            // 
            this.pnlApplicationInformation.Controls.Add(this.picOK);
            this.pnlApplicationInformation.Controls.Add(this.btnVerify);
            this.pnlApplicationInformation.Controls.Add(this.txtSoftwareName);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel5);
            this.pnlApplicationInformation.Controls.Add(this.txtInstallerUrl64Bit);
            this.pnlApplicationInformation.Controls.Add(this.txtInstallerUrl);
            this.pnlApplicationInformation.Controls.Add(this.chkUseExternalInstaller);
            this.pnlApplicationInformation.Controls.Add(this.txtSilentUninstallArguments);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel7);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel1);
            this.pnlApplicationInformation.Controls.Add(this.txtSilentInstallArguments);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel11);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel3);
            this.pnlApplicationInformation.Controls.Add(this.kryptonLabel2);
            this.pnlApplicationInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlApplicationInformation.Location = new System.Drawing.Point(0, 0);
            this.pnlApplicationInformation.Name = "pnlApplicationInformation";
            this.pnlApplicationInformation.Size = new System.Drawing.Size(762, 759);
            this.pnlApplicationInformation.TabIndex = 0;
            // 
            // picOK
            // 
            this.picOK.BackColor = System.Drawing.Color.Transparent;
            this.picOK.Image = global::KellermanSoftware.Installerific.Properties.Resources.button_ok;
            this.picOK.Location = new System.Drawing.Point(329, 232);
            this.picOK.Name = "picOK";
            this.picOK.Size = new System.Drawing.Size(21, 23);
            this.picOK.TabIndex = 38;
            this.picOK.TabStop = false;
            this.picOK.Visible = false;
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(233, 232);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(90, 25);
            this.btnVerify.TabIndex = 37;
            this.btnVerify.Values.Text = "Verify";
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // txtSoftwareName
            // 
            this.txtSoftwareName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoftwareName.Location = new System.Drawing.Point(233, 203);
            this.txtSoftwareName.Name = "txtSoftwareName";
            this.txtSoftwareName.Size = new System.Drawing.Size(470, 23);
            this.txtSoftwareName.TabIndex = 36;
            this.txtSoftwareName.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtSoftwareName.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(42, 177);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(113, 20);
            this.kryptonLabel5.TabIndex = 35;
            this.kryptonLabel5.Values.Text = "Installer URL 64 Bit";
            // 
            // txtInstallerUrl64Bit
            // 
            this.txtInstallerUrl64Bit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstallerUrl64Bit.Location = new System.Drawing.Point(233, 174);
            this.txtInstallerUrl64Bit.Name = "txtInstallerUrl64Bit";
            this.txtInstallerUrl64Bit.Size = new System.Drawing.Size(470, 23);
            this.txtInstallerUrl64Bit.TabIndex = 34;
            this.txtInstallerUrl64Bit.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // txtInstallerUrl
            // 
            this.txtInstallerUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstallerUrl.Location = new System.Drawing.Point(233, 145);
            this.txtInstallerUrl.Name = "txtInstallerUrl";
            this.txtInstallerUrl.Size = new System.Drawing.Size(470, 23);
            this.txtInstallerUrl.TabIndex = 33;
            this.txtInstallerUrl.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtInstallerUrl.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // chkUseExternalInstaller
            // 
            this.chkUseExternalInstaller.Location = new System.Drawing.Point(233, 65);
            this.chkUseExternalInstaller.Name = "chkUseExternalInstaller";
            this.chkUseExternalInstaller.Size = new System.Drawing.Size(19, 13);
            this.chkUseExternalInstaller.TabIndex = 32;
            this.chkUseExternalInstaller.Values.Text = "";
            this.chkUseExternalInstaller.CheckedChanged += new System.EventHandler(this.chkUseExternalInstaller_CheckedChanged);
            // 
            // txtSilentUninstallArguments
            // 
            this.txtSilentUninstallArguments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSilentUninstallArguments.Location = new System.Drawing.Point(233, 116);
            this.txtSilentUninstallArguments.Name = "txtSilentUninstallArguments";
            this.txtSilentUninstallArguments.Size = new System.Drawing.Size(470, 23);
            this.txtSilentUninstallArguments.TabIndex = 31;
            this.txtSilentUninstallArguments.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtSilentUninstallArguments.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(42, 206);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(103, 20);
            this.kryptonLabel7.TabIndex = 26;
            this.kryptonLabel7.Values.Text = "Software Name *";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(42, 148);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(87, 20);
            this.kryptonLabel1.TabIndex = 24;
            this.kryptonLabel1.Values.Text = "Installer URL *";
            // 
            // txtSilentInstallArguments
            // 
            this.txtSilentInstallArguments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSilentInstallArguments.Location = new System.Drawing.Point(233, 87);
            this.txtSilentInstallArguments.Name = "txtSilentInstallArguments";
            this.txtSilentInstallArguments.Size = new System.Drawing.Size(470, 23);
            this.txtSilentInstallArguments.TabIndex = 14;
            this.txtSilentInstallArguments.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtSilentInstallArguments.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(42, 119);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(156, 20);
            this.kryptonLabel11.TabIndex = 11;
            this.kryptonLabel11.Values.Text = "Silent Uinstall Arguments *";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(42, 90);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(148, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Values.Text = "Silent Install Arguments *";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(42, 61);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(132, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Use External Installer *";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(742, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Please fill in information about the external installer";
            this.kryptonHeader1.Values.Heading = "Chocolatey External Installer";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.Install32x32;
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
            // frmChocolateyExternalInstaller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 759);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlApplicationInformation);
            this.Name = "frmChocolateyExternalInstaller";
            this.Text = "frmChocolateyExternalInstaller";
            ((System.ComponentModel.ISupportInitialize)(this.pnlApplicationInformation)).EndInit();
            this.pnlApplicationInformation.ResumeLayout(false);
            this.pnlApplicationInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlApplicationInformation;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSilentInstallArguments;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private System.Windows.Forms.ErrorProvider epValidation;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSilentUninstallArguments;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkUseExternalInstaller;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSoftwareName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtInstallerUrl64Bit;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtInstallerUrl;
        private System.Windows.Forms.PictureBox picOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnVerify;
    }
}
