/*
 * Dialog fragment that opens a date picker on today's date and passes the chosen date to the
 * callback given to NewInstance.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;

namespace EvteLix.Fragments
{
    public class DatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Evaluates to "X:DATEPICKERFRAGMENT", usable as a fragment tag.
        /// </summary>
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();
        /// <summary>
        /// An empty delegate is the default when the fragment is created without NewInstance.
        /// </summary>
        Action<DateTime> dateSelectedHandler = delegate { };

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            DatePickerFragment frag = new DatePickerFragment();
            frag.dateSelectedHandler = onDateSelected;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currentTime = DateTime.Now;
            // Android months start at 0 and DateTime months at 1, so one is subtracted here and
            // added back in OnDateSet; March goes in as 2 and comes back as 3.
            DatePickerDialog dialog = new DatePickerDialog(Activity, this, currentTime.Year, currentTime.Month - 1, currentTime.Day);

            return dialog;
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            var selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            dateSelectedHandler(selectedDate);
        }
    }
}
