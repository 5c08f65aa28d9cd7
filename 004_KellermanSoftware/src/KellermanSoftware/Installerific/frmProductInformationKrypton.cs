/*
 * A Krypton-styled WinForms page for editing a shared ProjectInfo's executable path, product name,
 * product and file versions, author, summary and description. Values flow into the text boxes
 * through FillFormFromInfo, which runs at construction and after a browse, with IsLoading set.
 * Each box's TextChanged goes to FillInfo_Change, which copies all seven boxes back into the same
 * ProjectInfo unless IsLoading is set. Browsing for an exe runs three ProjectLogic steps in a
 * fixed order, then refreshes the boxes. Validating handlers only set or clear error-provider
 * messages and never cancel, so focus can always leave a box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    public class frmProductInformationKrypton : KryptonForm, ISubForm
    {
        private ProjectInfo _info;
        /// <summary>
        /// Holds the exe path from before the latest browse, so SetupFoldersAndShortcuts can be
        /// given the old and the new location.
        /// </summary>
        private string _originalExeLocation;

        public frmProductInformationKrypton(ProjectInfo info)
        {
            // Set before anything is written, because FillFormFromInfo raises TextChanged per box.
            // Without it, writing the path would run FillInfoFromForm while the name box is still
            // empty, overwriting info.ProductName with "".
            this.IsLoading = true;
            _originalExeLocation = info.EXELocation;
            _info = info;
            InitializeComponent();
            
            FillFormFromInfo(_info);
            this.IsLoading = false;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // The web-page fill runs before the new path is assigned, and the file fill runs
                // after it, so the file fill reads the chosen executable.
                ProjectLogic logic = new ProjectLogic();

                //Prefill information from web page
                logic.FillFromProductWebPage(_info);

                _info.EXELocation = dlgOpenFile.FileName;

                //Get information from the executable
                logic.FillFromFileName(_info);

                //Create folders and shortcuts
                logic.SetupFoldersAndShortcuts(_info, _originalExeLocation);

                // Updated only after setup, so the next browse passes this path as the old
                // location.
                _originalExeLocation = _info.EXELocation;
                
                // IsLoading stops each assignment in FillFormFromInfo from writing the old box
                // contents back over the values just read.
                IsLoading = true;
                FillFormFromInfo(_info);
                IsLoading = false;
                // Clears any required-field error left on the path box, which now holds a chosen
                // file.
                epValidation.SetError(txtExecutableLocation, string.Empty);
            }
            
        }

        #region ISubForm Members

        public bool IsLoading { get; set; }

        /// <summary>
        /// Each assignment raises TextChanged, so callers set IsLoading first.
        /// </summary>
        public void FillFormFromInfo(ProjectInfo info)
        {
            txtExecutableLocation.Text = info.EXELocation;
            txtProductName.Text = info.ProductName;
            txtProductVersion.Text = info.ProductVersion;
            txtFileVersion.Text = info.FileVersion;
            txtAuthor.Text = info.Author;
            txtSummary.Text = info.Summary;
            txtDescription.Text = info.Description;
        }

        /// <summary>
        /// Copies every box, not just the edited one, so one keystroke rewrites all seven
        /// properties from the current box contents.
        /// </summary>
        public void FillInfoFromForm(ProjectInfo info)
        {
            info.EXELocation = txtExecutableLocation.Text;
            info.ProductName = txtProductName.Text;
            info.ProductVersion = txtProductVersion.Text;
            info.FileVersion = txtFileVersion.Text;
            info.Author = txtAuthor.Text;
            info.Summary = txtSummary.Text;
            info.Description = txtDescription.Text;
        }

        /// <summary>
        /// Shared TextChanged handler for all seven boxes.
        /// </summary>
        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        #endregion

        /// <summary>
        /// Uses an exact type match, so a subclass of either control falls through with no message
        /// set. A lone space is not empty and passes.
        /// </summary>
        private void RequiredField_Validating(object sender, CancelEventArgs e)
        {
            if (sender.GetType() == typeof(KryptonComboBox))
            {
                KryptonComboBox cbo = (KryptonComboBox)sender;

                if (String.IsNullOrEmpty(cbo.Text))
                {
                    epValidation.SetError(cbo, "This field is required");
                    return;
                }

                epValidation.SetError(cbo, String.Empty);
                
                return;
            }

            if (sender.GetType() == typeof(KryptonTextBox))
            {
                KryptonTextBox txt = (KryptonTextBox)sender;

                if (String.IsNullOrEmpty(txt.Text))
                {
                    epValidation.SetError(txt, "This field is required");
                    return;
                }
                
                epValidation.SetError(txt, String.Empty);
                
                return;
            }
        }

       

        private void txtProductVersion_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtProductVersion.Text))
            {
                epValidation.SetError(txtProductVersion, "This field is required");
                return;
            }

            Version ver;

            if (!Version.TryParse(txtProductVersion.Text, out ver))
            {
                epValidation.SetError(txtProductVersion, "Invalid format.  Examples of valid formats: 1, 1.1, 1.1.1, 1.1.1.1");
                return;
            }

            epValidation.SetError(txtProductVersion, String.Empty);
        }

        /// <summary>
        /// Same rules as the product version check, applied to the file version box.
        /// </summary>
        private void txtFileVersion_Validating(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(txtFileVersion.Text))
            {
                epValidation.SetError(txtFileVersion, "This field is required");
                return;
            }

            Version ver;

            if (!Version.TryParse(txtFileVersion.Text, out ver))
            {
                epValidation.SetError(txtFileVersion, "Invalid format.  Examples of valid formats: 1, 1.1, 1.1.1, 1.1.1.1");
                return;
            }

            epValidation.SetError(txtFileVersion, String.Empty);
        }


        #region Designer
        /// <summary>
        /// Owns the error provider, which is created with this container and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private KryptonPanel pnlProductInformation;
        private KryptonHeader kryptonHeader1;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel2;
        private KryptonTextBox txtAuthor;
        private KryptonTextBox txtFileVersion;
        private KryptonTextBox txtProductVersion;
        private KryptonTextBox txtProductName;
        private KryptonTextBox txtExecutableLocation;
        private KryptonLabel kryptonLabel11;
        private KryptonTextBox txtSummary;
        private KryptonButton btnBrowse;
        /// <summary>
        /// Shows per-control messages beside the boxes. Its container control is this form.
        /// </summary>
        private ErrorProvider epValidation;
        /// <summary>
        /// Filtered to *.exe. Only an OK result triggers the browse steps.
        /// </summary>
        private OpenFileDialog dlgOpenFile;
        private KryptonPanel pnlHeader;
        private KryptonTextBox txtDescription;
        private KryptonLabel kryptonLabel12;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from a
            // finalizer. The base call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlProductInformation = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSummary = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtAuthor = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtFileVersion = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtProductVersion = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtProductName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtExecutableLocation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.pnlHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProductInformation)).BeginInit();
            this.pnlProductInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProductInformation
            // 
            this.pnlProductInformation.Controls.Add(this.txtDescription);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel12);
            this.pnlProductInformation.Controls.Add(this.txtSummary);
            this.pnlProductInformation.Controls.Add(this.btnBrowse);
            this.pnlProductInformation.Controls.Add(this.txtAuthor);
            this.pnlProductInformation.Controls.Add(this.txtFileVersion);
            this.pnlProductInformation.Controls.Add(this.txtProductVersion);
            this.pnlProductInformation.Controls.Add(this.txtProductName);
            this.pnlProductInformation.Controls.Add(this.txtExecutableLocation);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel11);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel6);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel5);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel4);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel3);
            this.pnlProductInformation.Controls.Add(this.kryptonLabel2);
            this.pnlProductInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProductInformation.Location = new System.Drawing.Point(0, 0);
            this.pnlProductInformation.Name = "pnlProductInformation";
            this.pnlProductInformation.Size = new System.Drawing.Size(762, 759);
            this.pnlProductInformation.TabIndex = 0;
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(206, 255);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(470, 174);
            this.txtDescription.TabIndex = 27;
            this.txtDescription.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtDescription.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(42, 255);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel12.TabIndex = 26;
            this.kryptonLabel12.Values.Text = "Description";
            // 
            // txtSummary
            // 
            this.txtSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSummary.Location = new System.Drawing.Point(206, 191);
            this.txtSummary.Multiline = true;
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.Size = new System.Drawing.Size(470, 58);
            this.txtSummary.TabIndex = 23;
            this.txtSummary.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtSummary.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(682, 59);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(66, 25);
            this.btnBrowse.TabIndex = 22;
            this.btnBrowse.Values.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtAuthor
            // 
            this.txtAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAuthor.Location = new System.Drawing.Point(206, 165);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(470, 20);
            this.txtAuthor.TabIndex = 17;
            this.txtAuthor.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtAuthor.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // txtFileVersion
            // 
            this.txtFileVersion.Location = new System.Drawing.Point(206, 139);
            this.txtFileVersion.Name = "txtFileVersion";
            this.txtFileVersion.Size = new System.Drawing.Size(82, 20);
            this.txtFileVersion.TabIndex = 16;
            this.txtFileVersion.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtFileVersion.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileVersion_Validating);
            // 
            // txtProductVersion
            // 
            this.txtProductVersion.Location = new System.Drawing.Point(206, 113);
            this.txtProductVersion.Name = "txtProductVersion";
            this.txtProductVersion.Size = new System.Drawing.Size(82, 20);
            this.txtProductVersion.TabIndex = 15;
            this.txtProductVersion.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtProductVersion.Validating += new System.ComponentModel.CancelEventHandler(this.txtProductVersion_Validating);
            // 
            // txtProductName
            // 
            this.txtProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProductName.Location = new System.Drawing.Point(206, 87);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(470, 20);
            this.txtProductName.TabIndex = 14;
            this.txtProductName.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtProductName.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // txtExecutableLocation
            // 
            this.txtExecutableLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExecutableLocation.Location = new System.Drawing.Point(206, 61);
            this.txtExecutableLocation.Name = "txtExecutableLocation";
            this.txtExecutableLocation.Size = new System.Drawing.Size(470, 20);
            this.txtExecutableLocation.TabIndex = 13;
            this.txtExecutableLocation.TextChanged += new System.EventHandler(this.FillInfo_Change);
            this.txtExecutableLocation.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredField_Validating);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(42, 191);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(62, 20);
            this.kryptonLabel11.TabIndex = 11;
            this.kryptonLabel11.Values.Text = "Summary";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(43, 165);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(48, 20);
            this.kryptonLabel6.TabIndex = 6;
            this.kryptonLabel6.Values.Text = "Author";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(43, 139);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel5.TabIndex = 5;
            this.kryptonLabel5.Values.Text = "File Version";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(44, 113);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(97, 20);
            this.kryptonLabel4.TabIndex = 4;
            this.kryptonLabel4.Values.Text = "Product Version";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(42, 87);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(89, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Values.Text = "Product Name";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(43, 61);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(119, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Executable Location";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(742, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Please fill in information about the product";
            this.kryptonHeader1.Values.Heading = "Product Information";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.Project32x32;
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "Executable files (*.exe)|*.exe";
            this.dlgOpenFile.Title = "Chose EXE file";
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
            // frmProductInformationKrypton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 759);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlProductInformation);
            this.Name = "frmProductInformationKrypton";
            this.Text = "frmProductInformationKrypton";
            ((System.ComponentModel.ISupportInitialize)(this.pnlProductInformation)).EndInit();
            this.pnlProductInformation.ResumeLayout(false);
            this.pnlProductInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
