/*
 * Dialog fragment that opens a time picker at the current hour and minute, in 24-hour mode when
 * the device uses it, and reports the choice as a DateTime to the callback given to NewInstance.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;

namespace EvteLix.Fragments
{
    public class TimePickerFragment : DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        public static readonly string TAG = "X:" + typeof(TimePickerFragment).Name.ToUpper();
        /// <summary>
        /// An empty delegate is the default, replaced by NewInstance.
        /// </summary>
        Action<DateTime> timeSelectedHandler = delegate { };

        public static TimePickerFragment NewInstance(Action<DateTime> onTimeSelected)
        {
            TimePickerFragment frag = new TimePickerFragment();
            frag.timeSelectedHandler = onTimeSelected;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currentTime = DateTime.Now;
            bool is24HourFormat = Android.Text.Format.DateFormat.Is24HourFormat(Activity);
            TimePickerDialog dialog = new TimePickerDialog(Activity, this, currentTime.Hour, currentTime.Minute, is24HourFormat);
            return dialog;
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            DateTime currentTime = DateTime.Now;
            // The chosen hour and minute are joined to the date at the moment of the callback,
            // with seconds set to zero; picking 14:30 yields today at 14:30:00.
            DateTime selectedTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, hourOfDay, minute, 0);
            timeSelectedHandler(selectedTime);
        }
    }
}
