/*
 * Hours entry screen for one appointment, which works in one of two modes. If the appointment has
 * a single mechanic, or the user is not head responsible, plain text fields edit only the user's
 * own mechanic. Otherwise a RecyclerView lists every mechanic with the current user first, and a
 * copy button spreads the first row's values to the rest. Saving writes through
 * AppointmentService, sends "HoursUpdated" to WorkOrderDetailsActivity, and closes the screen.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using EvteLix.Adapters;
using EvteLix.Filters;
using EvteLix.Model;
using Log = Serilog.Log;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using View = Android.Views.View;

namespace EvteLix.Activities
{
    [Activity(Label = "UREN", Theme = "@style/CoCoAndroidBase")]
    public class AppointmentByHoursActivity : AppointmentActivity
    {
        private EditText txtWorkHours;
        private AppointmentByHoursAdapter adapter;
        private RecyclerView recyclerView;
        private List<AdapterWrappers.MechanicAdapterWrapper> mechanicWrappers;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_add_appointment_by_hours);
            Log.Information("AppointmentByHoursActivity started");

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetToolBarColor(toolbar);
            InitMenuWithCloseButton();
            InitButtons();
            // Has to follow SetContentView, because it looks up the spinner in the inflated
            // layout.
            InitSpinnerAndInitialSelection();

            copyHoursButton = FindViewById<ImageButton>(Resource.Id.copyHoursButton);
            // The same test is repeated in SaveAppointment; it decides which views exist and get
            // filled in, since txtWorkHours and the other text fields are only set up in this
            // single-mechanic branch.
            if (appointment.Mechanics.Count == 1 || !appointment.HeadResponsible)
            {
                copyHoursButton.Visibility = ViewStates.Gone;
                FindViewById<RecyclerView>(Resource.Id.resource_appointment_by_hours_recyclerview).Visibility = ViewStates.Gone;
                InitCardView();
                InitTextFields();
            }
            else
            {
                copyHoursButton.Visibility = ViewStates.Visible;
                FindViewById<ScrollView>(Resource.Id.activity_add_appointment_by_hours_scrollview).Visibility = ViewStates.Gone;
                InitRecyclerview();
                copyHoursButton.Click += CopyHoursButton_Click;
            }
        }

        private void InitRecyclerview()
        {

            // The current user's row goes to index 0 with its time field open, and the others
            // follow in appointment order; the copy action relies on that first position.
            mechanicWrappers = new List<AdapterWrappers.MechanicAdapterWrapper>();

            foreach (var mechanic in appointment.Mechanics)
            {
                if (mechanic.EmployeeId == CurrentUser.Id)
                {
                    mechanicWrappers.Insert(0, new AdapterWrappers.MechanicAdapterWrapper { Mechanic = mechanic, TimeFieldOpen = true, CurrentUser = true });
                }
                else
                {
                    mechanicWrappers.Add(new AdapterWrappers.MechanicAdapterWrapper { Mechanic = mechanic, TimeFieldOpen = false, CurrentUser = false });
                }
            }

            // The wrappers hold the appointment's own Mechanic objects, so values changed through
            // them, such as by the copy button, are the values the multi-mechanic save sends.
            adapter = new AppointmentByHoursAdapter(mechanicWrappers, CurrentUser, portusConfiguration, hourTypes);

            recyclerView = FindViewById<RecyclerView>(Resource.Id.resource_appointment_by_hours_recyclerview);
            var layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetAdapter(adapter);
        }

        private void InitCardView()
        {
            if (portusConfiguration.TravelType == TravelType.WorkOnly)
            {
                FindViewById<CardView>(Resource.Id.cardViewTravelHours).Visibility = ViewStates.Gone;
            }
        }

        private void InitTextFields()
        {
            txtWorkHours = FindViewById<EditText>(Resource.Id.workHours);
            // Must run before InitTravelEditText, because that method reads the cardTravel field.
            cardTravel = InitTravelCardView(FindViewById<CardView>(Resource.Id.cardViewTravelHours));
            txtTravel = InitTravelEditText(FindViewById<EditText>(Resource.Id.travelHours), userMechanic.TravelHours, userMechanic.TravelHoursFromPortus);

            // Zero or negative work hours leave the field empty so the user starts from blank.
            if (userMechanic.WorkHours > 0)
            {
                txtWorkHours.Text = userMechanic.WorkHours.ToString();
            }

            txtWorkHours.SetFilters(new Android.Text.IInputFilter[] { new DecimalDigitsInputFilter(allowedDecimals) });

            cardKilometers = InitKilometersCardView(FindViewById<CardView>(Resource.Id.cardViewKilometers));
            txtKilometers = InitKilometersEditText(FindViewById<EditText>(Resource.Id.kilometers), userMechanic.Kilometers, userMechanic.KilometersFromPortus);
        }

        protected override void CopyHoursButton_Click(object sender, EventArgs e)
        {
            // Copies work hours, kilometers, travel hours and hour type from row 0 to every other
            // row and redraws each changed row; with one row the loop does nothing.
            for (int i = 1; i < mechanicWrappers.Count; i++)
            {
                mechanicWrappers[i].Mechanic.WorkHours = mechanicWrappers[0].Mechanic.WorkHours;
                mechanicWrappers[i].Mechanic.Kilometers = mechanicWrappers[0].Mechanic.Kilometers;
                mechanicWrappers[i].Mechanic.TravelHours = mechanicWrappers[0].Mechanic.TravelHours;
                mechanicWrappers[i].Mechanic.EmployeeAppointmentHourTypeId = mechanicWrappers[0].Mechanic.EmployeeAppointmentHourTypeId;
                adapter.NotifyItemChanged(i);
            }
        }

        private void InitButtons()
        {
            FindViewById<ImageButton>(Resource.Id.btnSaveAppointment).Click += BtnSaveAppointment_Click;
        }

        private void BtnSaveAppointment_Click(object sender, EventArgs e)
        {
            SaveAppointment();
        }

        private void SaveAppointment()
        {
            try
            {
                if (appointment.Mechanics.Count == 1 || !appointment.HeadResponsible)
                {
                    // Empty fields are saved as 0, and other text is parsed so that either a dot
                    // or a comma can be the decimal separator.
                    userMechanic.TravelHours = string.IsNullOrEmpty(txtTravel.Text) ? 0 : GetConvertedInput(txtTravel.Text);
                    userMechanic.WorkHours = string.IsNullOrEmpty(txtWorkHours.Text) ? 0 : GetConvertedInput(txtWorkHours.Text);
                    userMechanic.Kilometers = string.IsNullOrEmpty(txtKilometers.Text) ? 0 : GetConvertedInput(txtKilometers.Text);
                    // The spinner position is used directly as an index into hourTypes, which
                    // relies on the adapter listing types in the same order.
                    userMechanic.EmployeeAppointmentHourTypeId = hourTypes[spinnerHourTypes.SelectedItemPosition].HourTypeID;
                    Log.Information("Saving mechanic {userMechanic}", userMechanic.EmployeeId);
                    AppointmentService.Update(userMechanic);
                }
                else
                {
                    // In multi-mechanic mode, each mechanic is saved with whatever values its
                    // object holds at this moment.
                    foreach (var mechanic in appointment.Mechanics)
                    {
                        Log.Information("Saving mechanic {mechanic}", mechanic.EmployeeId);
                        AppointmentService.Update(mechanic);
                    }
                }

                // The details screen is told that hours changed before this screen closes; any
                // exception keeps the screen open and shows a toast.
                MessageService.SendMessage(typeof(WorkOrderDetailsActivity), "HoursUpdated");
                Finish();
            }
            catch (Exception ex)
            {
                ShowToastMessage(Resource.String.could_not_save_changes);
                Log.Error(ex, "SaveAppointment - Could not save appointment");
            }
        }
    }
}
