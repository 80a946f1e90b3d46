using System;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace DORSANEX.CommonLibrary
{
    public class AHelper
    {
        protected AHelper()
        {
        }

        /// <summary>
        /// The date in the Persian calendar as yyyy/MM/dd.
        /// </summary>
        public static string ToShamsi(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.GetYear(date).ToString("0000") + "/" + pc.GetMonth(date).ToString("00") + "/" + pc.GetDayOfMonth(date).ToString("00");
        }

        /// <summary>
        /// The Gregorian date of a Persian yyyy/MM/dd text; a text that is no such date throws.
        /// </summary>
        public static DateTime ToMiladi(string shamsiDate)
        {
            string[] parts = shamsiDate.Trim().Split('/');
            return new PersianCalendar().ToDateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), 0, 0, 0, 0);
        }

        /// <summary>
        /// Lays the grid out right to left for Persian texts.
        /// </summary>
        public static void FarsiBuilt(GridEX grid)
        {
            grid.RightToLeft = RightToLeft.Yes;
        }

        /// <summary>
        /// Lets the user group the grid's rows by a column.
        /// </summary>
        public static void Grouping(GridEX grid)
        {
            grid.GroupByBoxVisible = true;
        }
    }
}
