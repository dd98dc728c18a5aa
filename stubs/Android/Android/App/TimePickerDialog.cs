// Stand-in for Android.App.TimePickerDialog (Mono.Android): a dialog to pick a time of day.
using System;
using System.Globalization;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public class TimePickerDialog : AlertDialog
    {
        private readonly IOnTimeSetListener listener;
        private readonly TimePicker picker;

        /// <summary>
        /// is24HourView is ignored here, while Android uses it to choose between a 24-hour and an
        /// AM/PM picker.
        /// </summary>
        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            this.listener = listener;
            picker = new TimePicker(context) { Hour = hourOfDay, Minute = minute };
            SetContentView(picker);
            Alert.SetButton(AlertController.Positive, "OK", (sender, e) => listener?.OnTimeSet(picker, picker.Hour, picker.Minute));
            Alert.SetButton(AlertController.Negative, "Annuleren", null);
        }

        /// <summary>The user sets the picker to a time (HH:mm) and presses OK.</summary>
        internal bool Pick(string value)
        {
            DateTime time;
            if (!DateTime.TryParseExact(value, new[] { "H:mm", "HH:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                return false;
            }
            picker.Hour = time.Hour;
            picker.Minute = time.Minute;
            return Press("positive");
        }

        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }
}
