// Stand-in for Android.Widget.CalendarView (Mono.Android): a month calendar.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class CalendarView : FrameLayout
    {
        public CalendarView(Context context) : base(context)
        {
        }
    }
}
