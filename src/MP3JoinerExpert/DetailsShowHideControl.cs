/*
 * A clickable caption with an arrow icon that toggles between a shown and a hidden state for some
 * other panel. Clicks on the caption and on the icon go to one handler. That handler swaps the
 * caption text and arrow image, raises ShowDetails or HideDetails, then flips _DetailsShown. If
 * the event for the current state has no subscriber, a click changes nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MP3JoinerExpert
{
    public class DetailsShowHideControl : UserControl
    {
        private NiceLine nlDetails;
        private PictureBox picDetails;

        public DetailsShowHideControl()
            : this("More Options","Less Options")
        { }

        /// <summary>
        /// The caption starts as the literal set in InitializeComponent, so ShowDetailsDesc only
        /// appears after the first hide click.
        /// </summary>
        public string ShowDetailsDesc = "";
        public string HideDetailsDesc = "";

        /// <summary>
        /// False matches the initial down-arrow image and selects ShowDetails on the first click.
        /// </summary>
        private bool _DetailsShown = false;

        private System.ComponentModel.IContainer components = null;

        public DetailsShowHideControl(string showDetailsDesc, string hideDetailsDesc)
        {
            InitializeComponent();

            this.Cursor = Cursors.Hand;
            nlDetails.Cursor = Cursors.Hand;
            picDetails.Cursor = Cursors.Hand;

            ShowDetailsDesc = showDetailsDesc;
            HideDetailsDesc = hideDetailsDesc;

            // Double buffering draws off-screen to cut flicker when the caption and icon repaint.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        public event EventHandler ShowDetails;

        public event EventHandler HideDetails;

        protected void nlDetails_Click(object sender, EventArgs e)
        {
            if (!_DetailsShown && ShowDetails != null)
            {
                nlDetails.Caption = HideDetailsDesc;
                picDetails.Image = Properties.Resources.navigate_up2;

                ShowDetails(sender, e);
            }
            else if (_DetailsShown && HideDetails != null)
            {
                nlDetails.Caption = ShowDetailsDesc;
                picDetails.Image = Properties.Resources.navigate_down2;

                HideDetails(sender, e);
            }
            else
            {
                // Returning here skips the flip, so the state keeps matching the unchanged
                // caption.
                return;
            }

            // Flips when the caption and icon change, so the next click takes the other branch.
            _DetailsShown = !_DetailsShown;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picDetails = new PictureBox();
            this.nlDetails = new NiceLine();
            ((System.ComponentModel.ISupportInitialize)(this.picDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // picDetails
            // 
            this.picDetails.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picDetails.Image = Properties.Resources.navigate_down2;
            this.picDetails.Location = new Point(364, 0);
            this.picDetails.Margin = new Padding(4, 4, 4, 4);
            this.picDetails.Name = "picDetails";
            this.picDetails.Size = new Size(24, 24);
            this.picDetails.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picDetails.TabIndex = 1;
            this.picDetails.TabStop = false;
            this.picDetails.Click += new EventHandler(this.nlDetails_Click);
            // 
            // nlDetails
            // 
            this.nlDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.nlDetails.BackColor = Color.Transparent;
            this.nlDetails.Caption = "More Options";
            this.nlDetails.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nlDetails.Location = new Point(4, 4);
            this.nlDetails.Margin = new Padding(4, 4, 4, 4);
            this.nlDetails.Name = "nlDetails";
            this.nlDetails.Size = new Size(352, 17);
            this.nlDetails.TabIndex = 0;
            this.nlDetails.Click += new EventHandler(this.nlDetails_Click);
            // 
            // DetailsShowHideControl
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.picDetails);
            this.Controls.Add(this.nlDetails);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "DetailsShowHideControl";
            this.Size = new Size(388, 26);
            ((System.ComponentModel.ISupportInitialize)(this.picDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
