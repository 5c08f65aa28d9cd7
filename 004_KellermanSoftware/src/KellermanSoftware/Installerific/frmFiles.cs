/*
 * Shows the project's target folders as a tree and the selected folder's files in a grid. The grid
 * is bound through a BindingSource to that folder's Items list, so grid edits, added files and
 * removed files change the folder objects directly. Selecting a node runs ShowFolder, which
 * refreshes the name box, the button states and the grid source. Adding or removing a folder
 * changes ProjectInfo.TargetFolders and then rebuilds the whole tree, reselecting a chosen folder.
 * Renames flow from the name box through FillInfo_Change unless IsLoading is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Sub-form for the target folders and the files installed into them. The tree and the file grid
    /// edit the project's folders in place; FillInfoFromForm copies the name of the selected folder.
    /// Default folders keep their names and cannot be removed; NoAddAllowed folders take no new folders
    /// or files.
    /// </summary>
    public class frmFiles : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;
        /// <summary>
        /// Lives for the whole form; only its DataSource is swapped, so the grid stays bound to the
        /// same source when the selection changes.
        /// </summary>
        private readonly BindingSource _filesBindingSource = new BindingSource();
        public bool IsLoading { get; set; }

        private System.ComponentModel.IContainer components = null;
        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel pnlButtons;
        private KryptonButton btnAddFolder;
        private KryptonButton btnRemoveFolder;
        private KryptonLabel lblFolderName;
        private KryptonTextBox txtFolderName;
        private KryptonButton btnAddFiles;
        private KryptonButton btnRemoveFiles;
        private KryptonSplitContainer splitFiles;
        private TreeView treeFolders;
        private KryptonDataGridView grdFiles;
        private KryptonDataGridViewTextBoxColumn pathColumn;
        private KryptonDataGridViewTextBoxColumn fileNameColumn;
        private OpenFileDialog dlgAddFiles;

        public frmFiles(ProjectInfo info)
        {
            // Selecting a folder while the tree is filled sets the folder name box; the flag keeps
            // that from being written back as an edit.
            IsLoading = true;
            _info = info;
            InitializeComponent();
            // Must be set before the DataSource is assigned, or the grid would add a generated
            // column per bound property next to the designed Path and FileName columns.
            grdFiles.AutoGenerateColumns = false;
            grdFiles.DataSource = _filesBindingSource;
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        private TargetFolder SelectedFolder
        {
            // Null when no node is selected, as when TargetFolders is empty.
            get { return treeFolders.SelectedNode?.Tag as TargetFolder; }
        }

        public void FillFormFromInfo(ProjectInfo info)
        {
            FillTree(info, null);
        }

        public void FillInfoFromForm(ProjectInfo info)
        {
            TargetFolder folder = SelectedFolder;
            // An unchanged name returns early, so showing a folder never sets IsDirty.
            if (folder == null || folder.IsDefault || folder.Name == txtFolderName.Text)
                return;

            folder.Name = txtFolderName.Text;
            folder.IsDirty = true;
            // Only the selected node's caption changes; the tree is not rebuilt on each keystroke.
            treeFolders.SelectedNode.Text = folder.Name;
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        /// <summary>
        /// Builds the tree from the Parent links; a folder whose parent is missing shows at the root.
        /// </summary>
        private void FillTree(ProjectInfo info, TargetFolder folderToSelect)
        {
            // Every node is made before any linking, so a child listed ahead of its parent still
            // finds the parent's node. A duplicate Id makes ToDictionary throw.
            var nodes = info.TargetFolders.ToDictionary(folder => folder.Id, folder => new TreeNode(folder.Name) { Name = folder.Id.ToString(), Tag = folder });

            treeFolders.BeginUpdate();
            treeFolders.Nodes.Clear();
            foreach (TargetFolder folder in info.TargetFolders)
            {
                TreeNode parent;
                // Example: folder B with Parent = A.Id goes under A's node. A folder with no
                // Parent, or whose Parent Id is not in the list, becomes a root.
                if (folder.Parent.HasValue && nodes.TryGetValue(folder.Parent.Value, out parent))
                    parent.Nodes.Add(nodes[folder.Id]);
                else
                    treeFolders.Nodes.Add(nodes[folder.Id]);
            }
            treeFolders.ExpandAll();
            treeFolders.EndUpdate();

            // folderToSelect must be in info.TargetFolders or the indexer throws. Without one, the
            // first root is chosen, or null for an empty tree.
            treeFolders.SelectedNode = folderToSelect != null ? nodes[folderToSelect.Id] : treeFolders.Nodes.Cast<TreeNode>().FirstOrDefault();
            ShowFolder();
        }

        private void ShowFolder()
        {
            TargetFolder folder = SelectedFolder;
            // Restores the earlier flag rather than clearing it, so when called during the
            // constructor IsLoading stays true until the constructor ends.
            bool wasLoading = IsLoading;
            IsLoading = true;
            txtFolderName.Text = folder?.Name;
            txtFolderName.ReadOnly = folder == null || folder.IsDefault;
            btnRemoveFolder.Enabled = folder != null && !folder.IsDefault;
            // Stays enabled with nothing selected, so a root folder can be created in an empty
            // tree.
            btnAddFolder.Enabled = folder == null || !folder.NoAddAllowed;
            btnAddFiles.Enabled = folder != null && !folder.NoAddAllowed;
            btnRemoveFiles.Enabled = folder != null;
            // With no folder, binding to the TargetFile type keeps the columns but shows no rows.
            _filesBindingSource.DataSource = folder != null ? folder.Items : (object)typeof(TargetFile);
            IsLoading = wasLoading;
        }

        private void treeFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowFolder();
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            // Parent is the selected folder's Id, or null for a new root. Passing the folder to
            // FillTree reselects it, so its name can be typed at once.
            var folder = new TargetFolder { Parent = SelectedFolder?.Id, Name = "New Folder", IsDirty = true };
            _info.TargetFolders.Add(folder);
            FillTree(_info, folder);
            txtFolderName.Focus();
            txtFolderName.SelectAll();
        }

        private void btnRemoveFolder_Click(object sender, EventArgs e)
        {
            TargetFolder folder = SelectedFolder;
            if (folder == null || folder.IsDefault)
                return;

            // Looked up before removal so the rebuilt tree selects the parent. For a root folder
            // this is null and the first root is selected.
            TargetFolder parent = _info.TargetFolders.FirstOrDefault(f => f.Id == folder.Parent);
            _info.RemoveTargetFolder(folder.Id);
            FillTree(_info, parent);
        }

        /// <summary>
        /// Each chosen file becomes an item with its folder as Path and its name as FileName, the
        /// pattern the build copies from.
        /// </summary>
        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            if (SelectedFolder == null || dlgAddFiles.ShowDialog(this) != DialogResult.OK)
                return;

            // Example: C:\Build\app.exe becomes Path C:\Build and FileName app.exe. Adding through
            // the BindingSource appends to the folder's Items and refreshes the grid together.
            foreach (string file in dlgAddFiles.FileNames)
                _filesBindingSource.Add(new TargetFile { Path = Path.GetDirectoryName(file), FileName = Path.GetFileName(file) });
        }

        private void btnRemoveFiles_Click(object sender, EventArgs e)
        {
            TargetFolder folder = SelectedFolder;
            if (folder == null)
                return;

            // Each row is taken once from the selected cells, so a row with two selected cells is
            // removed once. ToList copies the rows before the loop changes the bound list.
            foreach (DataGridViewRow row in grdFiles.SelectedCells.Cast<DataGridViewCell>().Select(cell => cell.OwningRow).Distinct().ToList())
            {
                // Rows whose bound item is not a TargetFile are skipped; each removal marks the
                // folder dirty.
                if (row.DataBoundItem is TargetFile file)
                {
                    _filesBindingSource.Remove(file);
                    folder.IsDirty = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the name box's TextChanged to FillInfo_Change and the tree's AfterSelect to
        /// ShowFolder, the two paths that keep the folders and the form in step.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new KryptonPanel();
            this.kryptonHeader1 = new KryptonHeader();
            this.pnlButtons = new KryptonPanel();
            this.btnAddFolder = new KryptonButton();
            this.btnRemoveFolder = new KryptonButton();
            this.lblFolderName = new KryptonLabel();
            this.txtFolderName = new KryptonTextBox();
            this.btnAddFiles = new KryptonButton();
            this.btnRemoveFiles = new KryptonButton();
            this.splitFiles = new KryptonSplitContainer();
            this.treeFolders = new TreeView();
            this.grdFiles = new KryptonDataGridView();
            this.pathColumn = new KryptonDataGridViewTextBoxColumn();
            this.fileNameColumn = new KryptonDataGridViewTextBoxColumn();
            this.dlgAddFiles = new OpenFileDialog();
            this.pnlHeader.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.splitFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(10);
            this.pnlHeader.Size = new System.Drawing.Size(840, 55);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(820, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "The folders to install to and the files that go into each";
            this.kryptonHeader1.Values.Heading = "Files";
            this.kryptonHeader1.Values.Image = Properties.Resources.OpenDocument32x32;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAddFolder);
            this.pnlButtons.Controls.Add(this.btnRemoveFolder);
            this.pnlButtons.Controls.Add(this.lblFolderName);
            this.pnlButtons.Controls.Add(this.txtFolderName);
            this.pnlButtons.Controls.Add(this.btnAddFiles);
            this.pnlButtons.Controls.Add(this.btnRemoveFiles);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 55);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(840, 42);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.Location = new System.Drawing.Point(12, 8);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(90, 25);
            this.btnAddFolder.TabIndex = 0;
            this.btnAddFolder.Values.Text = "Add Folder";
            this.btnAddFolder.Click += new EventHandler(this.btnAddFolder_Click);
            // 
            // btnRemoveFolder
            // 
            this.btnRemoveFolder.Location = new System.Drawing.Point(108, 8);
            this.btnRemoveFolder.Name = "btnRemoveFolder";
            this.btnRemoveFolder.Size = new System.Drawing.Size(100, 25);
            this.btnRemoveFolder.TabIndex = 1;
            this.btnRemoveFolder.Values.Text = "Remove Folder";
            this.btnRemoveFolder.Click += new EventHandler(this.btnRemoveFolder_Click);
            // 
            // lblFolderName
            // 
            this.lblFolderName.Location = new System.Drawing.Point(220, 11);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(80, 20);
            this.lblFolderName.TabIndex = 2;
            this.lblFolderName.Values.Text = "Folder Name";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Location = new System.Drawing.Point(306, 10);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(250, 20);
            this.txtFolderName.TabIndex = 3;
            this.txtFolderName.TextChanged += new EventHandler(this.FillInfo_Change);
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Location = new System.Drawing.Point(570, 8);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(90, 25);
            this.btnAddFiles.TabIndex = 4;
            this.btnAddFiles.Values.Text = "Add Files...";
            this.btnAddFiles.Click += new EventHandler(this.btnAddFiles_Click);
            // 
            // btnRemoveFiles
            // 
            this.btnRemoveFiles.Location = new System.Drawing.Point(666, 8);
            this.btnRemoveFiles.Name = "btnRemoveFiles";
            this.btnRemoveFiles.Size = new System.Drawing.Size(100, 25);
            this.btnRemoveFiles.TabIndex = 5;
            this.btnRemoveFiles.Values.Text = "Remove Files";
            this.btnRemoveFiles.Click += new EventHandler(this.btnRemoveFiles_Click);
            // 
            // splitFiles
            // 
            this.splitFiles.Dock = DockStyle.Fill;
            this.splitFiles.Location = new System.Drawing.Point(0, 97);
            this.splitFiles.Name = "splitFiles";
            this.splitFiles.Panel1.Controls.Add(this.treeFolders);
            this.splitFiles.Panel2.Controls.Add(this.grdFiles);
            this.splitFiles.SeparatorStyle = SeparatorStyle.HighProfile;
            this.splitFiles.Size = new System.Drawing.Size(840, 403);
            this.splitFiles.SplitterDistance = 300;
            this.splitFiles.TabIndex = 2;
            // 
            // treeFolders
            // 
            this.treeFolders.Dock = DockStyle.Fill;
            this.treeFolders.HideSelection = false;
            this.treeFolders.Name = "treeFolders";
            this.treeFolders.TabIndex = 0;
            this.treeFolders.AfterSelect += new TreeViewEventHandler(this.treeFolders_AfterSelect);
            // 
            // grdFiles
            // 
            this.grdFiles.AllowUserToAddRows = false;
            this.grdFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFiles.Columns.AddRange(new DataGridViewColumn[] {
            this.pathColumn,
            this.fileNameColumn});
            this.grdFiles.Dock = DockStyle.Fill;
            this.grdFiles.Name = "grdFiles";
            this.grdFiles.TabIndex = 0;
            // 
            // pathColumn
            // 
            this.pathColumn.DataPropertyName = "Path";
            this.pathColumn.HeaderText = "Source Folder";
            this.pathColumn.Name = "pathColumn";
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.DataPropertyName = "FileName";
            this.fileNameColumn.HeaderText = "File Name (or pattern)";
            this.fileNameColumn.Name = "fileNameColumn";
            // 
            // dlgAddFiles
            // 
            this.dlgAddFiles.Multiselect = true;
            this.dlgAddFiles.Title = "Choose the files to install";
            // 
            // frmFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 500);
            this.Controls.Add(this.splitFiles);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmFiles";
            this.Text = "frmFiles";
            this.pnlHeader.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.splitFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
