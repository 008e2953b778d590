/*
 * A Button that shows three independent strings: LeftText in the top-left corner in a 9-point
 * font, RightText in the bottom-right corner, and CenterText in the middle. All three are drawn
 * inside the client area inset by 5 pixels. The Text getter always returns an empty string, so the
 * base painting, which runs first and still draws the image and background, shows no caption of
 * its own. The strings are painted over the base output on every OnPaint call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    /// <summary>
    ///  这个控件的设计就是为了，实现多行文字的按钮效果;
    /// </summary>
    public class XButton : Button
    {

        private IContainer components = null;

        public XButton()
        {
            this.UseVisualStyleBackColor = false;
            this.TextImageRelation = TextImageRelation.ImageAboveText;
         
        }


        /// <summary>
        /// Reads return an empty string so base rendering draws no caption, while assigned values
        /// are still stored in base.Text.
        /// </summary>
        public override string Text { get
            {
                return "";
            }
            set { base.Text = value; } }


        public String LeftText { get; set; }

        public String RightText { get; set; }

        public String CenterText { get; set; } 
        
     

        protected override void OnPaint(PaintEventArgs pevent)
        {
         

            base.OnPaint(pevent);
            var r = this.ClientRectangle;
            // Shrinks each side by 5 pixels: a 100x40 client area gives a 90x30 rectangle at
            // (5,5).
            r.Inflate(-5, -5);
 
          

            using (var drawFormat = new StringFormat {Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Far})
            {
                using (var brush = new SolidBrush(this.ForeColor))
                {
         

                    // Overrides the Far line alignment set in the initializer, so LeftText sits at
                    // the top-left.
                    drawFormat.LineAlignment = StringAlignment.Near;
                    // Fixed 9-point size in the control's font family, created per paint and
                    // disposed right after drawing.
                    Font leftFont = new Font(this.Font.FontFamily, 9, FontStyle.Regular);
                    pevent.Graphics.DrawString(LeftText, leftFont, brush, r, drawFormat);
                    leftFont.Dispose();

                    // RightText goes in the bottom-right corner.
                    drawFormat.Alignment = StringAlignment.Far;
                    drawFormat.LineAlignment = StringAlignment.Far;
                    pevent.Graphics.DrawString(RightText, this.Font, brush, r, drawFormat);

                    // The same format object is reused, so both alignments are reset before
                    // drawing CenterText.
                    drawFormat.LineAlignment = StringAlignment.Center;
                    drawFormat.Alignment = StringAlignment.Center;
                    pevent.Graphics.DrawString(CenterText, this.Font,  brush, r, drawFormat);
                }
            }
        }
        

  
        protected override void Dispose(bool disposing)
        {
            // components is only created by InitializeComponent, so it is disposed only when that
            // method has run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
          
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
 }
