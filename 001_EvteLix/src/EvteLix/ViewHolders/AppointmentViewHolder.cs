/*
 * Binds one mechanic's appointment row: a header that opens or closes the detail fields, an hour
 * type spinner, and travel hours and kilometers inputs whose edits go straight into
 * ViewHolderMechanic. Which inputs are shown, and which accept edits, depends on
 * portusConfiguration and on values carried by the mechanic. The open state lives on
 * ViewHolderMechanicWrapper. ToggleFields flips it and then calls the virtual ShowOrHideFields, so
 * a subclass override is applied on every toggle. ViewHolderMechanic, the wrapper,
 * portusConfiguration and context must all be assigned before binding calls or user input reach
 * the handlers.
 */
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Serilog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using EvteLix.AdapterWrappers;
using EvteLix.Filters;
using EvteLix.Model;
using EvteLix.Services;
using EvteLix.Services.HourTypes;

namespace EvteLix.ViewHolders
{
    internal class AppointmentViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        /// <summary>
        /// Number of decimal places the input filters allow on every numeric field, both here and
        /// in the subclass.
        /// </summary>
        protected const int allowedDecimals = 2;

        public MechanicAdapterWrapper ViewHolderMechanicWrapper { get; set; }
        public Mechanic ViewHolderMechanic { get; set; }
        public PortusConfiguration portusConfiguration { get; set; }
        public List<HourType> HourTypeItems { get; set; }

        public TextView MechanicName { get; set; }
        public LinearLayout MechanicNameButton { get; set; }
        public ImageView ToggleVisibilityButton { get; set; }

        public LinearLayout HourType { get; set; }
        public LinearLayout TravelHours { get; set; }
        public LinearLayout Kilometers { get; set; }

        public Spinner HourTypeSpinner { get; set; }
        public EditText TravelHoursText { get; set; }
        public EditText KilometersText { get; set; }

        protected static HourTypeService HourTypeService { get; private set; }
        public ArrayAdapter hourTypesAdapter { get; set; }
        public Android.Content.Context context { get; set; }

        public AppointmentViewHolder
        (
            View itemView)

            : base(itemView)
        {
            MechanicName = itemView.FindViewById<TextView>(Resource.Id.MechanicName);
            MechanicNameButton = itemView.FindViewById<LinearLayout>(Resource.Id.MechanicNameButton);
            ToggleVisibilityButton = itemView.FindViewById<ImageView>(Resource.Id.ToggleVisibilityButton);
            MechanicNameButton.Click += MechanicName_Click;
            HourType = itemView.FindViewById<LinearLayout>(Resource.Id.HourType);
            TravelHours = itemView.FindViewById<LinearLayout>(Resource.Id.TravelHours);
            Kilometers = itemView.FindViewById<LinearLayout>(Resource.Id.Kilometers);
            HourTypeSpinner = itemView.FindViewById<Spinner>(Resource.Id.HourTypeSpinner);
            TravelHoursText = itemView.FindViewById<EditText>(Resource.Id.TravelHoursText);
            KilometersText = itemView.FindViewById<EditText>(Resource.Id.KilometersText);
            TravelHoursText.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals) });
            KilometersText.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals) });

            // The travel and kilometer rows start hidden until ShowOrHideFields applies the
            // configuration.
            TravelHours.Visibility = ViewStates.Gone;
            Kilometers.Visibility = ViewStates.Gone;

            TravelHoursText.AfterTextChanged += TravelHoursText_AfterTextChanged;
            KilometersText.AfterTextChanged += KilometersText_AfterTextChanged;
            HourTypeSpinner.ItemSelected += HourTypeSpinner_ItemSelected;
        }

        private void TravelHoursText_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Empty text stores 0. Other text goes through GetConvertedInput.
            ViewHolderMechanic.TravelHours = string.IsNullOrEmpty(TravelHoursText.Text) ? 0 : GetConvertedInput(TravelHoursText.Text);
        }

        private void KilometersText_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            ViewHolderMechanic.Kilometers = string.IsNullOrEmpty(KilometersText.Text) ? 0 : GetConvertedInput(KilometersText.Text);
        }

        private void HourTypeSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // With no hour types, the spinner holds only a placeholder entry, so no selection is
            // written to the mechanic. Otherwise the spinner position indexes HourTypeItems
            // directly. This works because PopulateSpinnerHourTypes builds the spinner names from
            // that list in the same order.
            if (HourTypeItems.Any())
            {
                ViewHolderMechanic.EmployeeAppointmentHourTypeId = HourTypeItems[e.Position].HourTypeID;
            }
        }

        private void MechanicName_Click(object sender, EventArgs e)
        {
            // The header click never toggles the detail fields on the current user's row.
            if (!ViewHolderMechanicWrapper.CurrentUser)
            {
                ToggleFields();
            }
        }

        public virtual void ShowOrHideFields()
        {
            HourType.Visibility = ViewHolderMechanicWrapper.TimeFieldOpen ? ViewStates.Visible : ViewStates.Gone;

            // The travel row shows when the fields are open and TravelType is not WorkOnly. Its
            // input is locked only for WorkAndTravelFixed with a TravelHoursFromPortus of 0 or
            // more. Kilometers show for Flexible or Fixed, and accept edits for Flexible or when
            // KilometersFromPortus is negative.
            TravelHours.Visibility = ViewHolderMechanicWrapper.TimeFieldOpen && portusConfiguration.TravelType != TravelType.WorkOnly ? ViewStates.Visible : ViewStates.Gone;
            TravelHoursText.Enabled = portusConfiguration.TravelType != TravelType.WorkAndTravelFixed || ViewHolderMechanic.TravelHoursFromPortus < 0;
            Kilometers.Visibility = ViewHolderMechanicWrapper.TimeFieldOpen && (portusConfiguration.KilometersType == KilometersType.Flexible || portusConfiguration.KilometersType == KilometersType.Fixed) ? ViewStates.Visible : ViewStates.Gone;
            KilometersText.Enabled = portusConfiguration.KilometersType == KilometersType.Flexible || ViewHolderMechanic.KilometersFromPortus < 0;
        }

        /// <summary>
        /// The flag must be flipped before ShowOrHideFields runs, because that method reads the new
        /// value.
        /// </summary>
        protected virtual void ToggleFields()
        {
            ViewHolderMechanicWrapper.TimeFieldOpen = !ViewHolderMechanicWrapper.TimeFieldOpen;
            ShowOrHideFields();
        }

        /// <summary>
        /// Turns dots into commas and parses with the nl-nl culture, whose decimal separator is the
        /// comma, so "1.5" and "1,5" both give 1.5.
        /// </summary>
        protected double GetConvertedInput(string input)
        {
            // A number still being typed (only a sign or a decimal separator) counts as 0
            double.TryParse(input.Replace(".", ","), NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("nl-nl"), out double value);
            return value;
        }

        /// <summary>
        /// Replaces HourTypeItems with the locally stored hour types and fills the spinner with
        /// their names. When there are none, the spinner gets a single "no items" string instead.
        /// Requires context to be set.
        /// </summary>
        public void PopulateSpinnerHourTypes()
        {
            HourTypeItems = new HourTypeService().GetLocalHourTypes();
            var sourceNames = new List<string>();

            if (HourTypeItems.Any())
            {
                sourceNames.AddRange(HourTypeItems.Select(x => x.Name).ToArray());
            }
            else
            {
                sourceNames.Add(context.GetString(Resource.String.no_items_in_list));
            }
            // The same layout is used for the closed spinner and for its drop-down list.
            hourTypesAdapter = new ArrayAdapter<string>(context, Resource.Layout.simple_spinner_item, sourceNames);
            hourTypesAdapter.SetDropDownViewResource(Resource.Layout.simple_spinner_item);
            HourTypeSpinner.Adapter = hourTypesAdapter;
        }
    }
}
