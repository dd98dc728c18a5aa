/*
 * Lets the current user write or edit their own description of work for the work order held by the
 * base activity, and lists every activity already recorded for that order. OnCreate loads the
 * user's local record and the full list, then fills the text field and the RecyclerView. It then
 * either locks the screen or opens the keyboard, depending on whether the appointment is active.
 * The add button saves: an empty field only shows a hint; otherwise the record is created or
 * updated in the local database, the details screen gets a message and this screen closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Serilog;
using EvteLix.Adapters;
using EvteLix.Model;
using EvteLix.ViewHolders;

namespace EvteLix.Activities
{
    [Activity(Label = "WERKZAAMHEDEN", Theme = "@style/CoCoAndroidBase")]
    public class ActivitiesActivity : BaseActivity
    {
        /// <summary>
        /// The current user's own activity for this work order, or null until the first save
        /// creates one; SaveActivity picks insert or update from this.
        /// </summary>
        private WorkOrderActivity activity;
        private List<WorkOrderActivity> activities = new List<WorkOrderActivity>();
        private EditText txtActivity;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_activities);
            Log.Information("ActivitiesActivity started");

            InitMenuWithCloseButton();
            InitButtons();
            SetToolBarColor(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar_title));

            // Both loads must come before FillTextFieldWithLocalActivity and InitRecyclerView,
            // which read these fields.
            activity = ActivityService.GetActivityFromLocalDb(workOrder.WorkOrderId, CurrentUser.Id);
            activities = ActivityService.GetAllActivitiesByWorkOrderId(workOrder.WorkOrderId);

            // Also assigns txtActivity, so it has to come before the IsActive check below, which
            // disables that field.
            FillTextFieldWithLocalActivity();
            InitRecyclerView();

            // For an inactive appointment the field is read-only and InitButtons has hidden the
            // add button, so SaveActivity cannot be reached from this screen.
            if (!appointment.IsActive)
            {
                txtActivity.Enabled = false;
            }
            else
            {
                Window.SetSoftInputMode(SoftInput.StateVisible);
            }
        }

        private void FillTextFieldWithLocalActivity()
        {
            txtActivity = FindViewById<EditText>(Resource.Id.txtActivityDescription);
            if (activity != null && !string.IsNullOrEmpty(activity.Description))
            {
                txtActivity.Text = activity.Description;
            }
        }

        private void SaveActivity()
        {
            Log.Information("ActivitiesActivity - SaveActivity");

            // An empty description is refused: the label shows the message and nothing is stored
            // or sent.
            if (string.IsNullOrEmpty(txtActivity.Text))
            {
                FindViewById<TextView>(Resource.Id.txtSaveActivity).Text = GetString(Resource.String.enter_activity_description);
                return;
            }

            if (activity == null)
            {
                Log.Information("Creating new activity - workorderId {workOrderId}", workOrder.WorkOrderId);
                // First save creates a record for this user and appointment, with WorkOrderId and
                // PortusWorkOrderId both set to the current order's id.
                activity = new WorkOrderActivity()
                {
                    WorkOrderId = workOrder.WorkOrderId,
                    PortusWorkOrderId = workOrder.WorkOrderId,
                    AppointmentDate = appointment.AppointmentDateTime,
                    CreatedDate = Helpers.DateHelper.GetCurrentDate(),
                    Description = txtActivity.Text,
                    ShouldDelete = 0,
                    EmployeeId = CurrentUser.Id,
                    EmployeeName = CurrentUser.UserName,
                    IsSynced = 1,
                    Version = 1
                };
            }
            else
            {
                Log.Information("Update description in activity {id} - workorderId {workOrderId}", activity.Id, workOrder.WorkOrderId);
                activity.Description = txtActivity.Text;
            }

            Log.Information("Save activity for workorder {activity}", activity.PortusWorkOrderId);
            ActivityService.SaveActivityToLocalDb(activity);

            // Tells the details screen the activities changed, before this screen closes on the
            // next line.
            MessageService.SendMessage(typeof(WorkOrderDetailsActivity), "ActivitiesUpdated");

            OnBackPressed();
        }

        private void InitButtons()
        {
            var addActivityButton = FindViewById<ImageButton>(Resource.Id.imageButtonAddActivity);
            addActivityButton.Click += BtnAddActivity_Click;

            if (!appointment.IsActive)
            {
                addActivityButton.Visibility = ViewStates.Gone;
            }
        }

        private void BtnAddActivity_Click(object sender, EventArgs e)
        {
            SaveActivity();
        }

        private void InitRecyclerView()
        {
            // With no activities the RecyclerView gets neither a layout manager nor an adapter and
            // stays empty.
            if (activities.Any())
            {
                RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerViewActivities);
                LinearLayoutManager layoutManager = new LinearLayoutManager(this);
                recyclerView.SetLayoutManager(layoutManager);
                ActivityAdapter adapter = new ActivityAdapter(activities);
                recyclerView.SetAdapter(adapter);
            }
        }
    }
}
