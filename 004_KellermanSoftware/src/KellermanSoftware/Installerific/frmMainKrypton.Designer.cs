namespace KellermanSoftware.Installerific
{
    partial class frmMainKrypton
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Product Information", 6, 6);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Licensing", 5, 5);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Files", 13, 13);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Web Pages", 14, 14);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Application Information", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Theme", 8, 8);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Welcome", 9, 9);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Licensing", 9, 9);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Destination", 9, 9);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Progress", 9, 9);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Finish", 9, 9);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Pages", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("User Interface", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Build Options", 12, 12);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Digital Signature", 11, 11);
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("Install Options", new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode14,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Portable App Information", 18, 18);
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("Icons", 4, 4);
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Splash", 7, 7);
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Actions", 2, 2);
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("FTP", 10, 10);
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("More Flash Drive Apps", 17, 17);
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Portable", new System.Windows.Forms.TreeNode[] {
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Chocolatey Application Information", 19, 19);
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Author Information", 16, 16);
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("Chocolatey Shortcuts", 21, 21);
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("Chocolatey Dependencies", 22, 22);
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("Chocolatey External Installer", 23, 23);
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("Chocolatey", new System.Windows.Forms.TreeNode[] {
            treeNode24,
            treeNode25,
            treeNode26,
            treeNode27,
            treeNode28});
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("Windows Application Information", 20, 20);
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("Windows Shortcuts", 21, 21);
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("FTP", 10, 10);
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("Windows", new System.Windows.Forms.TreeNode[] {
            treeNode30,
            treeNode31,
            treeNode32});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainKrypton));
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.ribbonMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabProject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupProject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleProject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnNewProject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnOpenProject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnSaveProject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupBuild = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleBuild = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnBuildPortable = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnBuildChocolatey = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnBuildWindowsInstall = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnClear = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupButton3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupHelp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.tripleHelp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnHelp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnAbout = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnRegister = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.splitMain = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.treeMain = new System.Windows.Forms.TreeView();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel1)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel2)).BeginInit();
            this.splitMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.UniqueName = "E0781648D15B4C243EB5DD2F57593D71";
            // 
            // ribbonMain
            // 
            this.ribbonMain.InDesignHelperMode = true;
            this.ribbonMain.Name = "ribbonMain";
            this.ribbonMain.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabProject});
            this.ribbonMain.SelectedContext = null;
            this.ribbonMain.SelectedTab = this.tabProject;
            this.ribbonMain.Size = new System.Drawing.Size(1008, 115);
            this.ribbonMain.TabIndex = 0;
            // 
            // tabProject
            // 
            this.tabProject.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupProject,
            this.groupBuild,
            this.groupHelp});
            this.tabProject.Text = "Project";
            // 
            // groupProject
            // 
            this.groupProject.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleProject});
            this.groupProject.TextLine1 = "Project";
            // 
            // tripleProject
            // 
            this.tripleProject.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnNewProject,
            this.btnOpenProject,
            this.btnSaveProject});
            // 
            // btnNewProject
            // 
            this.btnNewProject.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.NewDocument32x32;
            this.btnNewProject.ImageSmall = global::KellermanSoftware.Installerific.Properties.Resources.NewDocument16x16;
            this.btnNewProject.TextLine1 = "New";
            this.btnNewProject.TextLine2 = "Project";
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.OpenDocument32x32;
            this.btnOpenProject.ImageSmall = global::KellermanSoftware.Installerific.Properties.Resources.OpenDocument16x16;
            this.btnOpenProject.TextLine1 = "Open";
            this.btnOpenProject.TextLine2 = "Project";
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // btnSaveProject
            // 
            this.btnSaveProject.Enabled = false;
            this.btnSaveProject.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.Save32x32;
            this.btnSaveProject.ImageSmall = global::KellermanSoftware.Installerific.Properties.Resources.Save16x16;
            this.btnSaveProject.TextLine1 = "Save";
            this.btnSaveProject.TextLine2 = "Project";
            this.btnSaveProject.Click += new System.EventHandler(this.btnSaveProject_Click);
            // 
            // groupBuild
            // 
            this.groupBuild.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleBuild,
            this.kryptonRibbonGroupTriple1});
            this.groupBuild.TextLine1 = "Build";
            // 
            // tripleBuild
            // 
            this.tripleBuild.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnBuildPortable,
            this.btnBuildChocolatey,
            this.btnBuildWindowsInstall});
            // 
            // btnBuildPortable
            // 
            this.btnBuildPortable.Enabled = false;
            this.btnBuildPortable.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.FlashDrive32x32;
            this.btnBuildPortable.ImageSmall = global::KellermanSoftware.Installerific.Properties.Resources.Gears16x16;
            this.btnBuildPortable.TextLine1 = "Build";
            this.btnBuildPortable.TextLine2 = "Portable";
            this.btnBuildPortable.Click += new System.EventHandler(this.btnBuildPortable_Click);
            // 
            // btnBuildChocolatey
            // 
            this.btnBuildChocolatey.Enabled = false;
            this.btnBuildChocolatey.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.Chocolate32x32;
            this.btnBuildChocolatey.TextLine1 = "Build";
            this.btnBuildChocolatey.TextLine2 = "Chocolatey";
            this.btnBuildChocolatey.Click += new System.EventHandler(this.btnBuildChocolatey_Click);
            // 
            // btnBuildWindowsInstall
            // 
            this.btnBuildWindowsInstall.Enabled = false;
            this.btnBuildWindowsInstall.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.windows32x32;
            this.btnBuildWindowsInstall.TextLine1 = "Build";
            this.btnBuildWindowsInstall.TextLine2 = "Windows Install";
            this.btnBuildWindowsInstall.Click += new System.EventHandler(this.btnBuildWindowsInstall_Click);
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnClear,
            this.kryptonRibbonGroupButton2,
            this.kryptonRibbonGroupButton3});
            // 
            // btnClear
            // 
            this.btnClear.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.Clear32x32;
            this.btnClear.TextLine1 = "Clear All";
            this.btnClear.TextLine2 = "Installs";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // kryptonRibbonGroupButton2
            // 
            this.kryptonRibbonGroupButton2.Visible = false;
            // 
            // kryptonRibbonGroupButton3
            // 
            this.kryptonRibbonGroupButton3.Visible = false;
            // 
            // groupHelp
            // 
            this.groupHelp.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.tripleHelp});
            this.groupHelp.TextLine1 = "Help";
            // 
            // tripleHelp
            // 
            this.tripleHelp.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnHelp,
            this.btnAbout,
            this.btnRegister});
            // 
            // btnHelp
            // 
            this.btnHelp.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.Help32x32;
            this.btnHelp.ImageSmall = global::KellermanSoftware.Installerific.Properties.Resources.Help16x16;
            this.btnHelp.TextLine1 = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.Info32x32;
            this.btnAbout.ImageSmall = global::KellermanSoftware.Installerific.Properties.Resources.Info16x16;
            this.btnAbout.TextLine1 = "About";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.ImageLarge = global::KellermanSoftware.Installerific.Properties.Resources.Unlock32x32;
            this.btnRegister.ImageSmall = global::KellermanSoftware.Installerific.Properties.Resources.Unlock16x16;
            this.btnRegister.TextLine1 = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // splitMain
            // 
            this.splitMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 115);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.treeMain);
            this.splitMain.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.splitMain.Size = new System.Drawing.Size(1008, 560);
            this.splitMain.SplitterDistance = 222;
            this.splitMain.TabIndex = 1;
            this.splitMain.Visible = false;
            // 
            // treeMain
            // 
            this.treeMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMain.ImageIndex = 0;
            this.treeMain.ImageList = this.images;
            this.treeMain.Location = new System.Drawing.Point(0, 0);
            this.treeMain.Name = "treeMain";
            treeNode1.ImageIndex = 6;
            treeNode1.Name = "nodeProductInformation";
            treeNode1.SelectedImageIndex = 6;
            treeNode1.Text = "Product Information";
            treeNode2.ImageIndex = 5;
            treeNode2.Name = "nodeLicensing";
            treeNode2.SelectedImageIndex = 5;
            treeNode2.Text = "Licensing";
            treeNode3.ImageIndex = 13;
            treeNode3.Name = "nodeFiles";
            treeNode3.SelectedImageIndex = 13;
            treeNode3.Text = "Files";
            treeNode4.ImageIndex = 14;
            treeNode4.Name = "nodeWebPages";
            treeNode4.SelectedImageIndex = 14;
            treeNode4.Text = "Web Pages";
            treeNode5.Name = "Node0";
            treeNode5.SelectedImageIndex = 1;
            treeNode5.Text = "Application Information";
            treeNode6.ImageIndex = 8;
            treeNode6.Name = "nodeTheme";
            treeNode6.SelectedImageIndex = 8;
            treeNode6.Text = "Theme";
            treeNode7.ImageIndex = 9;
            treeNode7.Name = "nodeWelcomePage";
            treeNode7.SelectedImageIndex = 9;
            treeNode7.Text = "Welcome";
            treeNode8.ImageIndex = 9;
            treeNode8.Name = "nodeLicensingPage";
            treeNode8.SelectedImageIndex = 9;
            treeNode8.Text = "Licensing";
            treeNode9.ImageIndex = 9;
            treeNode9.Name = "nodeDestinationPage";
            treeNode9.SelectedImageIndex = 9;
            treeNode9.Text = "Destination";
            treeNode10.ImageIndex = 9;
            treeNode10.Name = "nodeProgressPage";
            treeNode10.SelectedImageIndex = 9;
            treeNode10.Text = "Progress";
            treeNode11.ImageIndex = 9;
            treeNode11.Name = "nodeFinishPage";
            treeNode11.SelectedImageIndex = 9;
            treeNode11.Text = "Finish";
            treeNode12.Name = "Node4";
            treeNode12.SelectedImageIndex = 1;
            treeNode12.Text = "Pages";
            treeNode13.Name = "Node3";
            treeNode13.SelectedImageIndex = 1;
            treeNode13.Text = "User Interface";
            treeNode14.ImageIndex = 12;
            treeNode14.Name = "nodeBuildOptions";
            treeNode14.SelectedImageIndex = 12;
            treeNode14.Text = "Build Options";
            treeNode15.ImageIndex = 11;
            treeNode15.Name = "nodeDigitalSignature";
            treeNode15.SelectedImageIndex = 11;
            treeNode15.Text = "Digital Signature";
            treeNode16.Name = "Node13";
            treeNode16.SelectedImageIndex = 1;
            treeNode16.Text = "Install Options";
            treeNode17.ImageIndex = 18;
            treeNode17.Name = "nodePortableAppInformation";
            treeNode17.SelectedImageIndex = 18;
            treeNode17.Text = "Portable App Information";
            treeNode18.ImageIndex = 4;
            treeNode18.Name = "nodeIcons";
            treeNode18.SelectedImageIndex = 4;
            treeNode18.Text = "Icons";
            treeNode19.ImageIndex = 7;
            treeNode19.Name = "nodeSplash";
            treeNode19.SelectedImageIndex = 7;
            treeNode19.Text = "Splash";
            treeNode20.ImageIndex = 2;
            treeNode20.Name = "nodeActions";
            treeNode20.SelectedImageIndex = 2;
            treeNode20.Text = "Actions";
            treeNode21.ImageIndex = 10;
            treeNode21.Name = "nodeFTP";
            treeNode21.SelectedImageIndex = 10;
            treeNode21.Text = "FTP";
            treeNode22.ImageIndex = 17;
            treeNode22.Name = "nodeMoreFlashDriveApps";
            treeNode22.SelectedImageIndex = 17;
            treeNode22.Text = "More Flash Drive Apps";
            treeNode23.Name = "Node0";
            treeNode23.Text = "Portable";
            treeNode24.ImageIndex = 19;
            treeNode24.Name = "nodeChocolateyApplicationInformation";
            treeNode24.SelectedImageIndex = 19;
            treeNode24.Text = "Chocolatey Application Information";
            treeNode25.ImageIndex = 16;
            treeNode25.Name = "nodeChocolateyAuthorInformation";
            treeNode25.SelectedImageIndex = 16;
            treeNode25.Text = "Author Information";
            treeNode26.ImageIndex = 21;
            treeNode26.Name = "nodeChocolateyShortcuts";
            treeNode26.SelectedImageIndex = 21;
            treeNode26.Text = "Chocolatey Shortcuts";
            treeNode27.ImageIndex = 22;
            treeNode27.Name = "nodeChocolateyDependencies";
            treeNode27.SelectedImageIndex = 22;
            treeNode27.Text = "Chocolatey Dependencies";
            treeNode28.ImageIndex = 23;
            treeNode28.Name = "nodeChocolateyExternalInstaller";
            treeNode28.SelectedImageIndex = 23;
            treeNode28.Text = "Chocolatey External Installer";
            treeNode29.Name = "Node0";
            treeNode29.Text = "Chocolatey";
            treeNode30.ImageIndex = 20;
            treeNode30.Name = "nodeWindowsApplicationInformation";
            treeNode30.SelectedImageIndex = 20;
            treeNode30.Text = "Windows Application Information";
            treeNode31.ImageIndex = 21;
            treeNode31.Name = "nodeWindowsShortcuts";
            treeNode31.SelectedImageIndex = 21;
            treeNode31.Text = "Windows Shortcuts";
            treeNode32.ImageIndex = 10;
            treeNode32.Name = "nodeWindowsFTP";
            treeNode32.SelectedImageIndex = 10;
            treeNode32.Text = "FTP";
            treeNode33.Name = "Node0";
            treeNode33.Text = "Windows";
            this.treeMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode16,
            treeNode23,
            treeNode29,
            treeNode33});
            this.treeMain.SelectedImageIndex = 1;
            this.treeMain.Size = new System.Drawing.Size(222, 560);
            this.treeMain.TabIndex = 1;
            this.treeMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMain_AfterSelect);
            // 
            // images
            // 
            this.images.Images.AddRange(global::KellermanSoftware.Installerific.Properties.Resources.BlankImages(24));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "ClosedFolder16x16.png");
            this.images.Images.SetKeyName(1, "OpenFolder16x16.png");
            this.images.Images.SetKeyName(2, "Bolt16x16.png");
            this.images.Images.SetKeyName(3, "Download16x16.png");
            this.images.Images.SetKeyName(4, "Icon16x16.png");
            this.images.Images.SetKeyName(5, "License16x16.png");
            this.images.Images.SetKeyName(6, "Project16x16.png");
            this.images.Images.SetKeyName(7, "Splash16x16.png");
            this.images.Images.SetKeyName(8, "Theme16x16.png");
            this.images.Images.SetKeyName(9, "Page16x16.png");
            this.images.Images.SetKeyName(10, "FTP16x16.png");
            this.images.Images.SetKeyName(11, "Pen16x16.png");
            this.images.Images.SetKeyName(12, "Settings16x16.png");
            this.images.Images.SetKeyName(13, "Files16x16.png");
            this.images.Images.SetKeyName(14, "WebPage16x16.png");
            this.images.Images.SetKeyName(15, "application16x16.png");
            this.images.Images.SetKeyName(16, "author16x16.png");
            this.images.Images.SetKeyName(17, "add16x16.png");
            this.images.Images.SetKeyName(18, "FlashDrive16x16.png");
            this.images.Images.SetKeyName(19, "Chocolate16x16.png");
            this.images.Images.SetKeyName(20, "windows16x16.png");
            this.images.Images.SetKeyName(21, "Shortcut16x16.png");
            this.images.Images.SetKeyName(22, "Branch16x16.png");
            this.images.Images.SetKeyName(23, "Install16x16.png");
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "Installerific files|*Installerific.json";
            // 
            // frmMainKrypton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 675);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.ribbonMain);
            this.Icon = global::KellermanSoftware.Installerific.Properties.Resources.Installerific;
            this.Name = "frmMainKrypton";
            this.Text = "Installerific";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainKrypton_FormClosing);
            this.Load += new System.EventHandler(this.frmMainKrypton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel1)).EndInit();
            this.splitMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon ribbonMain;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabProject;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupProject;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple tripleProject;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnNewProject;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnOpenProject;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnSaveProject;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupBuild;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple tripleBuild;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnBuildPortable;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupHelp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple tripleHelp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnHelp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnAbout;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnRegister;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer splitMain;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.TreeView treeMain;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnBuildChocolatey;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnBuildWindowsInstall;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton btnClear;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton kryptonRibbonGroupButton3;
    }
}
