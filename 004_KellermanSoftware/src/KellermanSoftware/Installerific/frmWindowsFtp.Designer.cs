using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

// ReSharper disable once CheckNamespace
namespace KellermanSoftware.Installerific
{
    partial class frmWindowsFtp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new KryptonPanel();
            this.kryptonHeader1 = new KryptonHeader();
            this.kryptonPanel1 = new KryptonPanel();
            this.lblAppPathExample = new KryptonLabel();
            this.cboSslProtocol = new KryptonComboBox();
            this.kryptonLabel6 = new KryptonLabel();
            this.chkEnableSSL = new KryptonCheckBox();
            this.picOK = new PictureBox();
            this.btnVerify = new KryptonButton();
            this.lblAppPath = new KryptonLabel();
            this.txtWindowsAppPath = new KryptonTextBox();
            this.txtPassword = new KryptonTextBox();
            this.txtUserName = new KryptonTextBox();
            this.txtHost = new KryptonTextBox();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.epValidation = new ErrorProvider(this.components);
            this.pnlHeader.SuspendLayout();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(10);
            this.pnlHeader.Size = new System.Drawing.Size(781, 55);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(761, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Automatically upload your Windows install information during a build";
            this.kryptonHeader1.Values.Heading = "FTP";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.FTP32x32;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblAppPathExample);
            this.kryptonPanel1.Controls.Add(this.cboSslProtocol);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel6);
            this.kryptonPanel1.Controls.Add(this.chkEnableSSL);
            this.kryptonPanel1.Controls.Add(this.picOK);
            this.kryptonPanel1.Controls.Add(this.btnVerify);
            this.kryptonPanel1.Controls.Add(this.lblAppPath);
            this.kryptonPanel1.Controls.Add(this.txtWindowsAppPath);
            this.kryptonPanel1.Controls.Add(this.txtPassword);
            this.kryptonPanel1.Controls.Add(this.txtUserName);
            this.kryptonPanel1.Controls.Add(this.txtHost);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 55);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(781, 338);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(49, 15);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(59, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "FTP Host";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(49, 41);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(94, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Values.Text = "FTP User Name";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(49, 67);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(85, 20);
            this.kryptonLabel3.TabIndex = 2;
            this.kryptonLabel3.Values.Text = "FTP Password";
            // 
            // txtHost
            // 
            this.txtHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtHost.Location = new System.Drawing.Point(280, 15);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(473, 20);
            this.txtHost.TabIndex = 3;
            this.txtHost.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtHost.Leave += new System.EventHandler(this.txtHost_Leave);
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUserName.Location = new System.Drawing.Point(280, 41);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(473, 20);
            this.txtUserName.TabIndex = 4;
            this.txtUserName.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassword.Location = new System.Drawing.Point(280, 67);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(473, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // chkEnableSSL
            // 
            this.chkEnableSSL.Location = new System.Drawing.Point(280, 93);
            this.chkEnableSSL.Name = "chkEnableSSL";
            this.chkEnableSSL.Size = new System.Drawing.Size(82, 20);
            this.chkEnableSSL.TabIndex = 6;
            this.chkEnableSSL.Values.Text = "Enable SSL";
            this.chkEnableSSL.CheckedChanged += new System.EventHandler(this.chkEnableSSL_CheckedChanged);
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(383, 93);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(79, 20);
            this.kryptonLabel6.TabIndex = 7;
            this.kryptonLabel6.Values.Text = "SSL Protocol";
            // 
            // cboSslProtocol
            // 
            this.cboSslProtocol.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboSslProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSslProtocol.DropDownWidth = 250;
            this.cboSslProtocol.Location = new System.Drawing.Point(468, 92);
            this.cboSslProtocol.Name = "cboSslProtocol";
            this.cboSslProtocol.Size = new System.Drawing.Size(285, 21);
            this.cboSslProtocol.TabIndex = 8;
            this.cboSslProtocol.SelectedIndexChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // lblAppPath
            // 
            this.lblAppPath.Location = new System.Drawing.Point(49, 119);
            this.lblAppPath.Name = "lblAppPath";
            this.lblAppPath.Size = new System.Drawing.Size(140, 20);
            this.lblAppPath.TabIndex = 9;
            this.lblAppPath.Values.Text = "FTP Windows App Path";
            // 
            // txtWindowsAppPath
            // 
            this.txtWindowsAppPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtWindowsAppPath.Location = new System.Drawing.Point(280, 119);
            this.txtWindowsAppPath.Name = "txtWindowsAppPath";
            this.txtWindowsAppPath.Size = new System.Drawing.Size(473, 20);
            this.txtWindowsAppPath.TabIndex = 10;
            this.txtWindowsAppPath.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtWindowsAppPath.Leave += new System.EventHandler(this.txtWindowsAppPath_Leave);
            // 
            // lblAppPathExample
            // 
            this.lblAppPathExample.Location = new System.Drawing.Point(277, 138);
            this.lblAppPathExample.Name = "lblAppPathExample";
            this.lblAppPathExample.Size = new System.Drawing.Size(271, 20);
            this.lblAppPathExample.TabIndex = 11;
            this.lblAppPathExample.Values.Text = "Example:  /downloads/DatabaseSearcher.json";
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(280, 170);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(90, 25);
            this.btnVerify.TabIndex = 12;
            this.btnVerify.Values.Text = "Verify";
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // picOK
            // 
            this.picOK.BackColor = System.Drawing.Color.Transparent;
            this.picOK.Image = global::KellermanSoftware.Installerific.Properties.Resources.button_ok;
            this.picOK.Location = new System.Drawing.Point(376, 170);
            this.picOK.Name = "picOK";
            this.picOK.Size = new System.Drawing.Size(21, 23);
            this.picOK.TabIndex = 13;
            this.picOK.TabStop = false;
            this.picOK.Visible = false;
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // frmWindowsFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 393);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmWindowsFtp";
            this.Text = "frmWindowsFtp";
            this.pnlHeader.ResumeLayout(false);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblAppPath;
        private KryptonTextBox txtWindowsAppPath;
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
        private KryptonLabel lblAppPathExample;
    }
}
