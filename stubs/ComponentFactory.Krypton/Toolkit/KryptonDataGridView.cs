// Stand-in for the Krypton Toolkit grid (ComponentFactory.Krypton.Toolkit): the Windows Forms DataGridView and
// its columns. A combo column whose ValueType is an enum lists the enum's names and writes the enum value back.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonDataGridView : DataGridView
    {
        /// <summary>Mono's grid takes an item added to its bound list for a row the user added and adds one more: only a real new row is added.</summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            var manager = DataSource == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
            if (manager != null && manager.Count > NewRowIndex)
                return;
            base.OnUserAddedRow(e);
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewComboBoxColumn : DataGridViewComboBoxColumn
    {
        public KryptonDataGridViewComboBoxColumn()
        {
            CellTemplate = new KryptonDataGridViewComboBoxCell();
        }

        /// <summary>The grid's drop-down lists only its items, as DropDownList does.</summary>
        public ComboBoxStyle DropDownStyle { get; set; }
    }

    /// <summary>Shows an enum value by its name and parses the chosen name back into the enum.</summary>
    public class KryptonDataGridViewComboBoxCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return base.GetFormattedValue(value is Enum ? value.ToString() : value, rowIndex, ref cellStyle,
                valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            Type enumType = OwningColumn?.ValueType;
            if (enumType != null && enumType.IsEnum && formattedValue is string name && name.Length > 0)
                return Enum.Parse(enumType, name);
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
