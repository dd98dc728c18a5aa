// Stand-in for Android.Webkit.MimeTypeMap (Mono.Android): MIME type by file extension, from the device's table (null
// when unknown).
using System.Collections.Generic;

namespace Android.Webkit
{
    public class MimeTypeMap : Java.Lang.Object
    {
        private static readonly MimeTypeMap singleton = new MimeTypeMap();

        /// <summary>
        /// Only these extensions are known, and any other gives null. Android's own table holds
        /// many more types.
        /// </summary>
        private static readonly Dictionary<string, string> types = new Dictionary<string, string>
        {
            { "apk", "application/vnd.android.package-archive" },
            { "bmp", "image/bmp" },
            { "csv", "text/comma-separated-values" },
            { "doc", "application/msword" },
            { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "eml", "message/rfc822" },
            { "gif", "image/gif" },
            { "htm", "text/html" },
            { "html", "text/html" },
            { "jpeg", "image/jpeg" },
            { "jpg", "image/jpeg" },
            { "json", "application/json" },
            { "mp3", "audio/mpeg" },
            { "mp4", "video/mp4" },
            { "odt", "application/vnd.oasis.opendocument.text" },
            { "pdf", "application/pdf" },
            { "png", "image/png" },
            { "ppt", "application/vnd.ms-powerpoint" },
            { "pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" },
            { "rtf", "text/rtf" },
            { "txt", "text/plain" },
            { "webp", "image/webp" },
            { "xls", "application/vnd.ms-excel" },
            { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "xml", "text/xml" },
            { "zip", "application/zip" }
        };

        public static MimeTypeMap Singleton
        {
            get { return singleton; }
        }

        public string GetMimeTypeFromExtension(string extension)
        {
            string type;
            return extension != null && types.TryGetValue(extension.ToLowerInvariant(), out type) ? type : null;
        }
    }
}
