/*
 * Appends text to the end of a RichTextBox with a chosen color, font and bullet setting, then
 * resets the selection color and font to the box's defaults so later text does not inherit them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MimeNex
{
    class Class_RTF_Helper
    {
        public void AppendText(RichTextBox box, string text, Color color, string font_Name, int font_size, FontStyle style, bool bullit)
        {
            Font textFont = new Font(font_Name, font_size, style);

            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.SelectionFont = textFont;
            box.SelectionBullet = bullit;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
            box.SelectionFont = box.Font;
        }
    }
}
