using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// Small helpers the forms and controls call on WinForms controls.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Sets the protected DoubleBuffered property of any control.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enable)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, enable, null);
        }

        /// <summary>
        /// Enables or disables a button.
        /// </summary>
        public static void EnabledState(this Button button, bool state)
        {
            button.Enabled = state;
        }

        /// <summary>
        /// Appends text to the end of a RichTextBox in the given colour.
        /// </summary>
        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }
    }
}
