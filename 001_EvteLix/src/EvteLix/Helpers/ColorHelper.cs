/*
 * Resolves colour resources through ContextCompat into an Android Color, and checks colour
 * strings. A valid string is # followed by exactly three or six hex digits, so "#fff" and
 * "#1A2B3C" pass but an eight-digit alpha form fails.
 */
using System.Text.RegularExpressions;
using Android.Content;
using Android.Support.V4.Content;

namespace EvteLix.Helpers
{
    public static class ColorHelper
    {
        public static Android.Graphics.Color GetColor(Context context, int colorId)
        {
            return new Android.Graphics.Color(ContextCompat.GetColor(context, colorId));
        }

        public static bool IsValidColorCode(string colorCode)
        {
            Match match = Regex.Match(colorCode, @"^#(?:[0-9a-fA-F]{3}){1,2}$");

            return match.Success;
        }
    }
}
