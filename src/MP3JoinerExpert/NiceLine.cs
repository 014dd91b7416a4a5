/*
 * Draws the caption in the top-left corner and a one-pixel line along the bottom edge. Setting
 * Caption stores the text and repaints, so the new text shows at once without the caller
 * refreshing the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// A caption with a line under it, across the control's width.
    /// </summary>
    public class NiceLine : UserControl
    {
        private string caption = "";

        public NiceLine()
        {
            // ResizeRedraw repaints the whole control on every resize, so the bottom line follows
            // the new width and height. Double buffering keeps the text and line from flickering
            // while they are drawn.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override Size DefaultSize
        {
            get { return new Size(200, 20); }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, caption, Font, Point.Empty, ForeColor);
            // Height - 1 is the last visible pixel row. At the default 200 by 20 size, the line
            // runs along y = 19 from x = 0 to x = 200.
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }
}
