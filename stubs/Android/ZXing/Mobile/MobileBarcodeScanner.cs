// Stand-in for ZXing.Mobile.MobileBarcodeScanner (ZXing.Net.Mobile for Android): the camera scanner; here it reads the
// image the device was given (`scan FILE`) with ZXing.Net, and a scan without an image ends as a cancelled one (null).
using System.Threading.Tasks;
using Android.App;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        /// <summary>The image file the next scan reads (set by the device's `scan FILE`), or null.</summary>
        internal static string NextImage { get; set; }

        /// <summary>
        /// Does nothing here; ZXing.Net.Mobile uses the application to track activities.
        /// </summary>
        public static void Initialize(Application app)
        {
        }

        public Task<Result> Scan()
        {
            string path = NextImage;
            NextImage = null;
            return Task.Run(() =>
            {
                if (path == null || !System.IO.File.Exists(path))
                {
                    return null;
                }
                using (var image = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(path))
                {
                    var reader = new BarcodeReader();
                    reader.Options.TryHarder = true;
                    return reader.Decode(image);
                }
            });
        }
    }
}
