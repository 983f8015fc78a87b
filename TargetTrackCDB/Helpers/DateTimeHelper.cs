/*
 * Converts between DateTime values and identifier timestamp strings using the user-scoped
 * DateTimeFormat setting (default yyyyMMdd-HHmmss), so both directions stay in step; parsing
 * throws FormatException on text that does not match it.
 */
namespace TargetTrackCDB.Helpers
{
    using System;

    using TargetTrackCDB.Properties;

    public class DateTimeHelper
    {
        public static DateTime GetDateTimeFromDtg(string dtgTimestamp)
        {
            return DateTime.ParseExact(
                                dtgTimestamp, 
                                Settings.Default.DateTimeFormat,
                                System.Globalization.CultureInfo.CurrentCulture
                                );
        }

        public static string GetDtgFromDateTime(DateTime dtgTime)
        {
            return dtgTime.ToString(Settings.Default.DateTimeFormat);
        }

    }
}
