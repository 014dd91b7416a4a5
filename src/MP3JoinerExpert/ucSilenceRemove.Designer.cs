using System;
using System.Windows.Forms;
using System.Drawing;

namespace MP3JoinerExpert
{
    partial class ucSilenceRemove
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSilenceRemove));
            this.label5 = new System.Windows.Forms.Label();
            this.nudStartPeriods = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudStartDuration = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudStartThreshold = new System.Windows.Forms.NumericUpDown();
            this.cmbStartThreshold = new System.Windows.Forms.ComboBox();
            this.cmbStopThreshold = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudStopThreshold = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudStopDuration = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.nudStopPeriods = new System.Windows.Forms.NumericUpDown();
            this.chkLeaveSilence = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartPeriods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopPeriods)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // nudStartPeriods
            // 
            resources.ApplyResources(this.nudStartPeriods, "nudStartPeriods");
            this.nudStartPeriods.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.nudStartPeriods.Name = "nudStartPeriods";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // nudStartDuration
            // 
            this.nudStartDuration.DecimalPlaces = 2;
            resources.ApplyResources(this.nudStartDuration, "nudStartDuration");
            this.nudStartDuration.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.nudStartDuration.Name = "nudStartDuration";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // nudStartThreshold
            // 
            this.nudStartThreshold.DecimalPlaces = 2;
            resources.ApplyResources(this.nudStartThreshold, "nudStartThreshold");
            this.nudStartThreshold.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.nudStartThreshold.Name = "nudStartThreshold";
            // 
            // cmbStartThreshold
            // 
            this.cmbStartThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartThreshold.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStartThreshold, "cmbStartThreshold");
            this.cmbStartThreshold.Name = "cmbStartThreshold";
            // 
            // cmbStopThreshold
            // 
            this.cmbStopThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopThreshold.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStopThreshold, "cmbStopThreshold");
            this.cmbStopThreshold.Name = "cmbStopThreshold";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // nudStopThreshold
            // 
            this.nudStopThreshold.DecimalPlaces = 2;
            resources.ApplyResources(this.nudStopThreshold, "nudStopThreshold");
            this.nudStopThreshold.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.nudStopThreshold.Name = "nudStopThreshold";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // nudStopDuration
            // 
            this.nudStopDuration.DecimalPlaces = 2;
            resources.ApplyResources(this.nudStopDuration, "nudStopDuration");
            this.nudStopDuration.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.nudStopDuration.Name = "nudStopDuration";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // nudStopPeriods
            // 
            resources.ApplyResources(this.nudStopPeriods, "nudStopPeriods");
            this.nudStopPeriods.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.nudStopPeriods.Name = "nudStopPeriods";
            // 
            // chkLeaveSilence
            // 
            resources.ApplyResources(this.chkLeaveSilence, "chkLeaveSilence");
            this.chkLeaveSilence.Name = "chkLeaveSilence";
            this.chkLeaveSilence.UseVisualStyleBackColor = true;
            // 
            // ucSilenceRemove
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkLeaveSilence);
            this.Controls.Add(this.cmbStopThreshold);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudStopThreshold);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nudStopDuration);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nudStopPeriods);
            this.Controls.Add(this.cmbStartThreshold);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudStartThreshold);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudStartDuration);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudStartPeriods);
            this.Name = "ucSilenceRemove";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ucSilenceRemove_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudStartPeriods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopPeriods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label label5;
        public NumericUpDown nudStartPeriods;
        private Label label1;
        public NumericUpDown nudStartDuration;
        private Label label2;
        private Label label4;
        public NumericUpDown nudStartThreshold;
        public ComboBox cmbStartThreshold;
        public ComboBox cmbStopThreshold;
        private Label label3;
        public NumericUpDown nudStopThreshold;
        private Label label6;
        private Label label7;
        public NumericUpDown nudStopDuration;
        private Label label8;
        public NumericUpDown nudStopPeriods;
        public CheckBox chkLeaveSilence;
    }
}
