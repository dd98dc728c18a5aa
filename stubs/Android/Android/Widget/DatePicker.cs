// Stand-in for Android.Widget.DatePicker (Mono.Android): a date picker (inside DatePickerDialog).
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context)
        {
        }

        public bool CalendarViewShown { get; set; }

        internal System.DateTime Date { get; set; }
    }
}
