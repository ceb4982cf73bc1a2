using System;

namespace FenroNor.PlantToolsCommon
{
    public static class DateTimeUtils
    {
        /// <summary>
        /// True when the date is DateTime.MinValue, the value of a date that was never set.
        /// </summary>
        public static bool IsMinDateTime(DateTime dateTime)
        {
            return Compare(dateTime, DateTime.MinValue) == 0;
        }

        /// <summary>
        /// Compares the ticks of both dates; the DateTimeKind is not taken into account.
        /// </summary>
        public static int Compare(DateTime dateTime1, DateTime dateTime2)
        {
            return DateTime.Compare(dateTime1, dateTime2);
        }
    }
}
