using System;

namespace LorveNia
{
    public class StringDateTimeNow
    {
        /// <summary>
        /// Builds "yyyy/MM/dd HH:mm"-style text by slicing the date, which is written with a 4-digit
        /// year and 2-digit month and day at positions 5 and 8 whatever the culture's short date.
        /// </summary>
        public string stringDateTimeNow(DateTime dateTimeNow)
        {
            string ymd = dateTimeNow.ToString("yyyy'/'MM'/'dd");
            string hms = dateTimeNow.ToString("t");
            return ymd.Substring(0, 4) + "/" + ymd.Substring(5, 2) + "/" + ymd.Substring(8, 2) + " " + hms;
        }
    }
}
