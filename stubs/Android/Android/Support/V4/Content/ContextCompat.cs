// Stand-in for Android.Support.V4.Content.ContextCompat (Xamarin.Android.Support.Compat).
using System.Globalization;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            return context.CheckSelfPermission(permission);
        }

        /// <summary>A colour of res/values as an ARGB int (#RGB, #ARGB, #RRGGBB or #AARRGGBB).</summary>
        public static int GetColor(Context context, int id)
        {
            string value = ResourceTable.Value(id).Trim().TrimStart('#');
            if (value.Length == 3 || value.Length == 4)
            {
                var expanded = new System.Text.StringBuilder();
                foreach (char c in value)
                {
                    expanded.Append(c).Append(c);
                }
                value = expanded.ToString();
            }
            // Only hex literals parse here, so a colour defined as a reference to another colour
            // throws, while Android resolves it.
            uint argb = uint.Parse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (value.Length == 6)
            {
                argb |= 0xFF000000;
            }
            return unchecked((int)argb);
        }
    }
}
