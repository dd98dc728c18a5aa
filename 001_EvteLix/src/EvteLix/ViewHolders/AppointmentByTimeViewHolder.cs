/*
 * Extends the appointment row with start and end time pickers and a pause-hours field, and writes
 * each edit straight into the bound mechanic model. The minute pickers step in 5-minute
 * increments. Values therefore pass between picker indexes and real minutes through
 * GetDisplayMinutes, ConvertMinuteToIndex and ConvertIndexToMinute. Each time is stored twice: as
 * hour and minute parts, and as seconds from 1970-01-01 to today's date at that time.
 * ViewHolderMechanic and the wrapper must be set before InitStartValuesNumberPickers or
 * ShowOrHideFields run, and before the user edits anything, because every handler dereferences
 * them.
 */
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EvteLix.Filters;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
    internal class AppointmentByTimeViewHolder : AppointmentViewHolder
    {
        /// <summary>
        /// Hour pickers run from 0 to 23. Minute pickers share the lower bound but take their upper
        /// bound from the number of minute labels.
        /// </summary>
        const int numberPickerMinValue = 0;
        const int numberPickerMaxValueHours = 23;

        /// <summary>
        /// Built once per holder and holds "00", "05" … "55". Picker index i stands for minute i*5.
        /// </summary>
        string[] allMinutesInNumberPicker;

        public LinearLayout TimeSchedule { get; set; }
        public LinearLayout PauseHours { get; set; }
        public EditText PauseHoursText { get; set; }
        public NumberPicker NpStartHours { get; set; }
        public NumberPicker NpStartMinutes { get; set; }
        public NumberPicker NpEndHours { get; set; }
        public NumberPicker NpEndMinutes { get; set; }

        /// <summary>
        /// Views are looked up first because the picker set-up below needs them. The time sections
        /// stay hidden until ShowOrHideFields reads the wrapper's open flag. The hourTypes argument
        /// only seeds HourTypeItems, and PopulateSpinnerHourTypes in the base later replaces that
        /// list.
        /// </summary>
        public AppointmentByTimeViewHolder
        (
            View itemView,

            List<HourType> hourTypes)

            : base(itemView)
        {
            TimeSchedule = ItemView.FindViewById<LinearLayout>(Resource.Id.TimeSchedule);

            NpStartHours = itemView.FindViewById<NumberPicker>(Resource.Id.NpStartHours);
            NpStartMinutes = itemView.FindViewById<NumberPicker>(Resource.Id.NpStartMinutes);

            NpEndHours = itemView.FindViewById<NumberPicker>(Resource.Id.NpEndHours);
            NpEndMinutes = itemView.FindViewById<NumberPicker>(Resource.Id.NpEndMinutes);

            PauseHours = itemView.FindViewById<LinearLayout>(Resource.Id.PauseHours);
            PauseHoursText = itemView.FindViewById<EditText>(Resource.Id.PauseHoursText);
            PauseHoursText.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals) });

            allMinutesInNumberPicker = GetDisplayMinutes();

            NpStartHours.MinValue = numberPickerMinValue;
            NpStartHours.MaxValue = numberPickerMaxValueHours;

            NpStartMinutes.MinValue = numberPickerMinValue;
            // MaxValue becomes 11, so the twelve labels cover every index from 0 to 11. It is set
            // before SetDisplayedValues so the picker's range and its label count match.
            NpStartMinutes.MaxValue = allMinutesInNumberPicker.Length - 1;

            NpStartMinutes.SetDisplayedValues(allMinutesInNumberPicker);

            NpEndHours.MinValue = numberPickerMinValue;
            NpEndHours.MaxValue = numberPickerMaxValueHours;

            NpEndMinutes.MinValue = numberPickerMinValue;
            NpEndMinutes.MaxValue = allMinutesInNumberPicker.Length - 1;

            NpEndMinutes.SetDisplayedValues(allMinutesInNumberPicker);

            TimeSchedule.Visibility = ViewStates.Gone;
            PauseHours.Visibility = ViewStates.Gone;
            PauseHoursText.AfterTextChanged += PauseHoursText_AfterTextChanged;

            // The hours and minutes pickers share one handler. That handler reads both pickers
            // whatever the sender, so a change to either one rewrites the whole start time.
            NpStartHours.ValueChanged += NpStartTime_ValueChanged;
            NpStartMinutes.ValueChanged += NpStartTime_ValueChanged;

            NpEndHours.ValueChanged += NpEndTime_ValueChanged;
            NpEndMinutes.ValueChanged += NpEndTime_ValueChanged;

            HourTypeItems = hourTypes;
        }

        /// <summary>
        /// Runs the base logic first, then shows the time and pause sections under the same
        /// TimeFieldOpen flag as the hour type row.
        /// </summary>
        public override void ShowOrHideFields()
        {
            base.ShowOrHideFields();

            TimeSchedule.Visibility = ViewHolderMechanicWrapper.TimeFieldOpen ? ViewStates.Visible : ViewStates.Gone;
            PauseHours.Visibility = ViewHolderMechanicWrapper.TimeFieldOpen ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// Fills each pair of pickers from the model. When the stored time is 0:00, it fills them
        /// from the current clock instead, so a stored time of exactly midnight counts as unset and
        /// gets replaced.
        /// </summary>
        public void InitStartValuesNumberPickers()
        {
            if (ViewHolderMechanic.StartTimeHours == 0 && ViewHolderMechanic.StartTimeMinutes == 0)
            {
                NpStartHours.Value = DateTime.Now.Hour;
                // Rounds the minute to the nearest 5 and caps it at 55 without moving the hour. At
                // 14:58, 58/5.0 = 11.6 rounds to 12, giving 60, which is capped to 55; the picker
                // shows 14:55 at index 11.
                var minutes = Math.Min((int)Math.Round(DateTime.Now.Minute / 5.0) * 5, 55);
                NpStartMinutes.Value = ConvertMinuteToIndex(minutes.ToString(), allMinutesInNumberPicker);

                // The model is written here as well as in the change handler, so the default time
                // is stored even if the user never touches the pickers.
                ViewHolderMechanic.StartTimeHours = NpStartHours.Value;
                ViewHolderMechanic.StartTimeMinutes = ConvertIndexToMinute(NpStartMinutes.Value, allMinutesInNumberPicker);

                var startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,
                                             ViewHolderMechanic.StartTimeHours, ViewHolderMechanic.StartTimeMinutes, 0);

                // Counts seconds from 1970-01-01 to today's date at the picked time, using the
                // DateTime values with no time zone conversion. For example, 08:30 adds 30600
                // seconds to today's midnight value.
                ViewHolderMechanic.StartTime = (long)(startTime - new DateTime(1970, 1, 1)).TotalSeconds;
            }
            else
            {
                NpStartHours.Value = ViewHolderMechanic.StartTimeHours;
                // A stored minute that is not a multiple of 5 has no label, so
                // ConvertMinuteToIndex returns -1 for it.
                NpStartMinutes.Value = ConvertMinuteToIndex(ViewHolderMechanic.StartTimeMinutes.ToString(), allMinutesInNumberPicker);
            }

            // Uses the same defaulting as the start time. When both times are unset, the end time
            // starts from the same clock-based value as the start time.
            if (ViewHolderMechanic.EndTimeHours == 0 && ViewHolderMechanic.EndTimeMinutes == 0)
            {
                NpEndHours.Value = DateTime.Now.Hour;
                var minutes = Math.Min((int)Math.Round(DateTime.Now.Minute / 5.0) * 5, 55);
                NpEndMinutes.Value = ConvertMinuteToIndex(minutes.ToString(), allMinutesInNumberPicker);

                ViewHolderMechanic.EndTimeHours = NpEndHours.Value;
                ViewHolderMechanic.EndTimeMinutes = ConvertIndexToMinute(NpEndMinutes.Value, allMinutesInNumberPicker);

                var endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,
                                             ViewHolderMechanic.EndTimeHours, ViewHolderMechanic.EndTimeMinutes, 0);

                ViewHolderMechanic.EndTime = (long)(endTime - new DateTime(1970, 1, 1)).TotalSeconds;
            }
            else
            {
                NpEndHours.Value = ViewHolderMechanic.EndTimeHours;
                NpEndMinutes.Value = ConvertMinuteToIndex(ViewHolderMechanic.EndTimeMinutes.ToString(), allMinutesInNumberPicker);
            }
        }

        private void PauseHoursText_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Empty text stores 0. Any other text goes through GetConvertedInput, which also
            // yields 0 for text that does not parse.
            ViewHolderMechanic.PauseHours = string.IsNullOrEmpty(PauseHoursText.Text) ? 0 : GetConvertedInput(PauseHoursText.Text);
        }

        private void NpStartTime_ValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            ViewHolderMechanic.StartTimeHours = NpStartHours.Value;
            ViewHolderMechanic.StartTimeMinutes = ConvertIndexToMinute(NpStartMinutes.Value, allMinutesInNumberPicker);

            var startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,
                                         ViewHolderMechanic.StartTimeHours, ViewHolderMechanic.StartTimeMinutes, 0);

            // Always builds on today's date, so every edit moves the stored seconds to the current
            // day.
            ViewHolderMechanic.StartTime = (long)(startTime - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        private void NpEndTime_ValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            ViewHolderMechanic.EndTimeHours = NpEndHours.Value;
            ViewHolderMechanic.EndTimeMinutes = ConvertIndexToMinute(NpEndMinutes.Value, allMinutesInNumberPicker);

            var endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,
                                         ViewHolderMechanic.EndTimeHours, ViewHolderMechanic.EndTimeMinutes, 0);

            ViewHolderMechanic.EndTime = (long)(endTime - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        /// <summary>
        /// Produces twelve two-digit labels in 5-minute steps. The "00" format writes 5 as "05",
        /// which ConvertMinuteToIndex relies on when it pads.
        /// </summary>
        protected string[] GetDisplayMinutes()
        {
            var allMinutes = new List<string>();

            for (int i = 0; i <= 55; i += 5)
            {
                allMinutes.Add(i.ToString("00"));
            }
            return allMinutes.ToArray();
        }

        /// <summary>
        /// Hours come from the integer part and minutes from the two decimal digits of the
        /// invariant "F" string; the decimals are not treated as a fraction of an hour. For
        /// example, 7.5 formats as "7.50", giving 7 hours and 50 minutes.
        /// </summary>
        protected void GetHoursAndMinutes(double time, out int hours, out int minutes)
        {
            if (time == 0 || !time.ToString().Contains('.'))
            {
                hours = Convert.ToInt32(time);
                minutes = 0;
            }
            var hourAndMinute = time.ToString("F", System.Globalization.CultureInfo.InvariantCulture).Split('.');

            hours = Convert.ToInt32(hourAndMinute.ElementAt(0));

            minutes = Convert.ToInt32(hourAndMinute.ElementAt(1));
        }

        /// <summary>
        /// Pads a one-digit minute to two digits before the lookup, so "5" finds "05" at index 1. A
        /// minute that is not in the array returns -1.
        /// </summary>
        protected int ConvertMinuteToIndex(string minute, string[] minutes)
        {
            if (minute.Length == 1)
            {
                minute = "0" + minute;
            }
            return Array.IndexOf(minutes, minute);
        }

        /// <summary>
        /// Reverses the lookup: index 3 reads "15" and returns 15. An index outside the array
        /// throws.
        /// </summary>
        protected int ConvertIndexToMinute(int index, string[] minutes)
        {
            return Convert.ToInt32(minutes[index]);
        }
    }
}
