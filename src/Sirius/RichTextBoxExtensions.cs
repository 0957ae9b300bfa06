using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
    public static class RichTextBoxExtensions
    {
        /// <summary>
        /// Appends text in its own colour and font: a title is bold and centred, a line is not
        /// </summary>
        public static void AppendText(this RichTextBox box, string text, Color color, bool bold, Font font, bool centered, bool italic)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.SelectionFont = new Font(font, (bold ? FontStyle.Bold : FontStyle.Regular) | (italic ? FontStyle.Italic : FontStyle.Regular));
            box.SelectionAlignment = centered ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            box.AppendText(text);
        }
    }
}
