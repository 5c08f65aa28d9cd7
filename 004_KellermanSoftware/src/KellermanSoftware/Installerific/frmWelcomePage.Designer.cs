namespace KellermanSoftware.Installerific
{
    partial class frmWelcomePage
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
            this.txtInstallSubTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtInstallTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpInstall = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.grpUninstall = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.txtUninstallTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtUninstallSubtitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).BeginInit();
            this.pnlPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall.Panel)).BeginInit();
            this.grpInstall.Panel.SuspendLayout();
            this.grpInstall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpUninstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpUninstall.Panel)).BeginInit();
            this.grpUninstall.Panel.SuspendLayout();
            this.grpUninstall.SuspendLayout();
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
            this.kryptonHeader1.Values.Description = "Change the text of the first page of the wizard";
            this.kryptonHeader1.Values.Heading = "Welcome Page";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.Page32x32;
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.grpUninstall);
            this.pnlPage.Controls.Add(this.grpInstall);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Location = new System.Drawing.Point(0, 55);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(840, 349);
            this.pnlPage.TabIndex = 1;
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
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(9, 48);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(58, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Sub Title";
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
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(9, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(34, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Title";
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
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
            this.grpInstall.TabIndex = 4;
            this.grpInstall.Values.Heading = "Install";
            // 
            // grpUninstall
            // 
            this.grpUninstall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpUninstall.Location = new System.Drawing.Point(49, 144);
            this.grpUninstall.Name = "grpUninstall";
            // 
            // grpUninstall.Panel
            // 
            this.grpUninstall.Panel.Controls.Add(this.txtUninstallTitle);
            this.grpUninstall.Panel.Controls.Add(this.txtUninstallSubtitle);
            this.grpUninstall.Panel.Controls.Add(this.kryptonLabel3);
            this.grpUninstall.Panel.Controls.Add(this.kryptonLabel4);
            this.grpUninstall.Size = new System.Drawing.Size(781, 108);
            this.grpUninstall.TabIndex = 5;
            this.grpUninstall.Values.Heading = "Uninstall";
            // 
            // txtUninstallTitle
            // 
            this.txtUninstallTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUninstallTitle.Location = new System.Drawing.Point(68, 13);
            this.txtUninstallTitle.Name = "txtUninstallTitle";
            this.txtUninstallTitle.Size = new System.Drawing.Size(688, 20);
            this.txtUninstallTitle.TabIndex = 1;
            this.txtUninstallTitle.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtUninstallTitle.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // txtUninstallSubtitle
            // 
            this.txtUninstallSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUninstallSubtitle.Location = new System.Drawing.Point(68, 48);
            this.txtUninstallSubtitle.Name = "txtUninstallSubtitle";
            this.txtUninstallSubtitle.Size = new System.Drawing.Size(688, 20);
            this.txtUninstallSubtitle.TabIndex = 3;
            this.txtUninstallSubtitle.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtUninstallSubtitle.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(9, 13);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(34, 20);
            this.kryptonLabel3.TabIndex = 0;
            this.kryptonLabel3.Values.Text = "Title";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(9, 48);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(58, 20);
            this.kryptonLabel4.TabIndex = 2;
            this.kryptonLabel4.Values.Text = "Sub Title";
            // 
            // frmWelcomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 404);
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmWelcomePage";
            this.Text = "frmWelcomePage";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPage)).EndInit();
            this.pnlPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall.Panel)).EndInit();
            this.grpInstall.Panel.ResumeLayout(false);
            this.grpInstall.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpInstall)).EndInit();
            this.grpInstall.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpUninstall.Panel)).EndInit();
            this.grpUninstall.Panel.ResumeLayout(false);
            this.grpUninstall.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpUninstall)).EndInit();
            this.grpUninstall.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlPage;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtInstallSubTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtInstallTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.ErrorProvider epValidation;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpInstall;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpUninstall;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtUninstallTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtUninstallSubtitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
    }
}
