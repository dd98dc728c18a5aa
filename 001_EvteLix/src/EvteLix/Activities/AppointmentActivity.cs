/*
 * Shared base for screens that record hours on an appointment. OnCreate loads the current user's
 * configuration, finds the user's own mechanic entry and builds the hour-type adapter. Subclasses
 * must call base.OnCreate before using these fields. They must call InitSpinnerAndInitialSelection
 * after SetContentView, because it looks up the spinner. The helpers apply the configured
 * kilometers and travel types to card visibility and field editability, convert between minute
 * strings and picker positions, and parse numbers the user typed.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using EvteLix.Filters;
using EvteLix.Model;
using Log = Serilog.Log;

namespace EvteLix.Activities
{
    public abstract class AppointmentActivity : BaseActivity
    {
        protected PortusConfiguration portusConfiguration;
        protected CardView cardKilometers;
        protected EditText txtKilometers;
        protected CardView cardTravel;
        protected EditText txtTravel;
        protected EditText txtPauseHours;
        protected ImageButton copyHoursButton;

        protected Mechanic userMechanic;
        protected Spinner spinnerHourTypes;
        protected ArrayAdapter hourTypesAdapter;
        /// <summary>
        /// Number of decimals allowed by the DecimalDigitsInputFilter put on the hour fields.
        /// </summary>
        protected int allowedDecimals = 2;
        protected List<HourType> hourTypes = new List<HourType>();
        protected const string defaultTime = "";
        protected const int numberPickerMinValue = 0;
        protected const int numberPickerMaxValueHours = 23;
        protected string[] allMinutesInNumberPicker;

        /// <summary>
        /// Each subclass decides how hours are copied between mechanics.
        /// </summary>
        protected abstract void CopyHoursButton_Click(object sender, EventArgs e);

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Runs after base.OnCreate, so CurrentUser and appointment are expected to be set by
            // then.
            portusConfiguration = PortusConfigurationService.GetConfigurationByUserId(CurrentUser.Id);
            // Picks the first mechanic whose EmployeeAppointmentId equals the appointment id; the
            // result is null if none matches.
            userMechanic = appointment.Mechanics.FirstOrDefault(m => m.EmployeeAppointmentId == appointment.AppointmentId);
            PopulateSpinnerHourTypes();
        }

        /// <summary>
        /// Gives 12 labels, "00", "05" up to "55", for a picker in 5-minute steps.
        /// </summary>
        protected string[] GetDisplayMinutes()
        {
            var minutesList = new List<string>();
            for (int i = 0; i <= 55; i += 5)
            {
                minutesList.Add(i.ToString("00"));
            }

            return minutesList.ToArray();
        }

        protected void GetHoursAndMinutes(double time, out int hours, out int minutes)
        {
            if (time == 0 || !time.ToString().Contains('.'))
            {
                hours = Convert.ToInt32(time);
                minutes = 0;
            }

            // Formats with two decimals in invariant culture and splits on the dot, so 7.5 becomes
            // "7.50", giving 7 hours and 50 minutes.
            var timeSplit = time.ToString("F", CultureInfo.InvariantCulture).Split('.');
            hours = Convert.ToInt32(timeSplit.ElementAt(0));
            minutes = Convert.ToInt32(timeSplit.ElementAt(1));
        }

        /// <summary>
        /// Pads a single digit so it matches the two-digit labels: "5" becomes "05", which is index
        /// 1. Array.IndexOf returns -1 for a value not in the list.
        /// </summary>
        protected int ConvertMinuteToIndex(string minute, string[] minutes)
        {
            if (minute.Length == 1)
                minute = "0" + minute;

            return Array.IndexOf(minutes, minute);
        }

        /// <summary>
        /// Reads the label back as a number: index 3 gives "15", which gives 15.
        /// </summary>
        protected int ConvertIndexToMinute(int index, string[] minutes)
        {
            return Convert.ToInt32(minutes[index]);
        }

        protected EditText InitKilometersEditText(EditText txtKilometers, double kilometers, double kilometersFromPortus)
        {
            // A negative value means no kilometers are recorded, so the field is left empty.
            txtKilometers.Text = kilometers < 0 ? string.Empty : kilometers.ToString();

            switch (portusConfiguration.KilometersType)
            {
                case KilometersType.Flexible:
                    txtKilometers.Enabled = true;
                    break;
                case KilometersType.Fixed:
                    // Fixed makes the field editable only when the server gave no value (a
                    // negative number); for any other type the Enabled state is left unchanged.
                    txtKilometers.Enabled = kilometersFromPortus < 0;
                    break;
            }

            return txtKilometers;
        }
        /// <summary>
        /// The card stays hidden unless kilometers are Flexible or Fixed.
        /// </summary>
        protected CardView InitKilometersCardView(CardView cardViewKilometers)
        {
            cardViewKilometers.Visibility = Android.Views.ViewStates.Gone;

            if (portusConfiguration.KilometersType == KilometersType.Flexible ||
                portusConfiguration.KilometersType == KilometersType.Fixed)
            {
                cardViewKilometers.Visibility = Android.Views.ViewStates.Visible;
            }
            return cardViewKilometers;
        }

        protected EditText InitTravelEditText(EditText txtTravel, double travelHours, double travelHoursFromPortus)
        {
            txtTravel.Text = travelHours < 0 ? string.Empty : travelHours.ToString();
            txtTravel.SetFilters(new Android.Text.IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals) });
            // Uses the cardTravel field, not a parameter, so the caller must assign cardTravel
            // before calling this.
            cardTravel.Visibility = Android.Views.ViewStates.Visible;

            switch (portusConfiguration.TravelType)
            {
                case TravelType.WorkOnly:
                    cardTravel.Visibility = Android.Views.ViewStates.Gone;
                    break;
                case TravelType.WorkAndTravelFixed:
                    // The travel field is editable only when the server supplied no travel hours;
                    // for any type not named here it is always editable.
                    txtTravel.Enabled = travelHoursFromPortus < 0 ? true : false;
                    break;
                default:
                    txtTravel.Enabled = true;
                    break;
            }
            return txtTravel;
        }
        protected CardView InitTravelCardView(CardView cardViewTravel)
        {
            cardViewTravel.Visibility = Android.Views.ViewStates.Visible;
            if (portusConfiguration.TravelType == TravelType.WorkOnly ||
                portusConfiguration.TravelType == TravelType.WorkOnly)
            {
                cardViewTravel.Visibility = Android.Views.ViewStates.Gone;
            }
            return cardViewTravel;
        }

        protected double GetConvertedInput(string input)
        {
            // Dots become commas and the text is parsed with Dutch culture, where the comma is the
            // decimal separator, so "7.5" and "7,5" both give 7.5.
            return double.Parse(input.Replace(".", ","), new CultureInfo("nl-nl"));
        }

        protected void PopulateSpinnerHourTypes()
        {
            try
            {
                // If this throws, hourTypes keeps its previous value, which at first is an empty
                // list, and the placeholder branch below is used.
                hourTypes = HourTypeService.GetLocalHourTypes();
            }
            catch (Exception e)
            {
                ShowToastMessage(Resource.String.could_not_get_workers);
                Log.Error(e, "Error on GetLocalHourTypes in {method} - failed: {message}", MethodBase.GetCurrentMethod().Name, e.Message);
            }

            var hourTypesPlaceHolder = new List<string>();

            if (hourTypes.Any())
            {
                // Names are added in hourTypes order, so when the list is not empty a spinner
                // position is also an index into hourTypes.
                hourTypesPlaceHolder.AddRange(hourTypes.Select(x => x.Name).ToArray());
            }
            else
            {
                Log.Information("Could not find any hourtypes for workorder {workOrderId}", appointment.WorkOrderId);
                // With no hour types the spinner shows one placeholder text instead.
                hourTypesPlaceHolder.Add(GetString(Resource.String.no_hour_types));
            }

            hourTypesAdapter = new ArrayAdapter<string>(this, Resource.Layout.support_simple_spinner_dropdown_item, hourTypesPlaceHolder);
            hourTypesAdapter.SetDropDownViewResource(Resource.Layout.support_simple_spinner_dropdown_item);
        }

        public void InitSpinnerAndInitialSelection()
        {
            spinnerHourTypes = FindViewById<Spinner>(Resource.Id.spinner_hourtypes);
            spinnerHourTypes.Adapter = hourTypesAdapter;

            // When no hour type is stored (0 or less), or the stored id is not in the list, the
            // spinner stays on its first item.
            if (userMechanic.EmployeeAppointmentHourTypeId <= 0)
                return;

            var selectedHourType = hourTypes.FirstOrDefault(w => w.HourTypeID == userMechanic.EmployeeAppointmentHourTypeId);
            if (selectedHourType == null)
                return;

            // Matches by name, so if two types share a name the first position wins.
            var index = hourTypesAdapter.GetPosition(selectedHourType.Name);
            spinnerHourTypes.SetSelection(index);
        }

    }
}
