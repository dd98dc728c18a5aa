// Stand-in for Android.App.DatePickerDialog (Mono.Android): a dialog to pick a date (month 0-11, as on Android).
using System;
using System.Globalization;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// A date dialog whose OK press hands the picker's date, with the month counted 0-11, to the
    /// listener or the event handler.
    /// </summary>
    public class DatePickerDialog : AlertDialog
    {
        private readonly IOnDateSetListener listener;
        private readonly EventHandler<DateSetEventArgs> handler;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            Init(context, year, month, dayOfMonth);
        }

        /// <summary>
        /// The theme id is ignored here, while Android styles the dialog with it.
        /// </summary>
        public DatePickerDialog(Context context, int themeResId, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            handler = callBack;
            Init(context, year, monthOfYear, dayOfMonth);
        }

        public DatePicker DatePicker { get; private set; }

        private void Init(Context context, int year, int month, int dayOfMonth)
        {
            DatePicker = new DatePicker(context);
            DatePicker.Date = new DateTime(year, month + 1, dayOfMonth);
            SetContentView(DatePicker);
            // The button labels are fixed strings, while Android shows OK and Cancel in the
            // device's language.
            Alert.SetButton(AlertController.Positive, "OK", (sender, e) => OnDateSet());
            Alert.SetButton(AlertController.Negative, "Annuleren", null);
        }

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            DatePicker.Date = new DateTime(year, month + 1, dayOfMonth);
        }

        /// <summary>The user sets the picker to a date (yyyy-MM-dd or dd-MM-yyyy) and presses OK.</summary>
        internal bool Pick(string value)
        {
            DateTime date;
            if (!DateTime.TryParseExact(value, new[] { "yyyy-MM-dd", "dd-MM-yyyy", "d-M-yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return false;
            }
            DatePicker.Date = date;
            return Press("positive");
        }

        private void OnDateSet()
        {
            var date = DatePicker.Date;
            listener?.OnDateSet(DatePicker, date.Year, date.Month - 1, date.Day);
            handler?.Invoke(this, new DateSetEventArgs(DatePicker, date.Year, date.Month - 1, date.Day));
        }

        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DatePicker view, int year, int month, int dayOfMonth)
            {
                View = view;
                Year = year;
                Month = month;
                DayOfMonth = dayOfMonth;
            }

            public DatePicker View { get; private set; }

            public int Year { get; private set; }

            public int Month { get; private set; }

            public int DayOfMonth { get; private set; }
        }
    }
}
