// Stand-in for Android.Text.Format.DateFormat (Mono.Android): the device's time format.
using System.Globalization;
using Android.Content;

namespace Android.Text.Format
{
    public class DateFormat : Java.Lang.Object
    {
        /// <summary>Whether the device's locale writes times with 24 hours.</summary>
        public static bool Is24HourFormat(Context context)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains("H");
        }
    }
}
