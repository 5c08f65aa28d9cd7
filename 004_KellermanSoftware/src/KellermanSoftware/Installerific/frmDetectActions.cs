/*
 * Scans this computer for the data kept by the application named by ProjectInfo's Author and
 * ProductName, and offers each find as a row to tick. The constructor checks three special folders
 * and one current-user registry key. Each hit becomes a grid row with Use ticked, and the row's
 * Tag holds the FileSystemAction or RegistryAction built for it. After the dialog closes, the
 * caller reads FileSystemActions and RegistryActions, which pick out the ticked rows by the type
 * of their Tag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;
using Microsoft.Win32;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Looks on this computer for the data the project's application keeps: the Author\ProductName
    /// folders under the roaming, local and common application data folders, and the values under
    /// HKEY_CURRENT_USER\Software\Author\ProductName. Each place found is listed as a launch action;
    /// on OK the ticked ones are handed back.
    /// </summary>
    public class frmDetectActions : KryptonForm
    {
        private System.ComponentModel.IContainer components = null;
        private KryptonPanel pnlHeader;
        private KryptonHeader kryptonHeader1;
        private KryptonPanel pnlActions;
        private KryptonLabel lblResult;
        private KryptonDataGridView grdActions;
        private DataGridViewCheckBoxColumn useColumn;
        private KryptonDataGridViewTextBoxColumn typeColumn;
        private KryptonDataGridViewTextBoxColumn locationColumn;
        private KryptonDataGridViewTextBoxColumn targetColumn;
        private KryptonButton btnOK;
        private KryptonButton btnCancel;

        public frmDetectActions(ProjectInfo info)
        {
            InitializeComponent();

            // Without both names nothing is scanned and the grid stays empty, so OK returns no
            // actions.
            if (string.IsNullOrWhiteSpace(info.Author) || string.IsNullOrWhiteSpace(info.ProductName))
            {
                lblResult.Values.Text = "Fill in the Author and the Product Name on the Product Information page first.";
                return;
            }

            // For Author "Acme" and ProductName "Tool" this gives Acme\Tool, used both as a folder
            // path and as a registry subkey.
            string dataPath = info.Author + "\\" + info.ProductName;
            AddFolder(Environment.SpecialFolder.ApplicationData, "%ApplicationData%", dataPath);
            AddFolder(Environment.SpecialFolder.LocalApplicationData, "%LocalApplicationData%", dataPath);
            AddFolder(Environment.SpecialFolder.CommonApplicationData, null, dataPath);
            // OpenSubKey gives null when the key is absent; the key is disposed after the
            // recursive walk.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\" + dataPath))
            {
                if (key != null)
                    AddRegistryValues(key, Registry.CurrentUser.Name + "\\Software\\" + dataPath);
            }

            // Only AddRow adds rows, so a count of zero means no folder and no registry value was
            // found.
            lblResult.Values.Text = grdActions.Rows.Count == 0
                ? "No data of " + dataPath + " was found on this computer."
                : "Data of " + dataPath + " found on this computer. Tick the actions to use:";
        }

        /// <summary>
        /// The ticked file system actions.
        /// </summary>
        public IEnumerable<FileSystemAction> FileSystemActions
        {
            get { return Accepted<FileSystemAction>(); }
        }

        /// <summary>
        /// The ticked registry actions.
        /// </summary>
        public IEnumerable<RegistryAction> RegistryActions
        {
            get { return Accepted<RegistryAction>(); }
        }

        private List<T> Accepted<T>()
        {
            // Commits a checkbox that is still being edited; without this the cell may still
            // report its old value.
            grdActions.EndEdit();
            // Equals(value, true) treats a null or unticked cell as not chosen; OfType<T> means
            // each property returns only the rows whose Tag is of its type.
            return grdActions.Rows.Cast<DataGridViewRow>().Where(row => Equals(row.Cells[useColumn.Index].Value, true)).Select(row => row.Tag).OfType<T>().ToList();
        }

        /// <summary>
        /// A data folder found on the PC is moved to a folder of the same kind in the portable data folder.
        /// The common folder has no launcher variable, so its path is used as it is.
        /// </summary>
        private void AddFolder(Environment.SpecialFolder specialFolder, string variable, string dataPath)
        {
            string root = Environment.GetFolderPath(specialFolder);
            // dataPath is built with backslashes, so these are swapped for the platform separator
            // before combining.
            string folder = Path.Combine(root, dataPath.Replace('\\', Path.DirectorySeparatorChar));
            // An empty root is rejected because Path.Combine would otherwise yield the bare
            // relative dataPath.
            if (string.IsNullOrEmpty(root) || !Directory.Exists(folder))
                return;

            // For ApplicationData, Source is %ApplicationData%\Acme\Tool and Destination is
            // %PortableDataDir%\ApplicationData, the enum name.
            var action = new FileSystemAction
            {
                Category = FileSystemActionCategory.DirectoriesToMove,
                Source = variable != null ? variable + "\\" + dataPath : folder,
                Destination = "%PortableDataDir%\\" + specialFolder
            };
            AddRow(action, action.Category.ToString(), action.Source, action.Destination);
        }

        private void AddRegistryValues(RegistryKey key, string keyName)
        {
            // An empty name is the key's default value, whose Location is the key name itself.
            foreach (string name in key.GetValueNames())
            {
                var action = new RegistryAction
                {
                    Category = RegistryActionCategory.SetRegistryItem,
                    Location = string.IsNullOrEmpty(name) ? keyName : keyName + "\\" + name,
                    ValueType = key.GetValueKind(name),
                    Value = ValueText(key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames))
                };
                AddRow(action, action.Category.ToString(), action.Location, action.ValueType + ": " + action.Value);
            }

            // The walk is depth first, so a subkey's values follow its parent's values in the
            // grid.
            foreach (string subKeyName in key.GetSubKeyNames())
            {
                using (RegistryKey subKey = key.OpenSubKey(subKeyName))
                {
                    if (subKey != null)
                        AddRegistryValues(subKey, keyName + "\\" + subKeyName);
                }
            }
        }

        private static string ValueText(object value)
        {
            // Binary data becomes uppercase hex with no separators, e.g. bytes 0x0A, 0xFF give
            // 0AFF.
            if (value is byte[] bytes)
                return BitConverter.ToString(bytes).Replace("-", string.Empty);

            if (value is string[] lines)
                return string.Join(Environment.NewLine, lines);

            // Numbers use the invariant culture, so the text does not depend on the user's locale.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private void AddRow(object action, string type, string location, string target)
        {
            // The cell values follow the column order: Use ticked, then category, PC location and
            // target.
            int index = grdActions.Rows.Add(true, type, location, target);
            grdActions.Rows[index].Tag = action;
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
            this.pnlActions = new KryptonPanel();
            this.lblResult = new KryptonLabel();
            this.grdActions = new KryptonDataGridView();
            this.useColumn = new DataGridViewCheckBoxColumn();
            this.typeColumn = new KryptonDataGridViewTextBoxColumn();
            this.locationColumn = new KryptonDataGridViewTextBoxColumn();
            this.targetColumn = new KryptonDataGridViewTextBoxColumn();
            this.btnOK = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.pnlHeader.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.kryptonHeader1);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Padding = new Padding(10);
            this.pnlHeader.Size = new System.Drawing.Size(760, 55);
            this.pnlHeader.TabIndex = 0;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.Dock = DockStyle.Top;
            this.kryptonHeader1.Location = new System.Drawing.Point(10, 10);
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.Size = new System.Drawing.Size(740, 36);
            this.kryptonHeader1.TabIndex = 0;
            this.kryptonHeader1.Values.Description = "Where the application keeps its data on this computer";
            this.kryptonHeader1.Values.Heading = "Detect Actions";
            this.kryptonHeader1.Values.Image = Properties.Resources.Bolt32x32;
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.lblResult);
            this.pnlActions.Controls.Add(this.grdActions);
            this.pnlActions.Controls.Add(this.btnOK);
            this.pnlActions.Controls.Add(this.btnCancel);
            this.pnlActions.Dock = DockStyle.Fill;
            this.pnlActions.Location = new System.Drawing.Point(0, 55);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(760, 345);
            this.pnlActions.TabIndex = 1;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(12, 8);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(700, 20);
            this.lblResult.TabIndex = 0;
            // 
            // grdActions
            // 
            this.grdActions.AllowUserToAddRows = false;
            this.grdActions.AllowUserToDeleteRows = false;
            this.grdActions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdActions.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdActions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdActions.Columns.AddRange(new DataGridViewColumn[] {
            this.useColumn,
            this.typeColumn,
            this.locationColumn,
            this.targetColumn});
            this.grdActions.Location = new System.Drawing.Point(12, 34);
            this.grdActions.Name = "grdActions";
            this.grdActions.RowHeadersVisible = false;
            this.grdActions.Size = new System.Drawing.Size(736, 266);
            this.grdActions.TabIndex = 1;
            // 
            // useColumn
            // 
            this.useColumn.FillWeight = 15F;
            this.useColumn.HeaderText = "Use";
            this.useColumn.Name = "useColumn";
            // 
            // typeColumn
            // 
            this.typeColumn.FillWeight = 45F;
            this.typeColumn.HeaderText = "Category";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            // 
            // locationColumn
            // 
            this.locationColumn.HeaderText = "PC";
            this.locationColumn.Name = "locationColumn";
            this.locationColumn.ReadOnly = true;
            // 
            // targetColumn
            // 
            this.targetColumn.HeaderText = "Flash Drive / Value";
            this.targetColumn.Name = "targetColumn";
            this.targetColumn.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(562, 310);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Values.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(658, 310);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Values.Text = "Cancel";
            // 
            // frmDetectActions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.pnlActions);
            this.Controls.Add(this.pnlHeader);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "frmDetectActions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Detect Actions";
            this.pnlHeader.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            this.pnlActions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
