/*
 * Shows the licence message from an ILicenseInterface and offers three ways out. Buy Now opens the
 * link passed in and keeps the form open. Register runs the registration dialog and then re-checks
 * the licence. No Thanks, which is also the CancelButton so Esc triggers it, just closes.
 */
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
    /// The nag screen of an unlicensed copy, as the WPF dialogs' NagWindow: the licence message,
    /// Buy Now (opens the buy link), Register (the registration dialog; closes once the licence
    /// check passes) and No Thanks.
    /// </summary>
    public class frmNag : KryptonForm
    {
        private readonly ILicenseInterface _licensingLibrary;
        private readonly string _buyNowLink;
        private IContainer components;
        private KryptonPanel pnlNag;
        private KryptonLabel lblAdditionalInfo;
        private KryptonButton btnBuyNow;
        private KryptonButton btnRegister;
        private KryptonButton btnNoThanks;

        public frmNag(ILicenseInterface licensingLibrary, string buyNowLink)
        {
            _licensingLibrary = licensingLibrary;
            _buyNowLink = buyNowLink;
            InitializeComponent();
            // Set after InitializeComponent, which is what creates the label; the text comes from
            // the licensing library rather than the designer.
            lblAdditionalInfo.Values.Text = _licensingLibrary.AdditionalInfo;
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from starting the link goes to GuiException.HandleException
                // instead of escaping the click handler, and the nag stays open.
                ProcessUtil.Shell(_buyNowLink, string.Empty, ProcessWindowStyle.Maximized, false);
            }
            catch (Exception ex)
            {
                GuiException.HandleException(ex);
            }
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            using (frmRegistration registration = new frmRegistration(_licensingLibrary))
            {
                registration.ShowDialog(this);
            }

            // Checked only after the modal registration dialog has closed and been disposed. If
            // the check fails, the nag stays open so the user can buy, retry or decline.
            if (_licensingLibrary.CheckLicense())
            {
                Close();
            }
        }

        private void btnNoThanks_Click(object sender, EventArgs e)
        {
            Close();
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
            this.pnlNag = new KryptonPanel();
            this.lblAdditionalInfo = new KryptonLabel();
            this.btnBuyNow = new KryptonButton();
            this.btnRegister = new KryptonButton();
            this.btnNoThanks = new KryptonButton();
            ((ISupportInitialize)(this.pnlNag)).BeginInit();
            this.pnlNag.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNag
            // 
            this.pnlNag.Controls.Add(this.lblAdditionalInfo);
            this.pnlNag.Controls.Add(this.btnBuyNow);
            this.pnlNag.Controls.Add(this.btnRegister);
            this.pnlNag.Controls.Add(this.btnNoThanks);
            this.pnlNag.Dock = DockStyle.Fill;
            this.pnlNag.Name = "pnlNag";
            this.pnlNag.Padding = new Padding(10);
            this.pnlNag.TabIndex = 0;
            // 
            // lblAdditionalInfo
            // 
            this.lblAdditionalInfo.AutoSize = false;
            this.lblAdditionalInfo.Location = new Point(10, 10);
            this.lblAdditionalInfo.Name = "lblAdditionalInfo";
            this.lblAdditionalInfo.Size = new Size(400, 60);
            this.lblAdditionalInfo.TabIndex = 0;
            // 
            // btnBuyNow
            // 
            this.btnBuyNow.Location = new Point(150, 80);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new Size(80, 25);
            this.btnBuyNow.TabIndex = 1;
            this.btnBuyNow.Values.Text = "Buy Now";
            this.btnBuyNow.Click += new EventHandler(this.btnBuyNow_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new Point(240, 80);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(80, 25);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Values.Text = "Register";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            // 
            // btnNoThanks
            // 
            this.btnNoThanks.Location = new Point(330, 80);
            this.btnNoThanks.Name = "btnNoThanks";
            this.btnNoThanks.Size = new Size(80, 25);
            this.btnNoThanks.TabIndex = 3;
            this.btnNoThanks.Values.Text = "No Thanks";
            this.btnNoThanks.Click += new EventHandler(this.btnNoThanks_Click);
            // 
            // frmNag
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnNoThanks;
            this.ClientSize = new Size(420, 115);
            this.Controls.Add(this.pnlNag);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNag";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Installerific";
            ((ISupportInitialize)(this.pnlNag)).EndInit();
            this.pnlNag.ResumeLayout(false);
            this.pnlNag.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
