// Stand-in for Android.Widget.ProgressBar (Mono.Android): a progress indicator.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class ProgressBar : Android.Views.View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
