using System.Windows.Forms;
using System.Drawing;

namespace MP3JoinerExpert
{
    partial class ucTempo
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTempo));
            this.label2 = new System.Windows.Forms.Label();
            this.nudTempo = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempo)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // nudTempo
            // 
            this.nudTempo.DecimalPlaces = 2;
            resources.ApplyResources(this.nudTempo, "nudTempo");
            this.nudTempo.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudTempo.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudTempo.Name = "nudTempo";
            this.nudTempo.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // ucTempo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudTempo);
            this.Name = "ucTempo";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.nudTempo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label2;
        public NumericUpDown nudTempo;
    }
}
