using System;
using System.Globalization;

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
    }
}
