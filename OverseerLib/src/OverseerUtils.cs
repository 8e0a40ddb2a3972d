using System;

namespace OverseerLib
{
    public class OverseerUtils
    {
        /// <summary>
        /// Returns true if time pTime fits between pStart and pEnd.
        /// </summary>
        /// <param name="pTime">DateTime object to make sure it fits in between pStart and pEnd.</param>
        /// <param name="pStart">Start time.</param>
        /// <param name="pEnd">End time.</param>
        /// <returns>Bool stating if pTime fits.</returns>
        public static bool TimeBetween(DateTime pTime, DateTime pStart, DateTime pEnd)
        {
            return (pTime > pStart) && (pTime < pEnd);
        }

        /// <summary>
        /// Returns true if one time interval intersects the other.
        /// </summary>
        /// <param name="pStart1">Time interval 1 start time.</param>
        /// <param name="pEnd1">Time interval 1 end time.</param>
        /// <param name="pStart2">Time interval 2 start time.</param>
        /// <param name="pEnd2">Time interval 2 end time.</param>
        /// <returns>Bool stating if these 2 intervals intersect.</returns>
        public static bool TimesIntersect(DateTime pStart1, DateTime pEnd1,
                                          DateTime pStart2, DateTime pEnd2)
        {
            if (TimeBetween(pStart1, pStart2, pEnd2) || TimeBetween(pEnd1, pStart2, pEnd2) ||
                TimeBetween(pStart2, pStart1, pEnd1) || TimeBetween(pEnd2, pStart1, pEnd1) ||
                (pStart1 == pStart2) && (pEnd1 == pEnd2))
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// Takes a TimeSpan and makes it into a nice descriptive string stating how long it has been.
        /// </summary>
        /// <param name="pSpan"></param>
        /// <returns></returns>
        public static string GetTimeString( TimeSpan pSpan )
        {
            string strResult = "";

            if( pSpan.Days > 0 )
            {                
                strResult += String.Format("{0}{1} Days", strResult.Length > 0 ? ", " : "", pSpan.Days );
            }

            if( pSpan.Hours > 0 )
            {
                strResult += String.Format("{0}{1} Hours", strResult.Length > 0 ? ", " : "", pSpan.Hours);
            }

            if( pSpan.Minutes > 0 )
            {
                strResult += String.Format("{0}{1} Minutes", strResult.Length > 0 ? ", " : "", pSpan.Minutes);
            }

            if( pSpan.Seconds > 0 || strResult.Length == 0 )
            {
                strResult += String.Format("{0}{1} Seconds", strResult.Length > 0 ? ", " : "", pSpan.Seconds);
            }

            return strResult;
        }
    }
}
