using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Installerific.Logic.Entities;

namespace KellermanSoftware.Installerific
{
    /// <summary>
    /// Grid page for a Shortcut list. The type column offers the ShortcutType names; the property is a
    /// string, so the column has no enum ValueType. A new row starts as a Desktop shortcut, because the
    /// build parses the type of every shortcut.
    /// </summary>
    public class frmShortcuts : frmGridPage
    {
        protected frmShortcuts(ProjectInfo info, Func<ProjectInfo, IList> list, Action<ProjectInfo> markDirty, string heading, string description, Image image)
            : base(info, list, markDirty, heading, description, image, ShortcutTypeColumn(),
                TextColumn("ShortcutFolder", "Folder"), TextColumn("Name", "Name"), TextColumn("Description", "Description"),
                TextColumn("FilePath", "File Path"), TextColumn("IconPath", "Icon Path"))
        {
        }

        protected override object NewItem()
        {
            return new global::Installerific.Logic.Entities.Shortcut { ShortcutType = ShortcutType.Desktop.ToString() };
        }

        private static DataGridViewColumn ShortcutTypeColumn()
        {
            var column = new KryptonDataGridViewComboBoxColumn { DataPropertyName = "ShortcutType", HeaderText = "Type", Name = "ShortcutTypeColumn", DropDownStyle = ComboBoxStyle.DropDownList };
            column.Items.AddRange(Enum.GetNames(typeof(ShortcutType)));
            return column;
        }
    }
}
