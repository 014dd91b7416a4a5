using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MP3JoinerExpert
{
    /// <summary>
    /// The base of every form of the program.
    /// </summary>
    public class CustomForm : Form
    {
        private bool gradientBackground = false;

        /// <summary>
        /// When true the form paints a gradient from white to its back colour.
        /// </summary>
        public bool GradientBackground
        {
            get { return gradientBackground; }
            set
            {
                gradientBackground = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!gradientBackground || ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.White, BackColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
