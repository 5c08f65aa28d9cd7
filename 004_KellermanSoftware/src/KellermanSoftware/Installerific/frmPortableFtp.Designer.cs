using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

// ReSharper disable once CheckNamespace
namespace KellermanSoftware.Installerific
{
    partial class frmPortableFtp
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblAutoUpdateUrlExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDownloadUrlExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFtpAutoUpdatePathExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblAppPathExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtAutoUpdateURL = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblAutoUpdateUrl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtDownloadURL = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblDownloadUrl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cboSslProtocol = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkEnableSSL = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.picOK = new System.Windows.Forms.PictureBox();
            this.btnVerify = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtAutoUpdatePath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblFtpAutoUpdatePath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblAppPath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPortableAppPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtPassword = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtUserName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtHost = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSslProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).BeginInit();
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
            this.pnlHeader.Size = new System.Drawing.Size(781, 52);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(761, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Automatically Upload Your Portable App and AutoUpdate.txt during a build";
            this.kryptonHeader1.Values.Heading = "FTP";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.FTP32x32;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblAutoUpdateUrlExample);
            this.kryptonPanel1.Controls.Add(this.lblDownloadUrlExample);
            this.kryptonPanel1.Controls.Add(this.lblFtpAutoUpdatePathExample);
            this.kryptonPanel1.Controls.Add(this.lblAppPathExample);
            this.kryptonPanel1.Controls.Add(this.txtAutoUpdateURL);
            this.kryptonPanel1.Controls.Add(this.lblAutoUpdateUrl);
            this.kryptonPanel1.Controls.Add(this.txtDownloadURL);
            this.kryptonPanel1.Controls.Add(this.lblDownloadUrl);
            this.kryptonPanel1.Controls.Add(this.cboSslProtocol);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel6);
            this.kryptonPanel1.Controls.Add(this.chkEnableSSL);
            this.kryptonPanel1.Controls.Add(this.picOK);
            this.kryptonPanel1.Controls.Add(this.btnVerify);
            this.kryptonPanel1.Controls.Add(this.txtAutoUpdatePath);
            this.kryptonPanel1.Controls.Add(this.lblFtpAutoUpdatePath);
            this.kryptonPanel1.Controls.Add(this.lblAppPath);
            this.kryptonPanel1.Controls.Add(this.txtPortableAppPath);
            this.kryptonPanel1.Controls.Add(this.txtPassword);
            this.kryptonPanel1.Controls.Add(this.txtUserName);
            this.kryptonPanel1.Controls.Add(this.txtHost);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 52);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(781, 341);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // lblAutoUpdateUrlExample
            // 
            this.lblAutoUpdateUrlExample.Location = new System.Drawing.Point(277, 271);
            this.lblAutoUpdateUrlExample.Name = "lblAutoUpdateUrlExample";
            this.lblAutoUpdateUrlExample.Size = new System.Drawing.Size(492, 20);
            this.lblAutoUpdateUrlExample.TabIndex = 22;
            this.lblAutoUpdateUrlExample.Values.Text = "Example:  http://www.samplestore.example/downloads/DatabaseSearcherAutoUpdate.txt" +
    "";
            // 
            // lblDownloadUrlExample
            // 
            this.lblDownloadUrlExample.Location = new System.Drawing.Point(277, 230);
            this.lblDownloadUrlExample.Name = "lblDownloadUrlExample";
            this.lblDownloadUrlExample.Size = new System.Drawing.Size(448, 20);
            this.lblDownloadUrlExample.TabIndex = 21;
            this.lblDownloadUrlExample.Values.Text = "Example:  http://www.samplestore.example/downloads/DatabaseSearcher.paf.zip";
            // 
            // lblFtpAutoUpdatePathExample
            // 
            this.lblFtpAutoUpdatePathExample.Location = new System.Drawing.Point(277, 185);
            this.lblFtpAutoUpdatePathExample.Name = "lblFtpAutoUpdatePathExample";
            this.lblFtpAutoUpdatePathExample.Size = new System.Drawing.Size(316, 20);
            this.lblFtpAutoUpdatePathExample.TabIndex = 20;
            this.lblFtpAutoUpdatePathExample.Values.Text = "Example:  /downloads/DatabaseSearcherAutoUpdate.txt";
            // 
            // lblAppPathExample
            // 
            this.lblAppPathExample.Location = new System.Drawing.Point(277, 138);
            this.lblAppPathExample.Name = "lblAppPathExample";
            this.lblAppPathExample.Size = new System.Drawing.Size(271, 20);
            this.lblAppPathExample.TabIndex = 19;
            this.lblAppPathExample.Values.Text = "Example:  /downloads/DatabaseSearcher.paf.zip";
            // 
            // txtAutoUpdateURL
            // 
            this.txtAutoUpdateURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAutoUpdateURL.Location = new System.Drawing.Point(280, 255);
            this.txtAutoUpdateURL.Name = "txtAutoUpdateURL";
            this.txtAutoUpdateURL.Size = new System.Drawing.Size(473, 20);
            this.txtAutoUpdateURL.TabIndex = 18;
            this.txtAutoUpdateURL.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // lblAutoUpdateUrl
            // 
            this.lblAutoUpdateUrl.Location = new System.Drawing.Point(49, 255);
            this.lblAutoUpdateUrl.Name = "lblAutoUpdateUrl";
            this.lblAutoUpdateUrl.Size = new System.Drawing.Size(199, 20);
            this.lblAutoUpdateUrl.TabIndex = 17;
            this.lblAutoUpdateUrl.Values.Text = "Auto Update URL (AutoUpdate.txt)";
            // 
            // txtDownloadURL
            // 
            this.txtDownloadURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDownloadURL.Location = new System.Drawing.Point(280, 210);
            this.txtDownloadURL.Name = "txtDownloadURL";
            this.txtDownloadURL.Size = new System.Drawing.Size(473, 20);
            this.txtDownloadURL.TabIndex = 16;
            this.txtDownloadURL.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // lblDownloadUrl
            // 
            this.lblDownloadUrl.Location = new System.Drawing.Point(49, 209);
            this.lblDownloadUrl.Name = "lblDownloadUrl";
            this.lblDownloadUrl.Size = new System.Drawing.Size(146, 20);
            this.lblDownloadUrl.TabIndex = 15;
            this.lblDownloadUrl.Values.Text = "Download URL (*.paf.zip)";
            // 
            // cboSslProtocol
            // 
            this.cboSslProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSslProtocol.DropDownWidth = 250;
            this.cboSslProtocol.Location = new System.Drawing.Point(468, 92);
            this.cboSslProtocol.Name = "cboSslProtocol";
            this.cboSslProtocol.Size = new System.Drawing.Size(285, 21);
            this.cboSslProtocol.TabIndex = 14;
            this.cboSslProtocol.SelectedIndexChanged += new System.EventHandler(this.FillInfo_Change);
            this.cboSslProtocol.SelectedValueChanged += new System.EventHandler(this.FillInfo_Change);
            this.cboSslProtocol.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(383, 92);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(79, 20);
            this.kryptonLabel6.TabIndex = 13;
            this.kryptonLabel6.Values.Text = "SSL Protocol";
            // 
            // chkEnableSSL
            // 
            this.chkEnableSSL.Location = new System.Drawing.Point(280, 93);
            this.chkEnableSSL.Name = "chkEnableSSL";
            this.chkEnableSSL.Size = new System.Drawing.Size(82, 20);
            this.chkEnableSSL.TabIndex = 12;
            this.chkEnableSSL.Values.Text = "Enable SSL";
            this.chkEnableSSL.CheckedChanged += new System.EventHandler(this.chkEnableSSL_CheckedChanged);
            // 
            // picOK
            // 
            this.picOK.BackColor = System.Drawing.Color.Transparent;
            this.picOK.Image = global::KellermanSoftware.Installerific.Properties.Resources.button_ok;
            this.picOK.Location = new System.Drawing.Point(376, 296);
            this.picOK.Name = "picOK";
            this.picOK.Size = new System.Drawing.Size(21, 23);
            this.picOK.TabIndex = 11;
            this.picOK.TabStop = false;
            this.picOK.Visible = false;
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(280, 296);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(90, 25);
            this.btnVerify.TabIndex = 10;
            this.btnVerify.Values.Text = "Verify";
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // txtAutoUpdatePath
            // 
            this.txtAutoUpdatePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAutoUpdatePath.Location = new System.Drawing.Point(280, 166);
            this.txtAutoUpdatePath.Name = "txtAutoUpdatePath";
            this.txtAutoUpdatePath.Size = new System.Drawing.Size(473, 20);
            this.txtAutoUpdatePath.TabIndex = 9;
            this.txtAutoUpdatePath.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtAutoUpdatePath.Leave += new System.EventHandler(this.txtAutoUpdatePath_Leave);
            // 
            // lblFtpAutoUpdatePath
            // 
            this.lblFtpAutoUpdatePath.Location = new System.Drawing.Point(49, 166);
            this.lblFtpAutoUpdatePath.Name = "lblFtpAutoUpdatePath";
            this.lblFtpAutoUpdatePath.Size = new System.Drawing.Size(131, 20);
            this.lblFtpAutoUpdatePath.TabIndex = 8;
            this.lblFtpAutoUpdatePath.Values.Text = "FTP Auto Update Path";
            // 
            // lblAppPath
            // 
            this.lblAppPath.Location = new System.Drawing.Point(49, 119);
            this.lblAppPath.Name = "lblAppPath";
            this.lblAppPath.Size = new System.Drawing.Size(133, 20);
            this.lblAppPath.TabIndex = 7;
            this.lblAppPath.Values.Text = "FTP Portable App Path";
            // 
            // txtPortableAppPath
            // 
            this.txtPortableAppPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPortableAppPath.Location = new System.Drawing.Point(280, 119);
            this.txtPortableAppPath.Name = "txtPortableAppPath";
            this.txtPortableAppPath.Size = new System.Drawing.Size(473, 20);
            this.txtPortableAppPath.TabIndex = 6;
            this.txtPortableAppPath.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtPortableAppPath.Leave += new System.EventHandler(this.txtPortableAppPath_Leave);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(280, 67);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(473, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserName.Location = new System.Drawing.Point(280, 41);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(473, 20);
            this.txtUserName.TabIndex = 4;
            this.txtUserName.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // txtHost
            // 
            this.txtHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHost.Location = new System.Drawing.Point(280, 15);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(473, 20);
            this.txtHost.TabIndex = 3;
            this.txtHost.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtHost.Leave += new System.EventHandler(this.txtHost_Leave);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(49, 67);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(85, 20);
            this.kryptonLabel3.TabIndex = 2;
            this.kryptonLabel3.Values.Text = "FTP Password";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(49, 41);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(94, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Values.Text = "FTP User Name";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(49, 15);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(59, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "FTP Host";
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // frmPortableFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 393);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmPortableFtp";
            this.Text = "frmFTP";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSslProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel kryptonPanel1;
        private KryptonTextBox txtAutoUpdatePath;
        private KryptonLabel lblFtpAutoUpdatePath;
        private KryptonLabel lblAppPath;
        private KryptonTextBox txtPortableAppPath;
        private KryptonTextBox txtPassword;
        private KryptonTextBox txtUserName;
        private KryptonTextBox txtHost;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel1;
        private KryptonButton btnVerify;
        private PictureBox picOK;
        private KryptonComboBox cboSslProtocol;
        private KryptonLabel kryptonLabel6;
        private KryptonCheckBox chkEnableSSL;
        private ErrorProvider epValidation;
        private KryptonTextBox txtDownloadURL;
        private KryptonLabel lblDownloadUrl;
        private KryptonTextBox txtAutoUpdateURL;
        private KryptonLabel lblAutoUpdateUrl;
        private KryptonLabel lblAutoUpdateUrlExample;
        private KryptonLabel lblDownloadUrlExample;
        private KryptonLabel lblFtpAutoUpdatePathExample;
        private KryptonLabel lblAppPathExample;
    }
}
