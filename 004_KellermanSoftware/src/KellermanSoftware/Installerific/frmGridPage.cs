/*
 * Provides a reusable editor for one IList inside a ProjectInfo. Subclasses pass a selector for
 * that list, a callback that marks the project dirty, the header texts and the grid columns. The
 * grid binds through _bindingSource to the list object itself. Additions, deletions and cell edits
 * all reach _markDirty through FillInfo_Change, but only once IsLoading is false.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Sub-form for a list of the project in a grid (shortcuts, dependencies). The grid edits the
    /// project's list in place through a BindingSource; every added, removed or edited row marks
    /// the project part dirty. Rows are added with the Add button rather than the grid's new row,
    /// which Mono's bound grid fails to commit.
    /// </summary>
    public class frmGridPage : KryptonForm, ISubForm
    {
        private readonly ProjectInfo _info;
        private readonly Func<ProjectInfo, IList> _list;
        private readonly Action<ProjectInfo> _markDirty;
        private readonly BindingSource _bindingSource = new BindingSource();
        public bool IsLoading { get; set; }

        private IContainer components = null;
        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel pnlGrid;
        private KryptonPanel pnlButtons;
        private KryptonButton btnAdd;
        private KryptonButton btnRemove;
        private KryptonDataGridView grdItems;

        protected frmGridPage(ProjectInfo info, Func<ProjectInfo, IList> list, Action<ProjectInfo> markDirty,
            string heading, string description, Image image, params DataGridViewColumn[] columns)
        {
            // IsLoading stays true until the first binding is done, so events raised while the
            // grid binds do not mark the project dirty.
            IsLoading = true;
            _info = info;
            _list = list;
            _markDirty = markDirty;
            InitializeComponent();
            kryptonHeader1.Values.Heading = heading;
            kryptonHeader1.Values.Description = description;
            kryptonHeader1.Values.Image = image;
            grdItems.Columns.AddRange(columns);
            // Only the passed columns should show, so automatic generation is turned off before
            // DataSource is set.
            grdItems.AutoGenerateColumns = false;
            grdItems.DataSource = _bindingSource;
            // When NewItem returns null, the BindingSource creates the item itself from the list's
            // item type.
            _bindingSource.AddingNew += (sender, e) => e.NewObject = NewItem();
            _bindingSource.ListChanged += BindingSource_ListChanged;
            FillFormFromInfo(_info);
            IsLoading = false;
        }

        /// <summary>
        /// The item a new grid row starts with; null lets the BindingSource create an empty one.
        /// </summary>
        protected virtual object NewItem()
        {
            return null;
        }

        public void FillFormFromInfo(ProjectInfo info)
        {
            _bindingSource.DataSource = _list(info);
        }

        /// <summary>
        /// The rows are the list's own items, so an edit is already in the project; this only flags it.
        /// </summary>
        public void FillInfoFromForm(ProjectInfo info)
        {
            _markDirty(info);
        }

        public void FillInfo_Change(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            FillInfoFromForm(_info);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            _bindingSource.AddNew();
            // EndEdit commits the pending new item, so a later CancelEdit cannot take it back out
            // of the list.
            _bindingSource.EndEdit();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Each selected cell maps to its row's bound item. Selecting cells in rows 2, 2 and 5
            // gives two items, because Distinct stops a row from being removed twice. ToList
            // copies the items before the removals change the selection.
            foreach (object item in grdItems.SelectedCells.Cast<DataGridViewCell>().Select(cell => cell.OwningRow.DataBoundItem).Distinct().ToList())
                _bindingSource.Remove(item);
        }

        private void BindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Cell edits already arrive through CellValueChanged, and the Reset raised by
            // rebinding is ignored.
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted)
                FillInfo_Change(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlHeader = new KryptonPanel();
            this.kryptonHeader1 = new KryptonHeader();
            this.pnlGrid = new KryptonPanel();
            this.pnlButtons = new KryptonPanel();
            this.btnAdd = new KryptonButton();
            this.btnRemove = new KryptonButton();
            this.grdItems = new KryptonDataGridView();
            this.pnlHeader.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(10);
            this.pnlHeader.Size = new Size(840, 55);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new Size(820, 36);
            this.kryptonHeader1.TabIndex = 0;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.grdItems);
            this.pnlGrid.Controls.Add(this.pnlButtons);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new Point(0, 55);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Padding = new Padding(10);
            this.pnlGrid.Size = new Size(840, 445);
            this.pnlGrid.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(820, 35);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(90, 25);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Values.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new Point(96, 0);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(90, 25);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Values.Text = "Remove";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // grdItems
            // 
            this.grdItems.AllowUserToAddRows = false;
            this.grdItems.AllowUserToOrderColumns = true;
            this.grdItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdItems.Dock = DockStyle.Fill;
            this.grdItems.Name = "grdItems";
            this.grdItems.TabIndex = 1;
            this.grdItems.CellValueChanged += new DataGridViewCellEventHandler(this.FillInfo_Change);
            // 
            // frmGridPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(840, 500);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlHeader);
            this.Name = "frmGridPage";
            this.Text = "frmGridPage";
            this.pnlHeader.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A text column bound to the named property of the row item.
        /// </summary>
        protected static KryptonDataGridViewTextBoxColumn TextColumn(string propertyName, string headerText)
        {
            // The column's Name is the property name plus "Column", so two columns for the same
            // property would get the same Name.
            return new KryptonDataGridViewTextBoxColumn { DataPropertyName = propertyName, HeaderText = headerText, Name = propertyName + "Column" };
        }
    }
}
