/*
 * Shows a small fixed dialog that asks for one number. The constructor builds the controls, then
 * sets the title, label and range from the form type. OK and Cancel close the dialog through their
 * DialogResult, and the caller reads the public nudValue afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// Asks one number in nudValue; the form type sets the question and its range.
    /// </summary>
    public class frmNumericUpDown : CustomForm
    {
        public enum EnumFormType { AddEqualizerFrequency }

        public frmNumericUpDown(EnumFormType formType)
        {
            InitializeComponent();
            if (formType == EnumFormType.AddEqualizerFrequency)
            {
                // ffmpeg's equalizer takes a frequency from 0 to 999999 Hz.
                Text = TranslateHelper.Translate("Add Frequency");
                lblValue.Text = TranslateHelper.Translate("Frequency (Hz):");
                nudValue.Maximum = 999999;
                // Value is set after Maximum because NumericUpDown's default Maximum is 100, so
                // 1000 would be rejected as out of range.
                nudValue.Value = 1000;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblValue = new Label();
            this.nudValue = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new Point(12, 16);
            this.lblValue.Name = "lblValue";
            // 
            // nudValue
            // 
            this.nudValue.Location = new Point(120, 14);
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new Size(110, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(74, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 26);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(155, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.Text = "Cancel";
            // 
            // frmNumericUpDown
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(244, 88);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.nudValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNumericUpDown";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label lblValue;
        public NumericUpDown nudValue;
        private Button btnOK;
        private Button btnCancel;
    }
}
