/*
 * Edits a project's portable auto-update settings: the download URL of the build and the URL of
 * the auto-update file. The constructor loads both URLs from the given ProjectInfo with IsLoading
 * raised. After that, each TextChanged on either box copies both boxes back into that same
 * ProjectInfo. Two Verify buttons check each URL, first by its shape and then over the web, and
 * report through epValidation or a green OK picture. Create writes the download URL and the
 * project's FileVersion as indented JSON to a file the user picks.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
namespace KellermanSoftware.Installerific
{
    public class frmAutoUpdate : KryptonForm, ISubForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The project whose PortableInfo this form reads on load and writes on every later edit.
        /// </summary>
        private global::Installerific.Logic.Entities.ProjectInfo _info;

        public frmAutoUpdate(global::Installerific.Logic.Entities.ProjectInfo info)
        {
            IsLoading = true;
            InitializeComponent();
            _info = info;
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        private void btnVerifyAuto_Click(object sender, EventArgs e)
        {
            // Both the Krypton box and its inner TextBox are cleared, because the early checks
            // flag the outer control and the later ones flag the inner TextBox. Each keeps its own
            // error icon.
            epValidation.SetError(txtAutoUpdateURL, string.Empty);
            epValidation.SetError(txtAutoUpdateURL.TextBox, string.Empty);
            picOkAuto.Visible = false;

            if (string.IsNullOrEmpty(txtAutoUpdateURL.Text))
            {
                epValidation.SetError(txtAutoUpdateURL, "URL cannot be blank if you wish to Auto Update");
                return;
            }

            if (!KellermanSoftware.Common.Validation.IsValidURL(txtAutoUpdateURL.Text))
            {
                epValidation.SetError(txtAutoUpdateURL, "Invalid URL");
                return;
            }

            try
            {
                // The outer catch reports download failures. The inner catch also takes any
                // exception from the checks below, including a null result from deserializing an
                // empty page, which makes auto.DownloadUrl throw.
                string contents = global::Installerific.Logic.WebUtil.DownloadWebPage(txtAutoUpdateURL.Text);

                try
                {
                    global::Installerific.Logic.Entities.AutoUpdate auto = Newtonsoft.Json.JsonConvert.DeserializeObject<global::Installerific.Logic.Entities.AutoUpdate>(contents);

                    if (string.IsNullOrEmpty(auto.DownloadUrl))
                    {
                        epValidation.SetError(txtAutoUpdateURL.TextBox, "DownloadUrl is blank in the Auto Update File");
                        return;
                    }

                    // DownloadUrl must be reachable before FileVersion is checked, so a file
                    // missing both reports only the URL problem.
                    if (!global::Installerific.Logic.WebUtil.WebPageExists(auto.DownloadUrl))
                    {
                        epValidation.SetError(txtAutoUpdateURL.TextBox, "File DownloadUrl does not exist: " + auto.DownloadUrl);
                        return;
                    }

                    if (string.IsNullOrEmpty(auto.FileVersion))
                    {
                        epValidation.SetError(txtAutoUpdateURL.TextBox, "FileVersion is blank in the Auto Update File");
                        return;
                    }

                    // Only the outer error needs clearing here, since the inner TextBox error was
                    // cleared at the start.
                    epValidation.SetError(txtAutoUpdateURL, string.Empty);
                    picOkAuto.Visible = true;
                }
                catch (Exception exDeserializing)
                {
                    epValidation.SetError(txtAutoUpdateURL.TextBox, "Could not deserialize. " + exDeserializing.Message);
                }
            }
            catch (Exception ex)
            {
                epValidation.SetError(txtAutoUpdateURL.TextBox, "Could not download: " + txtAutoUpdateURL.Text + ", " + ex.Message);
            }
        }

        /// <summary>
        /// Expects IsLoading to be true, as the constructor sets it, because each assignment raises
        /// TextChanged and writes the form back into info.
        /// </summary>
        public void FillFormFromInfo(global::Installerific.Logic.Entities.ProjectInfo info)
        {
            txtDownloadURL.Text = info.PortableInfo.PortableDownloadUrl;
            txtAutoUpdateURL.Text = info.PortableInfo.PortableAutoUpdateUrl;
        }

        /// <summary>
        /// Copies both URLs on every change, unvalidated, so unverified text is stored as typed.
        /// </summary>
        public void FillInfoFromForm(global::Installerific.Logic.Entities.ProjectInfo info)
        {
            info.PortableInfo.PortableDownloadUrl = txtDownloadURL.Text;
            info.PortableInfo.PortableAutoUpdateUrl = txtAutoUpdateURL.Text;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            global::Installerific.Logic.Entities.AutoUpdate auto = new global::Installerific.Logic.Entities.AutoUpdate();
            auto.DownloadUrl = txtDownloadURL.Text;
            auto.FileVersion = _info.FileVersion;

            // The default name is the application id followed by AutoUpdate.txt, so an id of DBSCH
            // gives DBSCHAutoUpdate.txt. The file is written only when the dialog returns OK, and
            // WriteAllText replaces any existing file.
            dlgSave.FileName = _info.PortableInfo.PortableApplicationId + "AutoUpdate.txt";

            if (dlgSave.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.File.WriteAllText(dlgSave.FileName, Newtonsoft.Json.JsonConvert.SerializeObject(auto, Newtonsoft.Json.Formatting.Indented));
            }
        }

        private void btnVerifyDownload_Click(object sender, EventArgs e)
        {
            epValidation.SetError(txtDownloadURL, string.Empty);
            picOKDownload.Visible = false;

            if (string.IsNullOrEmpty(txtDownloadURL.Text))
            {
                epValidation.SetError(txtDownloadURL, "URL cannot be blank if you wish to Auto Update");
                return;
            }

            if (!KellermanSoftware.Common.Validation.IsValidURL(txtDownloadURL.Text))
            {
                epValidation.SetError(txtDownloadURL, "Invalid URL");
                return;
            }

            // EndsWith is case-sensitive here, so a URL ending in .PAF.EXE.ZIP is rejected.
            if (!txtDownloadURL.Text.EndsWith(".paf.exe.zip"))
            {
                epValidation.SetError(txtDownloadURL, "URL must end with .paf.exe.zip");
                return;
            }

            // The network check runs last, so a blank, malformed or misnamed URL never triggers a
            // request.
            if (!global::Installerific.Logic.WebUtil.WebPageExists(txtDownloadURL.Text))
            {
                epValidation.SetError(txtDownloadURL, "Download URL does not exist");
                return;
            }

            epValidation.SetError(txtDownloadURL, string.Empty);
            picOKDownload.Visible = true;
        }

        public bool IsLoading { get; set; }
        /// <summary>
        /// Handles TextChanged on both URL boxes.
        /// </summary>
        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds epValidation, so disposing it disposes the ErrorProvider.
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
            this.pnlAutoUpdate = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlHelp = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.grpHelp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.btnVerifyDownload = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.picOKDownload = new System.Windows.Forms.PictureBox();
            this.txtDownloadURL = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.picOkAuto = new System.Windows.Forms.PictureBox();
            this.btnCreate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnVerifyAuto = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtAutoUpdateURL = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.epValidation = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoUpdate)).BeginInit();
            this.pnlAutoUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHelp)).BeginInit();
            this.pnlHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpHelp.Panel)).BeginInit();
            this.grpHelp.Panel.SuspendLayout();
            this.grpHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOKDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkAuto)).BeginInit();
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
            this.pnlHeader.Size = new System.Drawing.Size(856, 55);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(836, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Specify the URL for the Auto Update file";
            this.kryptonHeader1.Values.Heading = "Auto Update";
            this.kryptonHeader1.Values.Image = global::KellermanSoftware.Installerific.Properties.Resources.Download32x32;
            // 
            // pnlAutoUpdate
            // 
            this.pnlAutoUpdate.Controls.Add(this.pnlHelp);
            this.pnlAutoUpdate.Controls.Add(this.kryptonGroupBox1);
            this.pnlAutoUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAutoUpdate.Location = new System.Drawing.Point(0, 55);
            this.pnlAutoUpdate.Name = "pnlAutoUpdate";
            this.pnlAutoUpdate.Padding = new System.Windows.Forms.Padding(10);
            this.pnlAutoUpdate.Size = new System.Drawing.Size(856, 504);
            this.pnlAutoUpdate.TabIndex = 1;
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.grpHelp);
            this.pnlHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHelp.Location = new System.Drawing.Point(10, 154);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(836, 340);
            this.pnlHelp.TabIndex = 1;
            // 
            // grpHelp
            // 
            this.grpHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpHelp.Location = new System.Drawing.Point(0, 0);
            this.grpHelp.Name = "grpHelp";
            // 
            // grpHelp.Panel
            // 
            this.grpHelp.Panel.AutoScroll = true;
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel10);
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel9);
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel8);
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel7);
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel6);
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel5);
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel4);
            this.grpHelp.Panel.Controls.Add(this.kryptonLabel3);
            this.grpHelp.Size = new System.Drawing.Size(836, 340);
            this.grpHelp.TabIndex = 0;
            this.grpHelp.Values.Heading = "Steps";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(14, 198);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(185, 20);
            this.kryptonLabel10.TabIndex = 7;
            this.kryptonLabel10.Values.Text = "8.  Click Verify Auto Update URL";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(14, 172);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(301, 20);
            this.kryptonLabel9.TabIndex = 6;
            this.kryptonLabel9.Values.Text = "7.  Upload the AutoUpdate.txt file to your web server.  ";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(14, 94);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(256, 20);
            this.kryptonLabel8.TabIndex = 5;
            this.kryptonLabel8.Values.Text = "4.  Upload the paf.exe file to your web server.  ";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(14, 146);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(199, 20);
            this.kryptonLabel7.TabIndex = 4;
            this.kryptonLabel7.Values.Text = "6.  Click Create AutoUpdate.txt File";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(14, 120);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(192, 20);
            this.kryptonLabel6.TabIndex = 3;
            this.kryptonLabel6.Values.Text = "5.  Click the Verify Download URL";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(14, 68);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(111, 20);
            this.kryptonLabel5.TabIndex = 2;
            this.kryptonLabel5.Values.Text = "3.  Perform a Build";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(14, 42);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(752, 20);
            this.kryptonLabel4.TabIndex = 1;
            this.kryptonLabel4.Values.ExtraText = "Example: http://www.downloads.example/downloads/DBSCH/DatabaseSearcherAutoUpdat" +
    "e.txt";
            this.kryptonLabel4.Values.Text = "2.  Specify the URL for the Auto Update";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(14, 16);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(747, 20);
            this.kryptonLabel3.TabIndex = 0;
            this.kryptonLabel3.Values.ExtraText = "Example: http://www.downloads.example/downloads/DBSCH/DatabaseSearcher.paf.exe." +
    "zip";
            this.kryptonLabel3.Values.Text = "1.  Specify the download URL for the build. ";
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnVerifyDownload);
            this.kryptonGroupBox1.Panel.Controls.Add(this.picOKDownload);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtDownloadURL);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.picOkAuto);
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnCreate);
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnVerifyAuto);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtAutoUpdateURL);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(836, 144);
            this.kryptonGroupBox1.TabIndex = 0;
            this.kryptonGroupBox1.Values.Heading = "Auto Update Options";
            // 
            // btnVerifyDownload
            // 
            this.btnVerifyDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVerifyDownload.Location = new System.Drawing.Point(765, 14);
            this.btnVerifyDownload.Name = "btnVerifyDownload";
            this.btnVerifyDownload.Size = new System.Drawing.Size(61, 25);
            this.btnVerifyDownload.TabIndex = 8;
            this.btnVerifyDownload.Values.Text = "Verify";
            this.btnVerifyDownload.Click += new System.EventHandler(this.btnVerifyDownload_Click);
            // 
            // picOKDownload
            // 
            this.picOKDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOKDownload.BackColor = System.Drawing.Color.Transparent;
            this.picOKDownload.Image = global::KellermanSoftware.Installerific.Properties.Resources.button_ok;
            this.picOKDownload.Location = new System.Drawing.Point(738, 16);
            this.picOKDownload.Name = "picOKDownload";
            this.picOKDownload.Size = new System.Drawing.Size(21, 23);
            this.picOKDownload.TabIndex = 7;
            this.picOKDownload.TabStop = false;
            this.picOKDownload.Visible = false;
            // 
            // txtDownloadURL
            // 
            this.txtDownloadURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDownloadURL.Location = new System.Drawing.Point(218, 19);
            this.txtDownloadURL.Name = "txtDownloadURL";
            this.txtDownloadURL.Size = new System.Drawing.Size(514, 20);
            this.txtDownloadURL.TabIndex = 6;
            this.txtDownloadURL.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(13, 19);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(167, 20);
            this.kryptonLabel2.TabIndex = 5;
            this.kryptonLabel2.Values.Text = "Download URL (*.paf.exe.zip)";
            // 
            // picOkAuto
            // 
            this.picOkAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOkAuto.BackColor = System.Drawing.Color.Transparent;
            this.picOkAuto.Image = global::KellermanSoftware.Installerific.Properties.Resources.button_ok;
            this.picOkAuto.Location = new System.Drawing.Point(738, 83);
            this.picOkAuto.Name = "picOkAuto";
            this.picOkAuto.Size = new System.Drawing.Size(21, 23);
            this.picOkAuto.TabIndex = 4;
            this.picOkAuto.TabStop = false;
            this.picOkAuto.Visible = false;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(218, 45);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(174, 25);
            this.btnCreate.TabIndex = 3;
            this.btnCreate.Values.Text = "Create AutoUpdate.txt File...";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnVerifyAuto
            // 
            this.btnVerifyAuto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVerifyAuto.Location = new System.Drawing.Point(765, 81);
            this.btnVerifyAuto.Name = "btnVerifyAuto";
            this.btnVerifyAuto.Size = new System.Drawing.Size(61, 25);
            this.btnVerifyAuto.TabIndex = 2;
            this.btnVerifyAuto.Values.Text = "Verify";
            this.btnVerifyAuto.Click += new System.EventHandler(this.btnVerifyAuto_Click);
            // 
            // txtAutoUpdateURL
            // 
            this.txtAutoUpdateURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAutoUpdateURL.Location = new System.Drawing.Point(218, 86);
            this.txtAutoUpdateURL.Name = "txtAutoUpdateURL";
            this.txtAutoUpdateURL.Size = new System.Drawing.Size(514, 20);
            this.txtAutoUpdateURL.TabIndex = 1;
            this.txtAutoUpdateURL.TextChanged += new System.EventHandler(this.FillInfo_Change);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(13, 86);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(199, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Auto Update URL (AutoUpdate.txt)";
            // 
            // dlgSave
            // 
            this.dlgSave.DefaultExt = "txt";
            this.dlgSave.FileName = "AutoUpdate.txt";
            this.dlgSave.Filter = "Text Files (*.txt)|*.txt";
            this.dlgSave.Title = "Create An Auto Update File";
            // 
            // epValidation
            // 
            this.epValidation.ContainerControl = this;
            // 
            // frmAutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 559);
            this.Controls.Add(this.pnlAutoUpdate);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmAutoUpdate";
            this.Text = "frmAutoUpdate";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoUpdate)).EndInit();
            this.pnlAutoUpdate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHelp)).EndInit();
            this.pnlHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpHelp.Panel)).EndInit();
            this.grpHelp.Panel.ResumeLayout(false);
            this.grpHelp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpHelp)).EndInit();
            this.grpHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOKDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOkAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel pnlAutoUpdate;
        private KryptonGroupBox kryptonGroupBox1;
        private System.Windows.Forms.PictureBox picOkAuto;
        private KryptonButton btnCreate;
        private KryptonButton btnVerifyAuto;
        private KryptonTextBox txtAutoUpdateURL;
        private KryptonLabel kryptonLabel1;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        /// <summary>
        /// Attached to the form. Errors set on txtAutoUpdateURL and on its inner TextBox show as
        /// separate icons.
        /// </summary>
        private System.Windows.Forms.ErrorProvider epValidation;
        private KryptonTextBox txtDownloadURL;
        private KryptonLabel kryptonLabel2;
        private System.Windows.Forms.PictureBox picOKDownload;
        private KryptonButton btnVerifyDownload;
        private KryptonPanel pnlHelp;
        private KryptonGroupBox grpHelp;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel10;
        private KryptonLabel kryptonLabel9;
        private KryptonLabel kryptonLabel8;
        private KryptonLabel kryptonLabel7;
    }
    #endregion
}
