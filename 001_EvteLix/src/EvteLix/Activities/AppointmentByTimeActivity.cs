/*
 * Lets a mechanic enter the worked hours for an appointment, in one of two modes chosen in
 * OnCreate. If the appointment has one mechanic or the user is not head responsible, number
 * pickers and text fields edit only userMechanic. Otherwise the scroll view is hidden and a
 * RecyclerView lists every mechanic, with the current user first and a button that copies that
 * user's hours to the others. SaveAppointmentByTime checks the same condition to decide which
 * fields to read and validate. It stores the result through AppointmentService, tells
 * WorkOrderDetailsActivity the hours changed, and closes.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using EvteLix.Adapters;
using EvteLix.AdapterWrappers;
using EvteLix.Filters;
using EvteLix.Model;
using EvteLix.Tools;

namespace EvteLix.Activities
{
    /// <summary>
    /// Klasse met functionaliteit voor het invullen van Uren voor de gebruiker
    /// </summary>
    [Activity(Label = "UREN", Theme = "@style/CoCoAndroidBase")]
    public class AppointmentByTimeActivity : AppointmentActivity
    {
        private TextView txtValidationMessage;
        /// <summary>
        /// Hour pickers hold the hour itself; minute pickers hold an index into
        /// allMinutesInNumberPicker. All four are only assigned in single-mechanic mode.
        /// </summary>
        private NumberPicker npStartHours;
        private NumberPicker npStartMinutes;
        private NumberPicker npEndHours;
        private NumberPicker npEndMinutes;
        /// <summary>
        /// The adapter, list and wrappers are only created in multi-mechanic mode.
        /// CopyHoursButton_Click depends on the wrapper order built in InitRecyclerview.
        /// </summary>
        private AppointmentByTimeAdapter adapter;
        private RecyclerView recyclerView;
        private List<MechanicAdapterWrapper> mechanicWrappers;

        /// <inheritdoc />
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.AppointmentByTimeLayout);
            Log.Information("AppointmentByTimeActivity started");
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.ToolBar));
            InitButtons();
            InitMenuWithCloseButton();
            InitSpinnerAndInitialSelection();

            copyHoursButton = FindViewById<ImageButton>(Resource.Id.CopyMechanicHoursButton);
            // SaveAppointmentByTime repeats this exact condition. The two must stay the same,
            // because the pickers and text fields are only found here. Example: three mechanics
            // with a head-responsible user gives list mode.
            if (appointment.Mechanics.Count == 1 || !appointment.HeadResponsible)
            {
                copyHoursButton.Visibility = ViewStates.Gone;
                FindViewById<RecyclerView>(Resource.Id.recyclerView).Visibility = ViewStates.Gone;
                InitNumberPicker();
                InitKilometers();
                InitTextFields();
            }
            else
            {
                copyHoursButton.Visibility = ViewStates.Visible;
                FindViewById<ScrollView>(Resource.Id.scrollView).Visibility = ViewStates.Gone;
                InitRecyclerview();
                // The copy handler is only attached in list mode, since mechanicWrappers stays
                // null otherwise.
                copyHoursButton.Click += CopyHoursButton_Click;
            }
        }

        /// <summary>
        /// Initialize recyclerview with mechanics
        /// </summary>
        private void InitRecyclerview()
        {
            mechanicWrappers = new List<MechanicAdapterWrapper>();
            foreach (Mechanic mechanic in appointment.Mechanics)
            {
                if (mechanic.EmployeeId == CurrentUser.Id)
                {
                    // The current user is put at index 0 so the copy button can use position 0 as
                    // the source row. If several mechanics matched the user id, the last one found
                    // would end up at index 0.
                    mechanicWrappers.Insert(0, new MechanicAdapterWrapper() { Mechanic = mechanic, TimeFieldOpen = true, CurrentUser = true });
                }
                else
                {
                    mechanicWrappers.Add(new MechanicAdapterWrapper() { Mechanic = mechanic, TimeFieldOpen = false, CurrentUser = false });
                }
            }

            // The adapter gets the same wrapper list instance, so NotifyItemChanged calls refer to
            // these positions.
            adapter = new AppointmentByTimeAdapter(mechanicWrappers, CurrentUser, portusConfiguration);
            recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            var layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetAdapter(adapter);
        }

        /// <summary>
        /// Initialiseer de inputvelden van de Aantal uren
        /// </summary>
        private void InitNumberPicker()
        {
            // start
            npStartHours = FindViewById<NumberPicker>(Resource.Id.NumberPickerStartHours);
            npStartMinutes = FindViewById<NumberPicker>(Resource.Id.NumberPickerStartMinutes);

            // end
            npEndHours = FindViewById<NumberPicker>(Resource.Id.NumberPickerEndHours);
            npEndMinutes = FindViewById<NumberPicker>(Resource.Id.NumberPickerEndMinutes);

            // Haal de lijst met de gewenste weergeefminuten op
            allMinutesInNumberPicker = GetDisplayMinutes();
           
            //NumberPicker - set minimum, maximum waarden
            npStartHours.MinValue = numberPickerMinValue;
            npStartHours.MaxValue = numberPickerMaxValueHours;

            // Hoeveel minuten passen er in een keer in de inputvelden
            npStartMinutes.MinValue = numberPickerMinValue;
            // The minute pickers work on indices into the display list, so the maximum is its last
            // index. For example, a list of 12 labels gives a MaxValue of 11, and the labels are
            // shown instead of the numbers.
            npStartMinutes.MaxValue = allMinutesInNumberPicker.Length - 1;
            npStartMinutes.SetDisplayedValues(allMinutesInNumberPicker);
          
            // end
            npEndHours.MinValue = numberPickerMinValue;
            npEndHours.MaxValue = numberPickerMaxValueHours;

            // Hoeveel minuten passen er in een keer in de inputvelden
            npEndMinutes.MinValue = numberPickerMinValue;
            npEndMinutes.MaxValue = allMinutesInNumberPicker.Length - 1;
            npEndMinutes.SetDisplayedValues(allMinutesInNumberPicker);

            // This must come after the ranges are set, because Android's NumberPicker clamps Value
            // to MinValue..MaxValue.
            InitStartValuesNumberPickers();
        }

        /// <summary>
        /// Stel de startwaarde in op basis van de opgeslagen of huidige tijd
        /// </summary>
        private void InitStartValuesNumberPickers()
        {
            // A stored start of 0:00 is treated as "not filled in", so a real midnight start
            // cannot be told apart from an empty one.
            if (userMechanic.StartTimeHours == 0 && userMechanic.StartTimeMinutes == 0)
            {
                // The end time saved by the last successful save is used as the default start.
                // Only when that is also 0:00 does the current time apply.
                if (SharedPrefs.GetInt(SharedPrefsKeys.UserMechanicLastSetEndTimeHours, 0) == 0 && SharedPrefs.GetInt(SharedPrefsKeys.UserMechanicLastSetEndTimeMinutes, 0) == 0)
                {
                    npStartHours.Value = DateTime.Now.Hour;
                    // The minute is rounded to the nearest multiple of 5 and capped at 55, and the
                    // hour is not advanced. Examples: 14:32 gives 32/5=6.4, rounded to 6, so 30.
                    // 14:58 gives 11.6, rounded to 12, so 60, capped to 55, giving 14:55.
                    int minute = Math.Min((int)(Math.Round(DateTime.Now.Minute / 5.0) * 5.0), 55);
                    npStartMinutes.Value = ConvertMinuteToIndex(minute.ToString(), allMinutesInNumberPicker);
                }
                else
                {
                    npStartHours.Value = SharedPrefs.GetInt(SharedPrefsKeys.UserMechanicLastSetEndTimeHours, 0);
                    npStartMinutes.Value = ConvertMinuteToIndex(SharedPrefs.GetInt(SharedPrefsKeys.UserMechanicLastSetEndTimeMinutes, 0).ToString(), allMinutesInNumberPicker);
                }
            }
            else
            {
                npStartHours.Value = userMechanic.StartTimeHours;
                npStartMinutes.Value = ConvertMinuteToIndex(userMechanic.StartTimeMinutes.ToString(), allMinutesInNumberPicker);
            }

            // The end time has no fallback to the stored preference; an empty end always starts at
            // the current time.
            if (userMechanic.EndTimeHours == 0 && userMechanic.EndTimeMinutes == 0)
            {
                npEndHours.Value = DateTime.Now.Hour;
                int minute = Math.Min((int)(Math.Round(DateTime.Now.Minute / 5.0) * 5.0), 55);
                npEndMinutes.Value = ConvertMinuteToIndex(minute.ToString(), allMinutesInNumberPicker);
            }
            else
            {
                npEndHours.Value = userMechanic.EndTimeHours;
                npEndMinutes.Value = ConvertMinuteToIndex(userMechanic.EndTimeMinutes.ToString(), allMinutesInNumberPicker);
            }
        }

        /// <summary>
        /// Initialize savebutton with event
        /// </summary>
        private void InitButtons()
        {
            var btnSave = FindViewById<ImageButton>(Resource.Id.ButtonSave);
            btnSave.Click += BtnSaveAppointment_Click;
        }

        /// <summary>
        /// Initialize kilometer cardview and edittext
        /// </summary>
        private void InitKilometers()
        {
            cardKilometers = InitKilometersCardView(FindViewById<Android.Support.V7.Widget.CardView>(Resource.Id.cardKilometers));
            // The kilometres field is only set up in single-mechanic mode. It receives both the
            // stored value and the KilometersFromPortus value.
            txtKilometers = InitKilometersEditText(FindViewById<EditText>(Resource.Id.txtKilometers), userMechanic.Kilometers, userMechanic.KilometersFromPortus);
        }

        /// <summary>
        /// Save appointment
        /// </summary>
        private void BtnSaveAppointment_Click(object sender, EventArgs e)
        {
            SaveAppointmentByTime();
        }

        /// <summary>
        /// Save appointment by time
        /// </summary>
        private void SaveAppointmentByTime()
        {
            // Sla de uren op
            try
            {
                if (appointment.Mechanics.Count == 1 || !appointment.HeadResponsible)
                {
                    userMechanic.StartTimeHours = npStartHours.Value;
                    // The picker index is turned back into a real minute with the same display
                    // list that was used to set it.
                    userMechanic.StartTimeMinutes = ConvertIndexToMinute(npStartMinutes.Value, allMinutesInNumberPicker);
                    userMechanic.EndTimeHours = npEndHours.Value;
                    userMechanic.EndTimeMinutes = ConvertIndexToMinute(npEndMinutes.Value, allMinutesInNumberPicker);

                    // Both times are placed on today's date. The seconds since 1970 are taken from
                    // the local wall-clock value with no time zone conversion. Example: 08:00 to
                    // 16:30 differ by 30600 seconds.
                    DateTime startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, userMechanic.StartTimeHours, userMechanic.StartTimeMinutes, 0);
                    DateTime endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, userMechanic.EndTimeHours, userMechanic.EndTimeMinutes, 0);
                    userMechanic.StartTime = (long)(startTime - new DateTime(1970, 1, 1)).TotalSeconds;
                    userMechanic.EndTime = (long)(endTime - new DateTime(1970, 1, 1)).TotalSeconds;

                    // An empty field becomes 0; other text goes through GetConvertedInput.
                    userMechanic.TravelHours = string.IsNullOrEmpty(txtTravel.Text) ? 0 : GetConvertedInput(txtTravel.Text);
                    userMechanic.PauseHours = string.IsNullOrEmpty(txtPauseHours.Text) ? 0 : GetConvertedInput(txtPauseHours.Text);
                    userMechanic.Kilometers = string.IsNullOrEmpty(txtKilometers.Text) ? 0 : GetConvertedInput(txtKilometers.Text);
                    // The hour type is taken from the spinner's selected position as an index into
                    // hourTypes.
                    userMechanic.EmployeeAppointmentHourTypeId = hourTypes[spinnerHourTypes.SelectedItemPosition].HourTypeID;

                    // All values are already written to userMechanic before these checks. A
                    // rejected save therefore leaves the new values in memory without calling
                    // Update. An equal start and end passes.
                    if (userMechanic.StartTime > userMechanic.EndTime)
                    {
                        ShowToastMessage(Resource.String.EndTimeEarlierThanStartTime);
                        return;
                    }
                    // Pause is compared in hours. Example: 08:00 to 16:30 is 8.5 hours, so a pause
                    // of 9 is rejected and 8.5 is accepted.
                    if (userMechanic.PauseHours > (userMechanic.EndTime - userMechanic.StartTime) / 3600d)
                    {
                        ShowToastMessage(Resource.String.PauseHoursHigherThanTotalHours);
                        return;
                    }
                    // The end time is stored only after validation passes;
                    // InitStartValuesNumberPickers reads it as the next default start.
                    SharedPrefs.PutInt(SharedPrefsKeys.UserMechanicLastSetEndTimeHours, userMechanic.EndTimeHours);
                    SharedPrefs.PutInt(SharedPrefsKeys.UserMechanicLastSetEndTimeMinutes, userMechanic.EndTimeMinutes);
                    
                    Log.Information("Saving mechanic {userMechanic}", userMechanic.EmployeeId);
                    AppointmentService.Update(userMechanic);

                    // txtValidationMessage only exists in this mode; it is assigned in
                    // InitTextFields.
                    txtValidationMessage.Text = string.Empty;
                }
                else
                {
                    // List mode validates the StartTime and EndTime seconds already held by each
                    // mechanic. A single failing mechanic blocks saving for all of them.
                    if (appointment.Mechanics.Any(mch => mch.StartTime > mch.EndTime))
                    {
                        ShowToastMessage(Resource.String.EndTimeEarlierThanStartTime);
                        return;
                    }
                    if (appointment.Mechanics.Any(mch => mch.PauseHours > (mch.EndTime - mch.StartTime) / 3600d))
                    {
                        ShowToastMessage(Resource.String.PauseHoursHigherThanTotalHours);
                        return;
                    }
                    // Mechanics are saved one at a time. If Update throws partway through, the
                    // earlier ones stay saved and the catch below shows the failure toast.
                    foreach (Mechanic mechanic in appointment.Mechanics)
                    {
                        Log.Information("Saving mechanic {mechanic}", mechanic.EmployeeId);
                        AppointmentService.Update(mechanic);
                    }
                }

                // Only reached when every save succeeded; the rejections above return before this
                // and keep the activity open.
                MessageService.SendMessage(typeof(WorkOrderDetailsActivity), "HoursUpdated");

                Finish();
            }
            catch (Exception ex)
            {
                // On an exception the activity stays open, so the user can correct the input and
                // try again.
                ShowToastMessage(Resource.String.SaveHoursFailed);
                Log.Error(ex, "SaveAppointmentByTime - Could not save appointment");
            }
        }

        /// <summary>
        /// Initialize Travel hours cardview and Textfields
        /// </summary>
        private void InitTextFields()
        {
            cardTravel = InitTravelCardView(FindViewById<Android.Support.V7.Widget.CardView>(Resource.Id.cardTravel));
            txtTravel = InitTravelEditText(FindViewById<EditText>(Resource.Id.txtTravel), userMechanic.TravelHours, userMechanic.TravelHoursFromPortus);
            txtValidationMessage = FindViewById<TextView>(Resource.Id.txtValidationMessage);
            txtPauseHours = FindViewById<EditText>(Resource.Id.txtPauseHours);
            // A negative pause is shown as an empty field.
            txtPauseHours.Text = userMechanic.PauseHours < 0 ? string.Empty : userMechanic.PauseHours.ToString();
            // Input is limited to allowedDecimals digits after the decimal separator.
            txtPauseHours.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals) });
        }

        /// <summary>
        /// Copy hours button for supervisors only
        /// </summary>
        protected override void CopyHoursButton_Click(object sender, EventArgs e)
        {
            // Start loop vanaf 1, op positie 0 staat de huidige gebruiker
            for (int i = 1; i < mechanicWrappers.Count; i++)
            {
                // Both the epoch-second times and their hour and minute parts are copied so they
                // stay consistent. Pause, kilometres, travel and hour type are copied as well.
                // With only one wrapper the loop does nothing.
                mechanicWrappers[i].Mechanic.EndTime = mechanicWrappers[0].Mechanic.EndTime;
                mechanicWrappers[i].Mechanic.EndTimeMinutes = mechanicWrappers[0].Mechanic.EndTimeMinutes;
                mechanicWrappers[i].Mechanic.EndTimeHours = mechanicWrappers[0].Mechanic.EndTimeHours;
                mechanicWrappers[i].Mechanic.StartTime = mechanicWrappers[0].Mechanic.StartTime;
                mechanicWrappers[i].Mechanic.StartTimeMinutes = mechanicWrappers[0].Mechanic.StartTimeMinutes;
                mechanicWrappers[i].Mechanic.StartTimeHours = mechanicWrappers[0].Mechanic.StartTimeHours;
                mechanicWrappers[i].Mechanic.PauseHours = mechanicWrappers[0].Mechanic.PauseHours;
                mechanicWrappers[i].Mechanic.Kilometers = mechanicWrappers[0].Mechanic.Kilometers;
                mechanicWrappers[i].Mechanic.TravelHours = mechanicWrappers[0].Mechanic.TravelHours;
                mechanicWrappers[i].Mechanic.EmployeeAppointmentHourTypeId = mechanicWrappers[0].Mechanic.EmployeeAppointmentHourTypeId;
                // Each changed row is refreshed on its own position so the adapter redraws the
                // copied values.
                adapter.NotifyItemChanged(i);
            }
        }
    }
}
