/*
 * Provides static checks for whether a moment lies within a range and whether two time ranges
 * overlap.
 */
using System;

namespace NorroVio
{
    public class DateTimeUtils
    {
        public static bool TimeBetween(DateTime pTime, DateTime pStart, DateTime pEnd, bool pExclusive=false)
        {
 	        // By default the endpoints count as inside; with pExclusive, a time equal to pStart or
 	        // pEnd returns false.
 	        if (pExclusive)
            {
                return pTime > pStart && pTime < pEnd;
            }
            else
            {
                return pTime >= pStart && pTime <= pEnd;
            }
        }

        public static bool TimesIntersect(DateTime pStart1, DateTime pEnd1, DateTime pStart2, DateTime pEnd2)
        {
            // Ranges with the same start overlap whatever their ends are.
            if (pStart1 == pStart2) return true;

            // Whichever range starts later must begin before the other one ends; for example
            // 09:00-10:00 and 10:00-11:00 give 10:00 < 10:00, which is false, so ranges that only
            // touch do not intersect.
            if (pStart1 > pStart2)
            {
                return pStart1 < pEnd2;
            }

            return pStart2 < pEnd1;
        }
    }
}
