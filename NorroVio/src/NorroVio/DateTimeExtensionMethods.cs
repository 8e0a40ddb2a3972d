/*
 * Adds DateTime extensions that find the next occurrence of a weekday and replace the time of day
 * while keeping the date.
 */
using System;
using System.Security.Policy;

namespace NorroVio
{
    public static class DateTimeExtensionMethods
    {
        public static DateTime FindNextDay(this DateTime value, DayOfWeek pDesiredDOW) //returns the next date with the given DOW, or the same date if it already matches
        {
            // Adding 7 before the modulo keeps the result between 0 and 6; for example from a
            // Wednesday (3) to a Monday (1) gives (1-3+7)%7 = 5 days ahead.
            int daysToAdd = ((int)pDesiredDOW - (int)value.DayOfWeek + 7) % 7;

            return value.AddDays(daysToAdd);
        }

        public static DateTime DateWithTime(this DateTime value, int pHour, int pMinute, int pSeconds = 0, int pMilliseconds = 0)
        {
           // Only the date part is kept, so the result has Kind Unspecified; an hour, minute,
           // second or millisecond outside its range throws ArgumentOutOfRangeException.
           return new DateTime(value.Year, value.Month, value.Day, pHour, pMinute, pSeconds, pMilliseconds);
        }

    }
}
