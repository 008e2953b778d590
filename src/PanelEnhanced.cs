using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    class PanelEnhanced : Panel
    {
        /// <summary>
        /// With an image the background is not erased before OnPaint, which avoids flicker when the
        /// image is drawn; without one it is painted as usual.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.BackgroundImage == null)
                base.OnPaintBackground(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            this.DoubleBuffered = true;
            if (this.BackgroundImage != null)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // Stretches the whole image to the panel's current size, ignoring its aspect
                // ratio.
                e.Graphics.DrawImage(this.BackgroundImage,
                    new Rectangle(0, 0, this.Width, this.Height),
                    0, 0, this.BackgroundImage.Width, this.BackgroundImage.Height,
                    GraphicsUnit.Pixel);
            }
            base.OnPaint(e);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Sets WS_EX_COMPOSITED so Windows paints the panel and its children with double
                // buffering to reduce flicker.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
