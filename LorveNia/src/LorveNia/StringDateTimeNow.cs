using System;

namespace LorveNia
{
    public class StringDateTimeNow
    {
        /// <summary>
        /// Builds "yyyy/MM/dd HH:mm"-style text by slicing the short date. This only lines up when
        /// the culture's short date starts with a 4-digit year, followed by 2-digit month and day
        /// at positions 5 and 8.
        /// </summary>
        public string stringDateTimeNow(DateTime dateTimeNow)
        {
            string ymd = dateTimeNow.ToString("d");
            string hms = dateTimeNow.ToString("t");
            return ymd.Substring(0, 4) + "/" + ymd.Substring(5, 2) + "/" + ymd.Substring(8, 2) + " " + hms;
        }
    }
}
