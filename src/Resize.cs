/*
 * Scales a form's direct child controls with the form: the constructor records the form size, each
 * control's position as a fraction of it and each control's starting size, and Form1_Resize, once
 * wired to the form's Resize event, recomputes positions and sizes from them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    internal class Resize
    {
        private Form _form;
        public Resize(Form form)
        {
            // form.Tag holds width and height, then an X and a Y fraction per control; each
            // control's Tag holds its starting Size.
            int ctrlCount = form.Controls.Count * 2 + 2;
            float[] sizes = new float[ctrlCount];
            int i = 0;
            sizes[i++] = form.Size.Width;
            sizes[i++] = form.Size.Height;

            foreach (Control ctrl in form.Controls)
            {
                sizes[i++] = (float)ctrl.Location.X / form.Size.Width;
                sizes[i++] = (float)ctrl.Location.Y / form.Size.Height;
                ctrl.Tag = ctrl.Size;
            }

            form.Tag = sizes;
            _form = form;
        }

        /// <summary>
        /// Example: a form first 800 wide with a control at X 200 and width 100 is resized to 1200,
        /// so Left becomes 1200 × 0.25 = 300 and Width 1200 / 800 × 100 = 150. Indexes rely on
        /// Controls enumerating in the same order as in the constructor.
        /// </summary>
        public void Form1_Resize(object sender, System.EventArgs e)
        {
            float[] sizes = (float[])_form.Tag;
            int i = 2;
            foreach (Control ctrl in _form.Controls)
            {
                try
                {
                    ctrl.Left = (int)(_form.Size.Width * sizes[i++]);
                    ctrl.Top = (int)(_form.Size.Height * sizes[i++]);
                    ctrl.Width = (int)(_form.Size.Width / sizes[0] * ((Size)ctrl.Tag).Width);
                    ctrl.Height = (int)(_form.Size.Height / sizes[1] * ((Size)ctrl.Tag).Height);
                }
                catch (System.Exception)
                {
                    throw;
                }
            }
        }
    }
}
