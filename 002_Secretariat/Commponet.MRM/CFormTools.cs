using System;
using System.Windows.Forms;

namespace Commponet.MRM
{
    /// <summary>
    /// Key filters of the text boxes that take a date, an integer or a number, and the current time.
    /// </summary>
    public static class CFormTools
    {
        /// <summary>
        /// A date box takes digits and '/' up to yyyy/MM/dd.
        /// </summary>
        public static void ChekDate(ref object sender, ref KeyPressEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (char.IsControl(e.KeyChar))
                return;
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '/') || (box != null && box.Text.Length - box.SelectionLength >= 10))
                e.Handled = true;
        }

        public static void ChekInteger(ref object sender, ref KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// A number box takes digits and one decimal point.
        /// </summary>
        public static void ChekFloat(ref object sender, ref KeyPressEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            if (e.KeyChar != '.' || (box != null && box.Text.Contains(".")))
                e.Handled = true;
        }

        /// <summary>
        /// The time now as HH:mm.
        /// </summary>
        public static string GetCurrentTime()
        {
            return DateTime.Now.ToString("HH:mm");
        }
    }
}
