using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;
using KellermanSoftware.Installerific.Properties;

namespace KellermanSoftware.Installerific
{
    public class frmLicensing : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;
        private IContainer components;
        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel pnlLicensing;
        private KryptonPanel pnlBottom;
        private KryptonPanel pnlCheckboxes;
        private KryptonCheckBox chkCommercialUse;
        private KryptonCheckBox chkShareable;
        private KryptonPanel pnlLicenseAgreement;
        private KryptonGroupBox kryptonGroupBox1;
        private KryptonRichTextBox rtfLicense;
        private KryptonButton btnFill;
        private KryptonComboBox cboAgreements;
        private KryptonLabel kryptonLabel1;
        private ErrorProvider epValidation;
        private KryptonTextBox txtCopyright;
        private KryptonLabel kryptonLabel10;
        private KryptonComboBox cboLicenseType;
        private KryptonLabel kryptonLabel8;
        private KryptonTextBox txtLicenseURL;
        private KryptonLabel kryptonLabel2;

        public frmLicensing(ProjectInfo info)
        {
            // Set before InitializeComponent and FillFormFromInfo because both assign control
            // values, which raises TextChanged and CheckedChanged; while set, FillInfo_Change
            // skips writing those partial values back into the project.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            FillFormFromInfo(_info);
            // Cleared only after every control holds the project's values, so from here on each
            // edit is written straight to _info.
            IsLoading = false;
        }

        private void btnFill_Click(object sender, EventArgs e)
        {
            // Matches on the displayed text, so each case label must equal an entry added to
            // cboAgreements in InitializeComponent character for character. Empty text, or text
            // typed that matches no entry, falls through and leaves the agreement unchanged.
            switch (cboAgreements.Text)
            {
                case "Commercial License":
                    FillFromString(Resources.CommercialLicense);
                    break;

                case "Apache License 2.0 (Apache)":
                    FillFromString(Resources.Apache2);
                    break;

                case "Simplified BSD License (BSD)":
                    FillFromString(Resources.SimplifiedBSD);
                    break;

                case "BSD 3-Clause License":
                    FillFromString(Resources.BSD3);
                    break;

                case "Creative Commons Attribution":
                    FillFromString(Resources.Creative_Commons_Attribution);
                    break;

                case "Creative Commons Attribution-ShareAlike":
                    FillFromString(Resources.Creative_Commons_Attribution_ShareAlike);
                    break;

                case "Creative Commons Attribution-NoDerivs":
                    FillFromString(Resources.Creative_Commons_Attribution_NoDerivs);
                    break;

                case "Creative Commons Attribution-NonCommercial":
                    FillFromString(Resources.Creative_Commons_Attribution_NonCommercial);
                    break;

                case "Creative Commons Attribution-NonCommercial-ShareAlike":
                    FillFromString(Resources.Creative_Commons_Attribution_NonCommercial_ShareAlike);
                    break;

                case "Creative Commons Attribution-NonCommercial-NoDerivs":
                    FillFromString(Resources.Creative_Commons_Attribution_NonCommercial_NoDerivs);
                    break;

                case "Common Development and Distribution License (CDDL)":
                    FillFromString(Resources.CommonDevelopmentAndDistributionLicense);
                    break;

                case "Eclipse Public License (EPL)":
                    FillFromString(Resources.Eclipse);
                    break;

                case "GNU General Public License version 2 (GPLv2)":
                    FillFromString(Resources.GPLv2);
                    break;

                case "GNU General Public License version 3 (GPLv3)":
                    FillFromString(Resources.GPLv3);
                    break;

                case "GNU Lesser General Public License (LGPL)":
                    FillFromString(Resources.LGPL);
                    break;

                case "The MIT License (MIT)":
                    FillFromString(Resources.MIT);
                    break;

                case "Mozilla Public License 2.0 (MPL-2.0)":
                    FillFromString(Resources.Mozilla);
                    break;

                case "Microsoft Public License (Ms-PL)":
                    FillFromString(Resources.MicrosoftPL);
                    break;

                case "Microsoft Reciprocal License (Ms-RL)":
                    FillFromString(Resources.MicrosoftRL);
                    break;
            }
        }

        private void FillFromString(string value)
        {
            // Replacements
            string newValue = value;
            // Uses the current year, not a stored one, so filling the same template again in a
            // later year gives different text. Replace swaps every occurrence of a token and
            // leaves text without tokens unchanged.
            newValue = newValue.Replace("%Year%", DateTime.Now.Year.ToString());
            newValue = newValue.Replace("%Author%", _info.Author);
            newValue = newValue.Replace("%ProductName%", _info.ProductName);

            // Assigning Text raises TextChanged, which already writes the form back to _info
            // unless IsLoading is set.
            rtfLicense.Text = newValue;
            // The new text is only empty when the template is empty, so the required-field error
            // is cleared here rather than waiting for Validating to run.
            epValidation.SetError(rtfLicense, string.Empty);
            // Saves the filled text even during loading, where the TextChanged handler would skip
            // it.
            FillInfoFromForm(_info);
        }

        public bool IsLoading { get; set; }

        public void FillFormFromInfo(ProjectInfo info)
        {
            // Set before the Load handler fills the Items list, so this value is kept as plain
            // text and need not match one of the listed license types.
            cboLicenseType.Text = info.LicenseInfo.LicenseType;
            txtCopyright.Text = info.LicenseInfo.Copyright;
            txtLicenseURL.Text = info.LicenseInfo.LicenseURL;
            chkShareable.Checked = info.LicenseInfo.Shareable;
            chkCommercialUse.Checked = info.LicenseInfo.CommercialUse;
            rtfLicense.Text = info.LicenseInfo.LicenseAgreement;
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            // All six fields are copied on every change, so a single edit also writes back the
            // current values of the other controls.
            info.LicenseInfo.LicenseType = cboLicenseType.Text;
            info.LicenseInfo.Copyright = txtCopyright.Text;
            info.LicenseInfo.LicenseURL = txtLicenseURL.Text;
            info.LicenseInfo.Shareable = chkShareable.Checked;
            info.LicenseInfo.CommercialUse = chkCommercialUse.Checked;
            info.LicenseInfo.LicenseAgreement = rtfLicense.Text;
        }

        /// <summary>
        /// Wired to the TextChanged, CheckedChanged and selection events of every input, so one
        /// selection in cboLicenseType can save several times; each save writes the same values.
        /// </summary>
        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading == false)
                FillInfoFromForm(_info);
        }

        private void rtfLicense_Validating(object sender, CancelEventArgs e)
        {
            // The error is only shown, not enforced: e.Cancel is never set, so focus can still
            // leave an empty agreement and the empty text is still saved.
            if (string.IsNullOrEmpty(rtfLicense.Text))
            {
                epValidation.SetError(rtfLicense, "License agreement is required");
            }
            else
            {
                epValidation.SetError(rtfLicense, string.Empty);
            }
        }

        private void frmLicensing_Load(object sender, EventArgs e)
        {
            // Cleared first so that loading the form again does not add the license types twice.
            cboLicenseType.Items.Clear();
            cboLicenseType.Items.AddRange(Defaults.LicenseTypes().ToArray());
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
            components = new Container();
            pnlHeader = new KryptonPanel();
            kryptonHeader1 = new KryptonHeader();
            pnlLicensing = new KryptonPanel();
            pnlLicenseAgreement = new KryptonPanel();
            kryptonGroupBox1 = new KryptonGroupBox();
            rtfLicense = new KryptonRichTextBox();
            pnlBottom = new KryptonPanel();
            btnFill = new KryptonButton();
            cboAgreements = new KryptonComboBox();
            kryptonLabel1 = new KryptonLabel();
            pnlCheckboxes = new KryptonPanel();
            txtLicenseURL = new KryptonTextBox();
            kryptonLabel2 = new KryptonLabel();
            cboLicenseType = new KryptonComboBox();
            kryptonLabel8 = new KryptonLabel();
            txtCopyright = new KryptonTextBox();
            kryptonLabel10 = new KryptonLabel();
            chkCommercialUse = new KryptonCheckBox();
            chkShareable = new KryptonCheckBox();
            epValidation = new ErrorProvider(components);
            ((ISupportInitialize)pnlHeader).BeginInit();
            pnlHeader.SuspendLayout();
            ((ISupportInitialize)pnlLicensing).BeginInit();
            pnlLicensing.SuspendLayout();
            ((ISupportInitialize)pnlLicenseAgreement).BeginInit();
            pnlLicenseAgreement.SuspendLayout();
            ((ISupportInitialize)kryptonGroupBox1).BeginInit();
            ((ISupportInitialize)kryptonGroupBox1.Panel).BeginInit();
            kryptonGroupBox1.Panel.SuspendLayout();
            kryptonGroupBox1.SuspendLayout();
            ((ISupportInitialize)pnlBottom).BeginInit();
            pnlBottom.SuspendLayout();
            ((ISupportInitialize)cboAgreements).BeginInit();
            ((ISupportInitialize)pnlCheckboxes).BeginInit();
            pnlCheckboxes.SuspendLayout();
            ((ISupportInitialize)cboLicenseType).BeginInit();
            ((ISupportInitialize)epValidation).BeginInit();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(kryptonHeader1);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Padding = new Padding(10);
            pnlHeader.Size = new Size(724, 55);
            pnlHeader.TabIndex = 3;
            // 
            // kryptonHeader1
            // 
            kryptonHeader1.Dock = DockStyle.Top;
            kryptonHeader1.Location = new Point(10, 10);
            kryptonHeader1.Name = "kryptonHeader1";
            kryptonHeader1.Size = new Size(704, 36);
            kryptonHeader1.TabIndex = 0;
            kryptonHeader1.Values.Description = "Please select the appropriate licensing for the product";
            kryptonHeader1.Values.Heading = "Licensing";
            kryptonHeader1.Values.Image = Resources.License32x32;
            // 
            // pnlLicensing
            // 
            pnlLicensing.Controls.Add(pnlLicenseAgreement);
            pnlLicensing.Controls.Add(pnlBottom);
            pnlLicensing.Controls.Add(pnlCheckboxes);
            pnlLicensing.Dock = DockStyle.Fill;
            pnlLicensing.Location = new Point(0, 55);
            pnlLicensing.Name = "pnlLicensing";
            pnlLicensing.Size = new Size(724, 475);
            pnlLicensing.TabIndex = 4;
            // 
            // pnlLicenseAgreement
            // 
            pnlLicenseAgreement.Controls.Add(kryptonGroupBox1);
            pnlLicenseAgreement.Dock = DockStyle.Fill;
            pnlLicenseAgreement.Location = new Point(0, 159);
            pnlLicenseAgreement.Name = "pnlLicenseAgreement";
            pnlLicenseAgreement.Padding = new Padding(10);
            pnlLicenseAgreement.Size = new Size(724, 276);
            pnlLicenseAgreement.TabIndex = 2;
            // 
            // kryptonGroupBox1
            // 
            kryptonGroupBox1.Dock = DockStyle.Fill;
            kryptonGroupBox1.Location = new Point(10, 10);
            kryptonGroupBox1.Name = "kryptonGroupBox1";
            kryptonGroupBox1.Panel.Controls.Add(rtfLicense);
            kryptonGroupBox1.Panel.Padding = new Padding(5, 5, 20, 5);
            kryptonGroupBox1.Size = new Size(704, 256);
            kryptonGroupBox1.TabIndex = 0;
            kryptonGroupBox1.Values.Heading = "License Agreement";
            // 
            // rtfLicense
            // 
            rtfLicense.Dock = DockStyle.Fill;
            rtfLicense.Location = new Point(5, 5);
            rtfLicense.Name = "rtfLicense";
            rtfLicense.Size = new Size(675, 222);
            rtfLicense.TabIndex = 0;
            rtfLicense.Text = "";
            rtfLicense.TextChanged += new EventHandler(FillInfo_Change);
            rtfLicense.Validating += new CancelEventHandler(rtfLicense_Validating);
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(btnFill);
            pnlBottom.Controls.Add(cboAgreements);
            pnlBottom.Controls.Add(kryptonLabel1);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 435);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(724, 40);
            pnlBottom.TabIndex = 1;
            // 
            // btnFill
            // 
            btnFill.Location = new Point(588, 8);
            btnFill.Name = "btnFill";
            btnFill.Size = new Size(90, 25);
            btnFill.TabIndex = 2;
            btnFill.Values.Text = "Fill";
            btnFill.Click += new EventHandler(btnFill_Click);
            // 
            // cboAgreements
            // 
            cboAgreements.DropDownWidth = 446;
            cboAgreements.Items.AddRange(new object[]
            {
                "Commercial License",
                "Apache License 2.0 (Apache)",
                "Simplified BSD License (BSD)",
                "BSD 3-Clause License",
                "Creative Commons Attribution",
                "Creative Commons Attribution-ShareAlike",
                "Creative Commons Attribution-NoDerivs",
                "Creative Commons Attribution-NonCommercial",
                "Creative Commons Attribution-NonCommercial-ShareAlike",
                "Creative Commons Attribution-NonCommercial-NoDerivs",
                "Common Development and Distribution License (CDDL)",
                "Eclipse Public License (EPL)",
                "GNU General Public License version 2 (GPLv2)",
                "GNU General Public License version 3 (GPLv3)",
                "GNU Lesser General Public License (LGPL)",
                "The MIT License (MIT)",
                "Mozilla Public License 2.0 (MPL-2.0)",
                "Microsoft Public License (Ms-PL)",
                "Microsoft Reciprocal License (Ms-RL)"
            });
            cboAgreements.Location = new Point(136, 9);
            cboAgreements.Name = "cboAgreements";
            cboAgreements.Size = new Size(446, 21);
            cboAgreements.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Location = new Point(10, 10);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new Size(120, 20);
            kryptonLabel1.TabIndex = 0;
            kryptonLabel1.Values.Text = "License Agreements";
            // 
            // pnlCheckboxes
            // 
            pnlCheckboxes.Controls.Add(txtLicenseURL);
            pnlCheckboxes.Controls.Add(kryptonLabel2);
            pnlCheckboxes.Controls.Add(cboLicenseType);
            pnlCheckboxes.Controls.Add(kryptonLabel8);
            pnlCheckboxes.Controls.Add(txtCopyright);
            pnlCheckboxes.Controls.Add(kryptonLabel10);
            pnlCheckboxes.Controls.Add(chkCommercialUse);
            pnlCheckboxes.Controls.Add(chkShareable);
            pnlCheckboxes.Dock = DockStyle.Top;
            pnlCheckboxes.Location = new Point(0, 0);
            pnlCheckboxes.Name = "pnlCheckboxes";
            pnlCheckboxes.Size = new Size(724, 159);
            pnlCheckboxes.TabIndex = 0;
            // 
            // txtLicenseURL
            // 
            txtLicenseURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtLicenseURL.Location = new Point(175, 70);
            txtLicenseURL.Name = "txtLicenseURL";
            txtLicenseURL.Size = new Size(517, 20);
            txtLicenseURL.TabIndex = 27;
            txtLicenseURL.TextChanged += new EventHandler(FillInfo_Change);
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.Location = new Point(52, 70);
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.Size = new Size(75, 20);
            kryptonLabel2.TabIndex = 26;
            kryptonLabel2.Values.Text = "License URL";
            // 
            // cboLicenseType
            // 
            cboLicenseType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboLicenseType.DropDownWidth = 441;
            cboLicenseType.Location = new Point(175, 17);
            cboLicenseType.Name = "cboLicenseType";
            cboLicenseType.Size = new Size(517, 21);
            cboLicenseType.TabIndex = 25;
            cboLicenseType.SelectionChangeCommitted += new EventHandler(FillInfo_Change);
            cboLicenseType.SelectedValueChanged += new EventHandler(FillInfo_Change);
            cboLicenseType.TextChanged += new EventHandler(FillInfo_Change);
            // 
            // kryptonLabel8
            // 
            kryptonLabel8.Location = new Point(52, 17);
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.Size = new Size(80, 20);
            kryptonLabel8.TabIndex = 24;
            kryptonLabel8.Values.Text = "License Type";
            // 
            // txtCopyright
            // 
            txtCopyright.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCopyright.Location = new Point(175, 44);
            txtCopyright.Name = "txtCopyright";
            txtCopyright.Size = new Size(517, 20);
            txtCopyright.TabIndex = 23;
            txtCopyright.TextChanged += new EventHandler(FillInfo_Change);
            // 
            // kryptonLabel10
            // 
            kryptonLabel10.Location = new Point(52, 44);
            kryptonLabel10.Name = "kryptonLabel10";
            kryptonLabel10.Size = new Size(64, 20);
            kryptonLabel10.TabIndex = 22;
            kryptonLabel10.Values.Text = "Copyright";
            // 
            // chkCommercialUse
            // 
            chkCommercialUse.Location = new Point(175, 122);
            chkCommercialUse.Name = "chkCommercialUse";
            chkCommercialUse.Size = new Size(112, 20);
            chkCommercialUse.TabIndex = 3;
            chkCommercialUse.Values.Text = "Commercial Use";
            chkCommercialUse.CheckedChanged += new EventHandler(FillInfo_Change);
            // 
            // chkShareable
            // 
            chkShareable.Location = new Point(175, 96);
            chkShareable.Name = "chkShareable";
            chkShareable.Size = new Size(77, 20);
            chkShareable.TabIndex = 0;
            chkShareable.Values.Text = "Shareable";
            chkShareable.CheckedChanged += new EventHandler(FillInfo_Change);
            // 
            // epValidation
            // 
            epValidation.ContainerControl = this;
            // 
            // frmLicensing
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(724, 530);
            Controls.Add(pnlLicensing);
            Controls.Add(pnlHeader);
            Name = "frmLicensing";
            Text = "frmLicensing";
            Load += new EventHandler(frmLicensing_Load);
            ((ISupportInitialize)pnlHeader).EndInit();
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ((ISupportInitialize)pnlLicensing).EndInit();
            pnlLicensing.ResumeLayout(false);
            ((ISupportInitialize)pnlLicenseAgreement).EndInit();
            pnlLicenseAgreement.ResumeLayout(false);
            ((ISupportInitialize)kryptonGroupBox1.Panel).EndInit();
            kryptonGroupBox1.Panel.ResumeLayout(false);
            ((ISupportInitialize)kryptonGroupBox1).EndInit();
            kryptonGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)pnlBottom).EndInit();
            pnlBottom.ResumeLayout(false);
            pnlBottom.PerformLayout();
            ((ISupportInitialize)cboAgreements).EndInit();
            ((ISupportInitialize)pnlCheckboxes).EndInit();
            pnlCheckboxes.ResumeLayout(false);
            pnlCheckboxes.PerformLayout();
            ((ISupportInitialize)cboLicenseType).EndInit();
            ((ISupportInitialize)epValidation).EndInit();
            ResumeLayout(false);
        }
    }
}
