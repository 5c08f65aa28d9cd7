/*
 * Collects a project name and a parent folder. The constructor prefills the name from the
 * ProjectInfo and the folder from Util.GetDefaultProjectDirectory, and Browse can replace the
 * folder. OK validates both before writing them into the same ProjectInfo. Cancel or closing the
 * window writes nothing, so only an OK result means the ProjectInfo was changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Asks for the new project's name and the folder it is created in. OK stores the name and the
    /// project folder (a folder of that name inside the chosen one) in the ProjectInfo passed in.
    /// </summary>
    public class frmNewProjectKrypton : KryptonForm
    {
        private readonly ProjectInfo _info;
        private IContainer components;
        private KryptonPanel pnlNewProject;
        private KryptonLabel lblProjectName;
        private KryptonTextBox txtProjectName;
        private KryptonLabel lblLocation;
        private KryptonTextBox txtLocation;
        private KryptonButton btnBrowse;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;
        private ErrorProvider epValidation;
        private FolderBrowserDialog dlgFolder;

        public frmNewProjectKrypton(ProjectInfo info)
        {
            _info = info;
            InitializeComponent();
            txtProjectName.Text = info.ProjectName;
            txtLocation.Text = Util.GetDefaultProjectDirectory();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Opens the folder dialog at the current text; if the user cancels, the box keeps its
            // text.
            dlgFolder.SelectedPath = txtLocation.Text;
            if (dlgFolder.ShowDialog(this) == DialogResult.OK)
            {
                txtLocation.Text = dlgFolder.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both errors are set before the check, so an empty name and an empty location are
            // flagged together, and a filled field clears an earlier error.
            epValidation.SetError(txtProjectName, string.IsNullOrWhiteSpace(txtProjectName.Text) ? "Project name is required" : string.Empty);
            epValidation.SetError(txtLocation, string.IsNullOrWhiteSpace(txtLocation.Text) ? "Location is required" : string.Empty);
            if (string.IsNullOrWhiteSpace(txtProjectName.Text) || string.IsNullOrWhiteSpace(txtLocation.Text))
            {
                // Leaving DialogResult unset keeps the dialog open. btnOK has no DialogResult of
                // its own, so pressing Enter through AcceptButton also passes through this check.
                return;
            }

            _info.ProjectName = txtProjectName.Text.Trim();
            // The trimmed name becomes a subfolder of the trimmed location: " MyApp " with
            // "C:\Projects " gives ProjectName "MyApp" and ProjectDirectory "C:\Projects\MyApp".
            _info.ProjectDirectory = Path.Combine(txtLocation.Text.Trim(), _info.ProjectName);
            DialogResult = DialogResult.OK;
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
            this.pnlNewProject = new KryptonPanel();
            this.lblProjectName = new KryptonLabel();
            this.txtProjectName = new KryptonTextBox();
            this.lblLocation = new KryptonLabel();
            this.txtLocation = new KryptonTextBox();
            this.btnBrowse = new KryptonButton();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.epValidation = new ErrorProvider(this.components);
            this.dlgFolder = new FolderBrowserDialog();
            ((ISupportInitialize)(this.pnlNewProject)).BeginInit();
            this.pnlNewProject.SuspendLayout();
            ((ISupportInitialize)(this.epValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNewProject
            // 
            this.pnlNewProject.Controls.Add(this.lblProjectName);
            this.pnlNewProject.Controls.Add(this.txtProjectName);
            this.pnlNewProject.Controls.Add(this.lblLocation);
            this.pnlNewProject.Controls.Add(this.txtLocation);
            this.pnlNewProject.Controls.Add(this.btnBrowse);
            this.pnlNewProject.Controls.Add(this.btnOK);
            this.pnlNewProject.Controls.Add(this.btnCancel);
            this.pnlNewProject.Dock = DockStyle.Fill;
            this.pnlNewProject.Name = "pnlNewProject";
            this.pnlNewProject.TabIndex = 0;
            // 
            // lblProjectName
            // 
            this.lblProjectName.Location = new Point(20, 22);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.TabIndex = 0;
            this.lblProjectName.Values.Text = "Project Name *";
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new Point(130, 20);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new Size(360, 20);
            this.txtProjectName.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new Point(20, 50);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Values.Text = "Location *";
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new Point(130, 48);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new Size(360, 20);
            this.txtLocation.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(500, 46);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(90, 25);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Values.Text = "Browse...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(404, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Values.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(500, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(90, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // frmNewProjectKrypton
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(610, 130);
            this.Controls.Add(this.pnlNewProject);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewProjectKrypton";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Project";
            ((ISupportInitialize)(this.pnlNewProject)).EndInit();
            this.pnlNewProject.ResumeLayout(false);
            this.pnlNewProject.PerformLayout();
            ((ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
