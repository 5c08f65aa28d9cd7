/*
 * Shows and edits a project's launch options and launch actions. The wipe checkbox and
 * command-line box are loaded once by FillFormFromInfo and copied back by FillInfo_Change on every
 * change after loading. The two grids are bound through BindingSources to the project's own action
 * lists, so edits and detected actions land there without any copy step. Detect Actions opens a
 * dialog whose results replace both lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic;
using Installerific.Logic.Entities;
using Microsoft.Win32;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Sub-form for launch actions. The grids edit the project's action lists in place, while the
    /// wipe and command-line options are copied through FillInfoFromForm.
    /// </summary>
    public class frmActions : KryptonForm, ISubForm
    {
        /// <summary>
        /// The project being edited; its PortableInfo lists are bound directly, so grid edits
        /// change it immediately.
        /// </summary>
        private readonly ProjectInfo _info;
        /// <summary>
        /// Wraps the project's file-system action list; both the grid and DetectActions_Click add
        /// and remove rows through it.
        /// </summary>
        private readonly BindingSource _fileSystemActionBindingSource = new BindingSource();
        private readonly BindingSource _registryActionBindingSource = new BindingSource();
        /// <summary>
        /// Being public, outside code can set it around FillFormFromInfo, as the constructor does,
        /// to keep the change events from writing back.
        /// </summary>
        public bool IsLoading { get; set; }

        private System.ComponentModel.IContainer components = null;
        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel pnlActions;
        private KryptonPanel pnlOptions;
        private KryptonPanel pnlActionList;
        private KryptonGroupBox kryptonGroupBox2;
        private KryptonDataGridView grdFileSystemActions;
        private KryptonGroupBox kryptonGroupBox1;
        private KryptonCheckBox chkWipe;
        private KryptonSplitContainer splitContainer;
        private KryptonPanel pnlHelp;
        private KryptonGroupBox kryptonGroupBox3;
        private KryptonLabel kryptonLabel7;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel11;
        private KryptonLabel kryptonLabel10;
        private KryptonLabel kryptonLabel9;
        private KryptonLabel kryptonLabel8;
        private KryptonLabel commandLineLabel;
        private KryptonTextBox txtCommandLine;
        private KryptonButton btnDetectActions;
        private KryptonDataGridViewComboBoxColumn fileSytemCategoryColumn;
        private KryptonDataGridViewTextBoxColumn fileSystemSourceColumn;
        private KryptonDataGridViewTextBoxColumn fileSystemDestinationColumn;
        private KryptonSplitContainer actionSplitContainer;
        private KryptonDataGridView grdRegistryActions;
        private KryptonDataGridViewComboBoxColumn registryCategoryColumn;
        private KryptonDataGridViewTextBoxColumn registryLocationColumn;
        private KryptonDataGridViewComboBoxColumn registryValueTypeColumn;
        private KryptonDataGridViewTextBoxColumn registryValueColumn;

        public frmActions(ProjectInfo info)
        {
            // IsLoading stays true while the controls are filled from the project, so the
            // CheckedChanged and TextChanged events fired by FillFormFromInfo do not write the
            // same values straight back.
            IsLoading = true;
            _info = info;
            // Must run before FillFormFromInfo, because it creates chkWipe and txtCommandLine and
            // hooks their change events to FillInfo_Change.
            InitializeComponent();
            FillFormFromInfo(_info);
            IsLoading = false;

            // The ListChanged handlers are attached before DataSource is assigned, so they also
            // see the reset raised when the lists are bound.
            _fileSystemActionBindingSource.ListChanged += BindingSource_ListChanged;
            _fileSystemActionBindingSource.DataSource = _info.PortableInfo.FileSystemActions;
            _registryActionBindingSource.ListChanged += BindingSource_ListChanged;
            _registryActionBindingSource.DataSource = _info.PortableInfo.RegistryActions;
            // Runs after both DataSources are set, so the grids bind to binding sources that
            // already hold the project's lists.
            InitializeFileSystemActionGridView();
            InitializeRegistryActionGridView();      
        }

        public void FillFormFromInfo(ProjectInfo info)
        {
            // Setting Checked raises CheckedChanged only when the value actually differs.
            chkWipe.Checked = info.PortableInfo.Wipe;
            txtCommandLine.Text = info.PortableInfo.CommandLineParameters;
        }

        /// <summary>
        /// Copies only the two option values; the action lists need no copying because the grids
        /// edit them in place.
        /// </summary>
        public void FillInfoFromForm(ProjectInfo info)
        {
            info.PortableInfo.Wipe = chkWipe.Checked;
            info.PortableInfo.CommandLineParameters = txtCommandLine.Text;
        }

        /// <summary>
        /// Shared handler for the wipe checkbox and the command-line box; it copies both values to
        /// the project on any change once loading is over.
        /// </summary>
        public void FillInfo_Change(object sender, EventArgs e)
        {
            // Blocks the write-back during the constructor's initial fill.
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

		/// <summary>
		/// Only deletions mark the project dirty here; additions and cell edits are not flagged by
		/// this handler.
		/// </summary>
		private void BindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
                _info.PortableInfo.IsDirty = true;
        }

        private void DetectActions_Click(object sender, EventArgs e)
        {
            // The dialog is disposed only after its FileSystemActions and RegistryActions have
            // been read inside this block.
            using (var frm = new frmDetectActions(_info))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Detection replaces the existing actions rather than merging with them. Both
                    // lists are cleared only when the dialog returns OK, so cancelling keeps the
                    // current actions.
                    _fileSystemActionBindingSource.Clear();
                    _registryActionBindingSource.Clear();

                    // Adding through the binding sources writes into the project's own action
                    // lists, because those lists are the data sources.
                    foreach (var action in frm.FileSystemActions)
                        _fileSystemActionBindingSource.Add(action);

                    // Each Add raises ItemAdded, which BindingSource_ListChanged ignores.
                    foreach (var action in frm.RegistryActions)
                        _registryActionBindingSource.Add(action);

                }
            }
        }

        private void InitializeFileSystemActionGridView()
        {
            // With AutoGenerateColumns off, only the designer columns are shown, bound through
            // their DataPropertyName.
            grdFileSystemActions.AutoGenerateColumns = false;
            // Setting the column ValueType to the enum type lets the grid convert between the enum
            // name strings shown in the drop-down and the bound enum property.
            fileSytemCategoryColumn.ValueType = typeof(FileSystemActionCategory);
            // The drop-down items are the enum names as strings, and the column's enum ValueType
            // maps them to the bound Category values.
            fileSytemCategoryColumn.Items.AddRange(Enum.GetNames(typeof(FileSystemActionCategory)));
            // Items are filled before DataSource is set, so bound values already have matching
            // entries in the combo cells when rows are created.
            grdFileSystemActions.DataSource = _fileSystemActionBindingSource;
        }

        private void InitializeRegistryActionGridView()
        {
            grdRegistryActions.AutoGenerateColumns = false;
            registryCategoryColumn.ValueType = typeof(RegistryActionCategory);
            registryCategoryColumn.Items.AddRange(Enum.GetNames(typeof(RegistryActionCategory)));
            // Lets the Value Type drop-down convert between the sorted name strings and the bound
            // RegistryValueKind property.
            registryValueTypeColumn.ValueType = typeof(RegistryValueKind);

            // Unknown is dropped so it can never be picked in the grid, and the names are sorted
            // alphabetically rather than in enum value order, so the list order does not follow
            // the numeric values.
            var valueTypes = Enum.GetNames(typeof(RegistryValueKind)).Where(type => type != RegistryValueKind.Unknown.ToString()).OrderBy(type => type).ToArray();
            
            // With the alphabetical order, Binary appears before String even though String has the
            // lower numeric value.
            registryValueTypeColumn.Items.AddRange(valueTypes);
            grdRegistryActions.DataSource = _registryActionBindingSource;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch does not run
            // here, and the child controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header on top, then the options group, then a horizontal split with
        /// both grids above the variable help labels. This method is also where Detect Actions gets
        /// its click handler and where both option controls get FillInfo_Change.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new KryptonPanel();
            this.kryptonHeader1 = new KryptonHeader();
            this.pnlActions = new KryptonPanel();
            this.splitContainer = new KryptonSplitContainer();
            this.pnlActionList = new KryptonPanel();
            this.kryptonGroupBox2 = new KryptonGroupBox();
            this.actionSplitContainer = new KryptonSplitContainer();
            this.grdFileSystemActions = new KryptonDataGridView();
            this.fileSytemCategoryColumn = new KryptonDataGridViewComboBoxColumn();
            this.fileSystemSourceColumn = new KryptonDataGridViewTextBoxColumn();
            this.fileSystemDestinationColumn = new KryptonDataGridViewTextBoxColumn();
            this.grdRegistryActions = new KryptonDataGridView();
            this.registryCategoryColumn = new KryptonDataGridViewComboBoxColumn();
            this.registryLocationColumn = new KryptonDataGridViewTextBoxColumn();
            this.registryValueTypeColumn = new KryptonDataGridViewComboBoxColumn();
            this.registryValueColumn = new KryptonDataGridViewTextBoxColumn();
            this.btnDetectActions = new KryptonButton();
            this.pnlHelp = new KryptonPanel();
            this.kryptonGroupBox3 = new KryptonGroupBox();
            this.kryptonLabel11 = new KryptonLabel();
            this.kryptonLabel10 = new KryptonLabel();
            this.kryptonLabel9 = new KryptonLabel();
            this.kryptonLabel8 = new KryptonLabel();
            this.kryptonLabel7 = new KryptonLabel();
            this.kryptonLabel6 = new KryptonLabel();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.pnlOptions = new KryptonPanel();
            this.kryptonGroupBox1 = new KryptonGroupBox();
            this.txtCommandLine = new KryptonTextBox();
            this.commandLineLabel = new KryptonLabel();
            this.chkWipe = new KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlActions)).BeginInit();
            this.pnlActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).BeginInit();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlActionList)).BeginInit();
            this.pnlActionList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitContainer.Panel1)).BeginInit();
            this.actionSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitContainer.Panel2)).BeginInit();
            this.actionSplitContainer.Panel2.SuspendLayout();
            this.actionSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFileSystemActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRegistryActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHelp)).BeginInit();
            this.pnlHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).BeginInit();
            this.kryptonGroupBox3.Panel.SuspendLayout();
            this.kryptonGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptions)).BeginInit();
            this.pnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(10);
            this.pnlHeader.Size = new System.Drawing.Size(1008, 53);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(988, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Advanced options for launching and installing";
            this.kryptonHeader1.Values.Heading = "Actions";
            this.kryptonHeader1.Values.Image = Properties.Resources.Bolt32x32;
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.splitContainer);
            this.pnlActions.Controls.Add(this.pnlOptions);
            this.pnlActions.Dock = DockStyle.Fill;
            this.pnlActions.Location = new System.Drawing.Point(0, 53);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(1008, 650);
            this.pnlActions.TabIndex = 1;
            // 
            // splitContainer
            // 
            this.splitContainer.Cursor = Cursors.Default;
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 115);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.pnlActionList);
            this.splitContainer.Panel2.Controls.Add(this.pnlHelp);
            this.splitContainer.SeparatorStyle = SeparatorStyle.HighProfile;
            this.splitContainer.Size = new System.Drawing.Size(1008, 535);
            this.splitContainer.SplitterDistance = 254;
            this.splitContainer.TabIndex = 3;
            // 
            // pnlActionList
            // 
            this.pnlActionList.Controls.Add(this.kryptonGroupBox2);
            this.pnlActionList.Dock = DockStyle.Fill;
            this.pnlActionList.Location = new System.Drawing.Point(0, 0);
            this.pnlActionList.Name = "pnlActionList";
            this.pnlActionList.Padding = new Padding(10);
            this.pnlActionList.Size = new System.Drawing.Size(1008, 254);
            this.pnlActionList.TabIndex = 1;
            // 
            // kryptonGroupBox2
            // 
            this.kryptonGroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonGroupBox2.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            this.kryptonGroupBox2.Panel.AutoScroll = true;
            this.kryptonGroupBox2.Panel.Controls.Add(this.actionSplitContainer);
            this.kryptonGroupBox2.Panel.Controls.Add(this.btnDetectActions);
            this.kryptonGroupBox2.Panel.Padding = new Padding(10);
            this.kryptonGroupBox2.Size = new System.Drawing.Size(988, 236);
            this.kryptonGroupBox2.TabIndex = 0;
            this.kryptonGroupBox2.Values.Heading = "Launch Action List";
            // 
            // actionSplitContainer
            // 
            this.actionSplitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.actionSplitContainer.Cursor = Cursors.Default;
            this.actionSplitContainer.IsSplitterFixed = true;
            this.actionSplitContainer.Location = new System.Drawing.Point(12, 42);
            this.actionSplitContainer.Margin = new Padding(2);
            this.actionSplitContainer.Name = "actionSplitContainer";
            this.actionSplitContainer.Orientation = Orientation.Horizontal;
            this.actionSplitContainer.Panel1.Controls.Add(this.grdFileSystemActions);
            this.actionSplitContainer.Panel2.Controls.Add(this.grdRegistryActions);
            this.actionSplitContainer.Size = new System.Drawing.Size(962, 154);
            this.actionSplitContainer.SplitterDistance = 77;
            this.actionSplitContainer.SplitterWidth = 15;
            this.actionSplitContainer.TabIndex = 2;
            // 
            // grdFileSystemActions
            // 
            this.grdFileSystemActions.AllowUserToOrderColumns = true;
            this.grdFileSystemActions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdFileSystemActions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFileSystemActions.Columns.AddRange(new DataGridViewColumn[] {
            this.fileSytemCategoryColumn,
            this.fileSystemSourceColumn,
            this.fileSystemDestinationColumn});
            this.grdFileSystemActions.Dock = DockStyle.Fill;
            this.grdFileSystemActions.Location = new System.Drawing.Point(0, 0);
            this.grdFileSystemActions.Name = "grdFileSystemActions";
            this.grdFileSystemActions.Size = new System.Drawing.Size(962, 77);
            this.grdFileSystemActions.TabIndex = 1;
            // 
            // fileSytemCategoryColumn
            // 
            this.fileSytemCategoryColumn.DataPropertyName = "Category";
            this.fileSytemCategoryColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fileSytemCategoryColumn.DropDownWidth = 121;
            this.fileSytemCategoryColumn.HeaderText = "Category";
            this.fileSytemCategoryColumn.Name = "fileSytemCategoryColumn";
            this.fileSytemCategoryColumn.Width = 307;
            // 
            // fileSystemSourceColumn
            // 
            this.fileSystemSourceColumn.DataPropertyName = "Source";
            this.fileSystemSourceColumn.HeaderText = "PC";
            this.fileSystemSourceColumn.Name = "fileSystemSourceColumn";
            this.fileSystemSourceColumn.Width = 307;
            // 
            // fileSystemDestinationColumn
            // 
            this.fileSystemDestinationColumn.DataPropertyName = "Destination";
            this.fileSystemDestinationColumn.HeaderText = "Flash Drive";
            this.fileSystemDestinationColumn.Name = "fileSystemDestinationColumn";
            this.fileSystemDestinationColumn.Width = 307;
            // 
            // grdRegistryActions
            // 
            this.grdRegistryActions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdRegistryActions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRegistryActions.Columns.AddRange(new DataGridViewColumn[] {
            this.registryCategoryColumn,
            this.registryLocationColumn,
            this.registryValueTypeColumn,
            this.registryValueColumn});
            this.grdRegistryActions.Dock = DockStyle.Fill;
            this.grdRegistryActions.Location = new System.Drawing.Point(0, 0);
            this.grdRegistryActions.Margin = new Padding(2);
            this.grdRegistryActions.Name = "grdRegistryActions";
            this.grdRegistryActions.RowTemplate.Height = 24;
            this.grdRegistryActions.Size = new System.Drawing.Size(962, 62);
            this.grdRegistryActions.TabIndex = 0;
            // 
            // registryCategoryColumn
            // 
            this.registryCategoryColumn.DataPropertyName = "Category";
            this.registryCategoryColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.registryCategoryColumn.DropDownWidth = 121;
            this.registryCategoryColumn.HeaderText = "Category";
            this.registryCategoryColumn.Name = "registryCategoryColumn";
            this.registryCategoryColumn.Width = 230;
            // 
            // registryLocationColumn
            // 
            this.registryLocationColumn.DataPropertyName = "Location";
            this.registryLocationColumn.HeaderText = "Registry Location";
            this.registryLocationColumn.Name = "registryLocationColumn";
            this.registryLocationColumn.Width = 231;
            // 
            // registryValueTypeColumn
            // 
            this.registryValueTypeColumn.DataPropertyName = "ValueType";
            this.registryValueTypeColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.registryValueTypeColumn.DropDownWidth = 121;
            this.registryValueTypeColumn.HeaderText = "Value Type";
            this.registryValueTypeColumn.Name = "registryValueTypeColumn";
            this.registryValueTypeColumn.Resizable = DataGridViewTriState.True;
            this.registryValueTypeColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.registryValueTypeColumn.Width = 230;
            // 
            // registryValueColumn
            // 
            this.registryValueColumn.DataPropertyName = "Value";
            this.registryValueColumn.HeaderText = "Value";
            this.registryValueColumn.Name = "registryValueColumn";
            this.registryValueColumn.Width = 230;
            // 
            // btnDetectActions
            // 
            this.btnDetectActions.Location = new System.Drawing.Point(12, 12);
            this.btnDetectActions.Margin = new Padding(2);
            this.btnDetectActions.Name = "btnDetectActions";
            this.btnDetectActions.Size = new System.Drawing.Size(90, 25);
            this.btnDetectActions.TabIndex = 0;
            this.btnDetectActions.Values.Text = "Detect Actions";
            this.btnDetectActions.Click += new EventHandler(this.DetectActions_Click);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.kryptonGroupBox3);
            this.pnlHelp.Dock = DockStyle.Fill;
            this.pnlHelp.Location = new System.Drawing.Point(0, 0);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Padding = new Padding(10);
            this.pnlHelp.Size = new System.Drawing.Size(1008, 276);
            this.pnlHelp.TabIndex = 2;
            // 
            // kryptonGroupBox3
            // 
            this.kryptonGroupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonGroupBox3.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroupBox3.Name = "kryptonGroupBox3";
            this.kryptonGroupBox3.Panel.AutoScroll = true;
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonGroupBox3.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonGroupBox3.Size = new System.Drawing.Size(988, 256);
            this.kryptonGroupBox3.TabIndex = 0;
            this.kryptonGroupBox3.Values.Heading = "Variables";
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(13, 272);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(464, 20);
            this.kryptonLabel11.TabIndex = 10;
            this.kryptonLabel11.Values.ExtraText = "Example: F:\\Documents\\Videos";
            this.kryptonLabel11.Values.Text = "%PortableVideos% - The Portable Videos Directory.";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(13, 246);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(482, 20);
            this.kryptonLabel10.TabIndex = 9;
            this.kryptonLabel10.Values.ExtraText = "Example: F:\\Documents\\Pictures";
            this.kryptonLabel10.Values.Text = "%PortablePictures% - The Portable Pictures Directory.";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(13, 220);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(449, 20);
            this.kryptonLabel9.TabIndex = 8;
            this.kryptonLabel9.Values.ExtraText = "Example: F:\\Documents\\Music";
            this.kryptonLabel9.Values.Text = "%PortableMusic% - The Portable Music Directory.";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(13, 194);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(477, 20);
            this.kryptonLabel8.TabIndex = 7;
            this.kryptonLabel8.Values.ExtraText = "Example:  F:\\Documents";
            this.kryptonLabel8.Values.Text = "%PortableDocuments% - The Portable Documents Directory.";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(13, 168);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(686, 20);
            this.kryptonLabel7.TabIndex = 6;
            this.kryptonLabel7.Values.ExtraText = "Example: F:\\PortableApps\\DatabaseSearcherPortable\\app";
            this.kryptonLabel7.Values.Text = "%PortableAppDir% - The application directory for the application.";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(13, 142);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(721, 20);
            this.kryptonLabel6.TabIndex = 5;
            this.kryptonLabel6.Values.ExtraText = "Example: F:\\PortableApps\\DatabaseSearcherPortable\\data";
            this.kryptonLabel6.Values.Text = "%PortableDataDir% The portable app data directory for the application.";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(13, 116);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(593, 20);
            this.kryptonLabel5.TabIndex = 4;
            this.kryptonLabel5.Values.ExtraText = "Example: C:\\Users\\jsmith\\Pictures";
            this.kryptonLabel5.Values.Text = "%MyPictures% - The Windows My Pictures directory for the current user.";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(13, 90);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(560, 20);
            this.kryptonLabel4.TabIndex = 3;
            this.kryptonLabel4.Values.ExtraText = "Example: C:\\Users\\jsmith\\Music";
            this.kryptonLabel4.Values.Text = "%MyMusic% - The Windows My Music directory for the current user.";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(13, 64);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(630, 20);
            this.kryptonLabel3.TabIndex = 2;
            this.kryptonLabel3.Values.ExtraText = "Example: C:\\Users\\jsmith\\Documents";
            this.kryptonLabel3.Values.Text = "%MyDocuments% - The Windows Documents directory for the current user.";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(13, 38);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(723, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Values.ExtraText = "Example: C:\\Users\\jsmith\\AppData\\Local";
            this.kryptonLabel2.Values.Text = "%LocalApplicationData% - Windows Local Application Data Directory for the current user.";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(13, 12);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(737, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.ExtraText = "Example: C:\\Users\\jsmith\\AppData\\Roaming";
            this.kryptonLabel1.Values.Text = "%ApplicationData% - Windows Roaming Application Data Directory for the current user.";
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.kryptonGroupBox1);
            this.pnlOptions.Dock = DockStyle.Top;
            this.pnlOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(1008, 115);
            this.pnlOptions.TabIndex = 0;
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(12, 6);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtCommandLine);
            this.kryptonGroupBox1.Panel.Controls.Add(this.commandLineLabel);
            this.kryptonGroupBox1.Panel.Controls.Add(this.chkWipe);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(986, 102);
            this.kryptonGroupBox1.TabIndex = 0;
            this.kryptonGroupBox1.Values.Heading = "Advanced Options";
            // 
            // txtCommandLine
            // 
            this.txtCommandLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCommandLine.Location = new System.Drawing.Point(160, 47);
            this.txtCommandLine.Margin = new Padding(2);
            this.txtCommandLine.Name = "txtCommandLine";
            this.txtCommandLine.Size = new System.Drawing.Size(812, 20);
            this.txtCommandLine.TabIndex = 2;
            this.txtCommandLine.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // commandLineLabel
            // 
            this.commandLineLabel.Location = new System.Drawing.Point(10, 47);
            this.commandLineLabel.Margin = new Padding(2);
            this.commandLineLabel.Name = "commandLineLabel";
            this.commandLineLabel.Size = new System.Drawing.Size(157, 20);
            this.commandLineLabel.TabIndex = 1;
            this.commandLineLabel.Values.Text = "Command Line Parameters";
            // 
            // chkWipe
            // 
            this.chkWipe.Location = new System.Drawing.Point(12, 13);
            this.chkWipe.Name = "chkWipe";
            this.chkWipe.Size = new System.Drawing.Size(179, 20);
            this.chkWipe.TabIndex = 0;
            this.chkWipe.Values.Text = "Wipe Directory Before Install";
            this.chkWipe.CheckedChanged += new EventHandler(this.FillInfo_Change);
            // 
            // frmActions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 703);
            this.Controls.Add(this.pnlActions);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmActions";
            this.Text = "frmActions";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlActions)).EndInit();
            this.pnlActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).EndInit();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlActionList)).EndInit();
            this.pnlActionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).EndInit();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitContainer.Panel1)).EndInit();
            this.actionSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitContainer.Panel2)).EndInit();
            this.actionSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.actionSplitContainer)).EndInit();
            this.actionSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFileSystemActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRegistryActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHelp)).EndInit();
            this.pnlHelp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3.Panel)).EndInit();
            this.kryptonGroupBox3.Panel.ResumeLayout(false);
            this.kryptonGroupBox3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox3)).EndInit();
            this.kryptonGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlOptions)).EndInit();
            this.pnlOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
