// Stand-in for Android.Widget.TimePicker (Mono.Android): a time picker (inside TimePickerDialog).
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context)
        {
        }

        internal int Hour { get; set; }

        internal int Minute { get; set; }
    }
}
