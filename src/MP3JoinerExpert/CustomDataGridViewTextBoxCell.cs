using System;
using System.Reflection;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// A multi-line text cell edited through CustomDataGridViewTextBoxEditingControl, where Enter
    /// adds a line.
    /// </summary>
    public class CustomDataGridViewTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(CustomDataGridViewTextBoxEditingControl); }
        }

        /// <summary>
        /// Mono's text box cell puts an editing control of its own in place of the one of
        /// EditType; handing it the grid's control keeps the custom one.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            FieldInfo own = typeof(DataGridViewTextBoxCell).GetField("editingControl", BindingFlags.NonPublic | BindingFlags.Instance);
            if (own != null)
            {
                own.SetValue(this, DataGridView.EditingControl);
            }
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ((TextBox)DataGridView.EditingControl).Multiline = true;
        }
    }
}
