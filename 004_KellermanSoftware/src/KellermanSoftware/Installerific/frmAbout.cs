using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using KellermanSoftware.Common;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// The About box: program, version, company, web site, sales and support e-mail, licence status
    /// and copyright, as in the WPF dialogs' AboutSettings.
    /// </summary>
    public class frmAbout : KryptonForm
    {
        private IContainer components;
        private KryptonPanel pnlAbout;
        private KryptonHeader kryptonHeader1;
        private KryptonLabel lblCompany;
        private LinkLabel lnkWebSite;
        private LinkLabel lnkSalesEmail;
        private LinkLabel lnkSupportEmail;
        private KryptonLabel lblLicenseStatus;
        private KryptonLabel lblCopyright;
        private KryptonButton btnOK;

        public frmAbout(string programName, string version, string companyName, string webSite,
            string salesEmail, string supportEmail, string licenseStatus)
        {
            InitializeComponent();
            Text = "About " + programName;
            kryptonHeader1.Values.Heading = programName;
            kryptonHeader1.Values.Description = version;
            lblCompany.Values.Text = companyName;
            lnkWebSite.Text = webSite;
            lnkWebSite.Tag = webSite;
            lnkSalesEmail.Text = "Sales: " + salesEmail;
            // Mail links get a mailto: target so the shell opens a mail client, while the visible
            // text keeps its Sales: or Support: label.
            lnkSalesEmail.Tag = "mailto:" + salesEmail;
            lnkSupportEmail.Text = "Support: " + supportEmail;
            lnkSupportEmail.Tag = "mailto:" + supportEmail;
            lblLicenseStatus.Values.Text = licenseStatus;
            // The year comes from the local clock when the form is created.
            lblCopyright.Values.Text = $"Copyright © {DateTime.Now.Year} {companyName}.  All rights reserved.";
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any failure to start the target is passed to GuiException rather than escaping
                // the click event.
                ProcessUtil.Shell((string)((LinkLabel)sender).Tag, string.Empty, ProcessWindowStyle.Normal, false);
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOK is both AcceptButton and CancelButton, so Enter and Esc both close the dialog with
        /// OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlAbout = new KryptonPanel();
            this.kryptonHeader1 = new KryptonHeader();
            this.lblCompany = new KryptonLabel();
            this.lnkWebSite = new LinkLabel();
            this.lnkSalesEmail = new LinkLabel();
            this.lnkSupportEmail = new LinkLabel();
            this.lblLicenseStatus = new KryptonLabel();
            this.lblCopyright = new KryptonLabel();
            this.btnOK = new KryptonButton();
            ((ISupportInitialize)(this.pnlAbout)).BeginInit();
            this.pnlAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAbout
            // 
            this.pnlAbout.Controls.Add(this.kryptonHeader1);
            this.pnlAbout.Controls.Add(this.lblCompany);
            this.pnlAbout.Controls.Add(this.lnkWebSite);
            this.pnlAbout.Controls.Add(this.lnkSalesEmail);
            this.pnlAbout.Controls.Add(this.lnkSupportEmail);
            this.pnlAbout.Controls.Add(this.lblLicenseStatus);
            this.pnlAbout.Controls.Add(this.lblCopyright);
            this.pnlAbout.Controls.Add(this.btnOK);
            this.pnlAbout.Dock = DockStyle.Fill;
            this.pnlAbout.Name = "pnlAbout";
            this.pnlAbout.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new Size(460, 44);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Image = Properties.Resources.Info32x32;
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new Point(20, 60);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.TabIndex = 1;
            // 
            // lnkWebSite
            // 
            this.lnkWebSite.AutoSize = true;
            this.lnkWebSite.Location = new Point(20, 86);
            this.lnkWebSite.Name = "lnkWebSite";
            this.lnkWebSite.TabIndex = 2;
            this.lnkWebSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            // 
            // lnkSalesEmail
            // 
            this.lnkSalesEmail.AutoSize = true;
            this.lnkSalesEmail.Location = new Point(20, 110);
            this.lnkSalesEmail.Name = "lnkSalesEmail";
            this.lnkSalesEmail.TabIndex = 3;
            this.lnkSalesEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            // 
            // lnkSupportEmail
            // 
            this.lnkSupportEmail.AutoSize = true;
            this.lnkSupportEmail.Location = new Point(20, 134);
            this.lnkSupportEmail.Name = "lnkSupportEmail";
            this.lnkSupportEmail.TabIndex = 4;
            this.lnkSupportEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Link_LinkClicked);
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.AutoSize = false;
            this.lblLicenseStatus.Location = new Point(20, 162);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new Size(420, 40);
            this.lblLicenseStatus.TabIndex = 5;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new Point(20, 210);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(350, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Values.Text = "OK";
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(460, 280);
            this.Controls.Add(this.pnlAbout);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(this.pnlAbout)).EndInit();
            this.pnlAbout.ResumeLayout(false);
            this.pnlAbout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
