// Stand-in for Android.Views.Display (Mono.Android): the device's screen, 720 x 1280 pixels at density 2 (xhdpi).
using Android.Util;

namespace Android.Views
{
    public class Display : Java.Lang.Object
    {
        internal static DisplayMetrics Metrics
        {
            get { return new DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2f }; }
        }

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            var metrics = Metrics;
            outMetrics.WidthPixels = metrics.WidthPixels;
            outMetrics.HeightPixels = metrics.HeightPixels;
            // Only these three fields are filled, unlike Android's fuller metrics.
            outMetrics.Density = metrics.Density;
        }
    }
}
