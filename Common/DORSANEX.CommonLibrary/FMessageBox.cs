/*
 * Each Show overload funnels into the four-argument one, filling a missing caption with an empty
 * string, buttons with OK and icon with None. That one always makes the first button the default
 * and lays the text out right-aligned and read right to left.
 */
using System.Windows.Forms;

namespace DORSANEX.CommonLibrary
{
    /// <summary>
    /// The right-to-left message box of both programs; DPA.CommonLibrary.FMessageBox derives from it.
    /// </summary>
    public class FMessageBox
    {
        protected FMessageBox()
        {
        }

        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
