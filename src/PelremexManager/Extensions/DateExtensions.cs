/*
 * Formats DateTime and DateTimeOffset values as strings, optionally after converting to local
 * time. Every overload ends in the first DateString, which picks an output shape from formatType.
 * The nullable overloads return null for null. The LocalTime overloads always convert, and the
 * DateTimeOffset overloads first take the UTC value, so the result is in the machine's local zone.
 * Output depends on the current culture.
 */
using System;

namespace Pelremex.Entities.Basic.Static.Extensions
{
    public static class DateExtensions
    {
        public static string DateString(this DateTime date, int formatType = 0, string format = null, bool toLocalTime = false)
        {
            // ToLocalTime treats an Unspecified Kind as UTC, and it leaves a Local value
            // unchanged.
            if (toLocalTime) date = date.ToLocalTime();
            switch (formatType)
            {
                case 1:
                    return date.ToShortDateString();
                case 2:
                    // For example, 14:05 gives the short date followed by "02:05 PM". The AM/PM
                    // designator comes from the culture and is upper-cased.
                    return date.ToShortDateString() + " " + date.ToString("hh:mm tt").ToUpper();
                default:
                    // formatType 0, and any value other than 1 or 2, lands here: the custom format
                    // when one is given, otherwise the culture's general date and time in upper
                    // case.
                    return string.IsNullOrEmpty(format) ? date.ToString().ToUpper() : date.ToString(format);
            }
        }
        public static string DateString(this DateTime? date, int formatType = 0, string format = null, bool toLocalTime = false)
        {
            if (date == null) return null;
            return date.Value.DateString(formatType, format, toLocalTime);
        }
        public static string DateStringLocalTime(this DateTime date, int formatType = 0, string format = null)
        {
            return date.DateString(formatType, format, true);
        }
        public static string DateStringLocalTime(this DateTime? date, int formatType = 0, string format = null)
        {
            if (date == null) return null;
            return date.Value.DateString(formatType, format, true);
        }

        public static string DateStringLocalTime(this DateTimeOffset date, int formatType = 0, string format = null)
        {
            // UtcDateTime has Kind Utc, so the local-time conversion shifts it by the local
            // offset, whatever offset the original value carried.
            return date.UtcDateTime.DateString(formatType, format, true);
        }
        public static string DateStringLocalTime(this DateTimeOffset? date, int formatType = 0, string format = null)
        {
            if (date == null) return null;
            return date.Value.UtcDateTime.DateString(formatType, format, true);
        }
    }
}
