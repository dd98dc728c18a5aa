/*
 * Extends the appointment row holder with an hours entry that stays hidden until the TimeFieldOpen
 * flag is set. A decimal-digits filter limits what can be typed, and every change writes the hours
 * to the row's mechanic.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using EvteLix.Filters;
using EvteLix.Helpers;
using EvteLix.Model;
using EvteLix.Tools;

namespace EvteLix.ViewHolders
{
    class AppointmentByHoursViewHolder : AppointmentViewHolder
    {
        public LinearLayout WorkingHours { get; set; }
        public EditText WorkingHoursText { get; set; }

        public AppointmentByHoursViewHolder(View itemView, List<HourType> hourTypes) : base(itemView)
        {
            WorkingHours = itemView.FindViewById<LinearLayout>(Resource.Id.workingHours);
            WorkingHoursText = itemView.FindViewById<EditText>(Resource.Id.editTextHours);
            WorkingHoursText.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals) });
            WorkingHours.Visibility = ViewStates.Gone;
            WorkingHoursText.AfterTextChanged += WorkingHoursText_AfterTextChanged;
            HourTypeItems = hourTypes;
        }

        /// <summary>
        /// Empty text stores 0.0 instead of being parsed, so clearing the field resets the hours.
        /// </summary>
        void WorkingHoursText_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e) =>
            ViewHolderMechanic.WorkHours = string.IsNullOrEmpty(WorkingHoursText.Text) ? 0.0 : GetConvertedInput(WorkingHoursText.Text);

        public override void ShowOrHideFields()
        {
            base.ShowOrHideFields();
            // Applies the base visibility rules first, then shows the hours row only while
            // TimeFieldOpen is true.
            WorkingHours.Visibility = ViewHolderMechanicWrapper.TimeFieldOpen ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
