// Stand-in for Android.Widget.ImageView (Mono.Android): shows a bitmap or a drawable resource.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Only records what it is given (bitmap or resource, scale type, color filter); ScaleType
    /// offers FitCenter alone of Android's several values.
    /// </summary>
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>The bitmap shown, or null.</summary>
        internal Bitmap Bitmap { get; private set; }

        /// <summary>The drawable resource shown, or 0.</summary>
        internal int ImageResource { get; private set; }

        internal Color? ColorFilter { get; private set; }

        internal ScaleType Scale { get; private set; }

        public void SetImageBitmap(Bitmap bm)
        {
            Bitmap = bm;
            ImageResource = 0;
        }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
            Bitmap = null;
        }

        public void SetScaleType(ScaleType scaleType)
        {
            Scale = scaleType;
        }

        public void SetColorFilter(Color color)
        {
            ColorFilter = color;
        }

        public void ClearColorFilter()
        {
            ColorFilter = null;
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            private ScaleType()
            {
            }

            public static ScaleType FitCenter { get; } = new ScaleType();
        }
    }
}
