/*
 * Takes a user name and license key and hands both to the licensing library. Register is enabled
 * only while both boxes contain non-blank text, and Enter presses it through AcceptButton. Cancel
 * or Escape closes the dialog with DialogResult.Cancel without touching the library.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using KellermanSoftware.Common;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Registers a user name and license key with the licensing library, as the WPF dialogs'
    /// RegistrationWindow does: OK only when the library then reports a licensed user, otherwise
    /// its message is shown.
    /// </summary>
    public class frmRegistration : KryptonForm
    {
        private readonly ILicenseInterface _licensingLibrary;
        private IContainer components;
        private KryptonPanel pnlRegistration;
        private KryptonHeader kryptonHeader1;
        private KryptonLabel lblUserName;
        private KryptonTextBox txtUserName;
        private KryptonLabel lblLicenseKey;
        private KryptonTextBox txtLicenseKey;
        private KryptonButton btnRegister;
        private KryptonButton btnCancel;

        public frmRegistration(ILicenseInterface licensingLibrary)
        {
            _licensingLibrary = licensingLibrary;
            InitializeComponent();
        }

        /// <summary>Register is possible once both boxes hold text.</summary>
        private void Input_TextChanged(object sender, EventArgs e)
        {
            // Trimming keeps whitespace-only input from enabling Register.
            btnRegister.Enabled = txtUserName.Text.Trim().Length > 0 && txtLicenseKey.Text.Trim().Length > 0;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Both values are trimmed and assigned before CheckLicense, which then reports
            // LicensedUser and AdditionalInfo.
            _licensingLibrary.UserName = txtUserName.Text.Trim();
            _licensingLibrary.License = txtLicenseKey.Text.Trim();

            _licensingLibrary.CheckLicense();

            if (_licensingLibrary.LicensedUser)
            {
                // DialogResult is set before Close, so the caller's ShowDialog returns OK.
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // The message is shown over this dialog, which stays open so the user can correct the
            // entries and try again.
            KryptonMessageBox.Show(this, _licensingLibrary.AdditionalInfo, "Registration Information",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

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
            this.components = new Container();
            this.pnlRegistration = new KryptonPanel();
            this.kryptonHeader1 = new KryptonHeader();
            this.lblUserName = new KryptonLabel();
            this.txtUserName = new KryptonTextBox();
            this.lblLicenseKey = new KryptonLabel();
            this.txtLicenseKey = new KryptonTextBox();
            this.btnRegister = new KryptonButton();
            this.btnCancel = new KryptonButton();
            ((ISupportInitialize)(this.pnlRegistration)).BeginInit();
            this.pnlRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRegistration
            // 
            this.pnlRegistration.Controls.Add(this.kryptonHeader1);
            this.pnlRegistration.Controls.Add(this.lblUserName);
            this.pnlRegistration.Controls.Add(this.txtUserName);
            this.pnlRegistration.Controls.Add(this.lblLicenseKey);
            this.pnlRegistration.Controls.Add(this.txtLicenseKey);
            this.pnlRegistration.Controls.Add(this.btnRegister);
            this.pnlRegistration.Controls.Add(this.btnCancel);
            this.pnlRegistration.Dock = DockStyle.Fill;
            this.pnlRegistration.Name = "pnlRegistration";
            this.pnlRegistration.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new Size(480, 44);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Enter the user name and license key you received";
            this.kryptonHeader1.Values.Heading = "Register";
            this.kryptonHeader1.Values.Image = Properties.Resources.Unlock32x32;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new Point(20, 64);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Values.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(120, 62);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(340, 20);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.TextChanged += new EventHandler(this.Input_TextChanged);
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Location = new Point(20, 92);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.TabIndex = 3;
            this.lblLicenseKey.Values.Text = "License Key";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new Point(120, 90);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new Size(340, 20);
            this.txtLicenseKey.TabIndex = 4;
            this.txtLicenseKey.TextChanged += new EventHandler(this.Input_TextChanged);
            // 
            // btnRegister
            // 
            this.btnRegister.Enabled = false;
            this.btnRegister.Location = new Point(274, 130);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(90, 25);
            this.btnRegister.TabIndex = 5;
            this.btnRegister.Values.Text = "Register";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(370, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // frmRegistration
            // 
            this.AcceptButton = this.btnRegister;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 170);
            this.Controls.Add(this.pnlRegistration);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistration";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registration Information";
            ((ISupportInitialize)(this.pnlRegistration)).EndInit();
            this.pnlRegistration.ResumeLayout(false);
            this.pnlRegistration.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
