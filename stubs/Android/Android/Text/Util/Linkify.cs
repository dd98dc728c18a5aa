// Stand-in for Android.Text.Util.Linkify (Mono.Android): turns phone numbers in a TextView into links.
using System.Text.RegularExpressions;
using Android.Widget;

namespace Android.Text.Util
{
    public class Linkify : Java.Lang.Object
    {
        private static readonly Regex PhoneNumber = new Regex(@"\+?\d[\d\- ()]{5,}\d");

        /// <summary>Marks the TextView's phone numbers as links; true when it has any.</summary>
        public static bool AddLinks(TextView text, MatchOptions mask)
        {
            // Without PhoneNumbers in the mask this stub returns false, whereas Android also finds
            // web and email addresses.
            if ((mask & MatchOptions.PhoneNumbers) == 0)
            {
                return false;
            }
            var links = PhoneNumber.Matches(text.Text ?? "");
            text.Links.Clear();
            foreach (Match link in links)
            {
                text.Links.Add("tel:" + Regex.Replace(link.Value, @"[^\d+]", ""));
            }
            return links.Count > 0;
        }
    }
}
