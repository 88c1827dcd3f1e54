/*
 * Hooks a TextBox's window messages so that, after each normal paint, up to three horizontal lines
 * chosen by a bitmask are drawn over it. The lines are kept in an off-screen bitmap that is only
 * redrawn when the mask changes. Positions are scaled by DPI factors that callers must set first.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MimeNex
{
    public class CustomPaintTextBox : NativeWindow
    {
        private TextBox parentTextBox;
        private Bitmap bitmap;
        private Graphics textBoxGraphics;
        private Graphics bufferGraphics;

        /// <summary>
        /// Bitmask of lines: 0x01 draws at y 31, 0x02 at 35 and 0x04 at 220, all before scaling.
        /// For example, 5 draws the first and third lines.
        /// </summary>
        public byte Lines_To_Draw;

        /// <summary>
        /// Last mask drawn into the bitmap, so an unchanged mask skips rebuilding the buffer.
        /// </summary>
        private byte Lines_To_Draw_old = 0;

        /// <summary>
        /// Both factors start at 0, which would collapse every point to the origin, so they must be
        /// set before lines are drawn.
        /// </summary>
        public float currentDPI_ScaleFactor_X = 0;      //DPI scaling factors
        public float currentDPI_ScaleFactor_Y = 0;


        /// <summary>
        /// The base paint runs first so the text is drawn before the lines are copied on top of it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // process the WM_PAINT message coming in
            if (m.Msg == 0x0F) // WM_PAINT
            {
                // invalidate the parent so it redraws itself
                parentTextBox.Invalidate();
                // call the base WndProc to draw the textbox normally
                base.WndProc(ref m);

                // draw our custom graphics
                CustomPaint();
            }
            else
            {
                // let all other messages through
                base.WndProc(ref m);
            }
        }


        public CustomPaintTextBox(TextBox textBox)
        {
            parentTextBox = textBox;
            bitmap = new Bitmap(textBox.Width, textBox.Height);
            bufferGraphics = Graphics.FromImage(bitmap);
            bufferGraphics.Clip = new Region(textBox.ClientRectangle);
            textBoxGraphics = Graphics.FromHwnd(textBox.Handle);
            // Subclasses the text box window so its messages pass through WndProc; the bitmap
            // keeps the size the box had at this moment.
            this.AssignHandle(textBox.Handle); // take control of its messages
        }


        private void CustomPaint()
        {
            if (Lines_To_Draw != Lines_To_Draw_old)
            {

                // The buffer is cleared to transparent so that lines removed from the mask
                // disappear while the text still shows through.
                bufferGraphics.Clear(Color.Transparent);
                Pen p = new Pen(Color.Black, 2);
                Point p1 = new Point();
                Point p2 = new Point();

                if ((Lines_To_Draw & 0x01) == 1)
                {
                    // With a scale factor of 1.5, this line runs from (7, 46) to (690, 46),
                    // because the casts truncate 7.5 and 46.5.
                    p1.X = (int)(5 * currentDPI_ScaleFactor_X); p1.Y = (int)(31 * currentDPI_ScaleFactor_Y);
                    p2.X = (int)(460 * currentDPI_ScaleFactor_X); p2.Y = (int)(31 * currentDPI_ScaleFactor_Y);
                    bufferGraphics.DrawLine(p, p1, p2);
                }
                if ((Lines_To_Draw & 0x02) == 2)//draw middel line 35 pixels
                {
                    p1.X = (int)(5 * currentDPI_ScaleFactor_X); p1.Y = (int)(35 * currentDPI_ScaleFactor_Y);
                    p2.X = (int)(460 * currentDPI_ScaleFactor_X); p2.Y = (int)(35 * currentDPI_ScaleFactor_Y);
                    bufferGraphics.DrawLine(p, p1, p2);
                }
                if ((Lines_To_Draw & 0x04) == 4) //draw fix end line 220 pixels
                {
                    p1.X = (int)(5 * currentDPI_ScaleFactor_X); p1.Y = (int)(220 * currentDPI_ScaleFactor_Y);
                    p2.X = (int)(460 * currentDPI_ScaleFactor_X); p2.Y = (int)(220 * currentDPI_ScaleFactor_Y);
                    bufferGraphics.DrawLine(p, p1, p2);
                }
                p.Dispose();

                Lines_To_Draw_old = Lines_To_Draw;
            }

            // draw over the textbox
            textBoxGraphics.DrawImage(bitmap, 0, 0);
        }
    }
}
