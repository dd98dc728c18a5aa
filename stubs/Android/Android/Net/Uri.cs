// Stand-in for Android.Net.Uri (Mono.Android): an immutable URI reference (file://, content://, http(s)://, tel:, geo:).
using System;

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        private readonly string text;

        private Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri("file://" + Encode(file.AbsolutePath));
        }

        public string Scheme
        {
            get
            {
                int colon = text.IndexOf(':');
                return colon > 0 ? text.Substring(0, colon) : null;
            }
        }

        /// <summary>The decoded path of a hierarchical URI (scheme://authority/path).</summary>
        public string Path
        {
            get
            {
                // This stub gives a path only when the text has "://", so "/a/b" or "file:/a/b"
                // give null, where Android returns "/a/b".
                int start = text.IndexOf("://", StringComparison.Ordinal);
                if (start < 0)
                {
                    return null;
                }
                int slash = text.IndexOf('/', start + 3);
                if (slash < 0)
                {
                    return "";
                }
                int end = text.IndexOfAny(new[] { '?', '#' }, slash);
                return System.Uri.UnescapeDataString(end < 0 ? text.Substring(slash) : text.Substring(slash, end - slash));
            }
        }

        internal static string Encode(string path)
        {
            return string.Join("/", Array.ConvertAll(path.Split('/'), System.Uri.EscapeDataString));
        }

        public override string ToString()
        {
            return text;
        }
    }
}
