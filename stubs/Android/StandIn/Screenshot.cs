// Stand-in for a screenshot of one view on the device: the picture an image view shows, saved as a PNG file.
using System.IO;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    internal static class Screenshot
    {
        /// <summary>Writes the bitmap the image view shows to the file as PNG; false when it shows none.</summary>
        internal static bool Save(View view, string path)
        {
            var bitmap = (view as ImageView)?.Bitmap;
            if (bitmap == null || string.IsNullOrEmpty(path))
            {
                return false;
            }
            using (var stream = File.Create(System.IO.Path.GetFullPath(path)))
            {
                return bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            }
        }
    }
}
