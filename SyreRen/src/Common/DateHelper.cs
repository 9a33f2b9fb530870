/*
 * Counts the whole months or whole hours between two DateTimes.
 */
using System;

namespace SyreRen.Common
{
    public static class DateHelper
    {
        /// <summary>
        /// Whole units from start to end (negative when end is earlier): "M" months, "h" hours.
        /// </summary>
        public static int GetIntervalOf2DateTime(DateTime start, DateTime end, string unit)
        {
            switch (unit)
            {
                case "M":
                    int months = (end.Year - start.Year) * 12 + end.Month - start.Month;
                    // The calendar difference overshoots when end falls earlier in its month: 15
                    // Jan 10:00 to 15 Mar 09:00 first gives 2, but 15 Mar 10:00 is after end, so
                    // the result drops to 1.
                    if (months > 0 && start.AddMonths(months) > end)
                    {
                        months--;
                    }
                    else if (months < 0 && start.AddMonths(months) < end)
                    {
                        months++;
                    }
                    return months;
                case "h":
                    // The cast truncates toward zero, so 90 minutes gives 1 and minus 90 minutes
                    // gives -1.
                    return (int)(end - start).TotalHours;
                default:
                    throw new ArgumentException("unit");
            }
        }
    }
}
