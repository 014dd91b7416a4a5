/*
 * A DataGridView text editor that keeps Return for itself, so pressing it adds a line break to the
 * cell text instead of ending the edit and moving to another row.
 */
using System;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    public class CustomDataGridViewTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        public CustomDataGridViewTextBoxEditingControl()
            : base()
        {
        }

        public override bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            if (keyData == Keys.Return)
                return true;

            return base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // AppendText always adds the break at the end of the text, wherever the caret is.
            if (e.KeyData == Keys.Return)
                this.AppendText(Environment.NewLine);

            base.OnKeyDown(e);   
        }
    }
}
