using System;
using System.Windows.Forms;
using System.Drawing;

namespace MP3JoinerExpert
{
    partial class ucVolume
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucVolume));
            this.chkPercentage = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudPercentage = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nudDb = new System.Windows.Forms.NumericUpDown();
            this.chkDb = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDb)).BeginInit();
            this.SuspendLayout();
            // 
            // chkPercentage
            // 
            resources.ApplyResources(this.chkPercentage, "chkPercentage");
            this.chkPercentage.Checked = true;
            this.chkPercentage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPercentage.Name = "chkPercentage";
            this.chkPercentage.UseVisualStyleBackColor = true;
            this.chkPercentage.CheckedChanged += new System.EventHandler(this.chkPercentage_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // nudPercentage
            // 
            this.nudPercentage.DecimalPlaces = 1;
            resources.ApplyResources(this.nudPercentage, "nudPercentage");
            this.nudPercentage.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.nudPercentage.Name = "nudPercentage";
            this.nudPercentage.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // nudDb
            // 
            this.nudDb.DecimalPlaces = 2;
            resources.ApplyResources(this.nudDb, "nudDb");
            this.nudDb.Maximum = new decimal(new int[] {
            -1530494976,
            232830,
            0,
            0});
            this.nudDb.Minimum = new decimal(new int[] {
            1874919424,
            2328306,
            0,
            -2147483648});
            this.nudDb.Name = "nudDb";
            this.nudDb.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // chkDb
            // 
            resources.ApplyResources(this.chkDb, "chkDb");
            this.chkDb.Name = "chkDb";
            this.chkDb.UseVisualStyleBackColor = true;
            this.chkDb.CheckedChanged += new System.EventHandler(this.chkDb_CheckedChanged);
            // 
            // ucVolume
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudDb);
            this.Controls.Add(this.chkDb);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudPercentage);
            this.Controls.Add(this.chkPercentage);
            resources.ApplyResources(this, "$this");
            this.Name = "ucVolume";
            ((System.ComponentModel.ISupportInitialize)(this.nudPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public CheckBox chkPercentage;
        private Label label5;
        public NumericUpDown nudPercentage;
        private Label label1;
        public NumericUpDown nudDb;
        public CheckBox chkDb;
    }
}
