/*
 * Lists teams and their members in an expandable list, with every group expanded, and opens the
 * work orders screen for a tapped member. Teams are fetched once in OnCreate and used by both the
 * adapter and the click handler. Picking another user first pulls that user's notes, appointments
 * and configuration into local storage. It then stores the user's id and name in shared
 * preferences and intent extras. Picking the current user clears those keys instead.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Serilog;
using System;
using System.Collections.Generic;
using EvteLix.AndroidService;
using EvteLix.Adapters;
using EvteLix.Model;
using EvteLix.Tools;

namespace EvteLix.Activities
{
    [Activity(Theme = "@style/CoCoAndroidBase", Label = "Medewerker overzicht")]
    public class EmployeeOverviewActivity : BaseActivity
    {
        private List<Team> teams;
        private ExpandableListView elvTeams;
        private EmployeeAdapter employeeAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.EmployeeOverviewLayout);

            SetData();
            SetupViews();
            ExpandAllGroups();
        }

        private void SetData()
        {
            // A synchronous web call made during OnCreate. The result backs both the adapter and
            // the group/child lookup in the click handler.
            teams = PortusWebservice.GetTeams();
        }

        private void SetupViews()
        {
            elvTeams = FindViewById<ExpandableListView>(Resource.Id.elvDrivers);
            employeeAdapter = new EmployeeAdapter(teams);

            elvTeams.SetAdapter(employeeAdapter);
            elvTeams.ChildClick += ElvTeams_ChildClick;
        }

        private void ElvTeams_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            // Group and child positions index straight into teams and Members; a null member does
            // nothing.
            var employee = teams[e.GroupPosition].Members[e.ChildPosition];
            if (employee == null)
            {
                return;
            }
            var intent = new Intent(this, typeof(WorkOrdersActivity));
            // NewTask together with ClearTop clears any activities above an existing
            // WorkOrdersActivity instance.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.AddFlags(ActivityFlags.ClearTop);

            if (employee.UserId == CurrentUser.Id)
            {
                // A user id of 0 and an empty name reset impersonation when users pick themselves.
                SharedPrefs.PutInt(SharedPrefsKeys.ImpersonateAsUserId, 0);
                SharedPrefs.PutString(SharedPrefsKeys.ImpersonateAsUserName, string.Empty);
            }
            else
            {
                // Runs before the preferences are written. Failures are only logged, so navigation
                // still goes ahead.
                GetUserData(employee.UserId);
                SharedPrefs.PutInt(SharedPrefsKeys.ImpersonateAsUserId, employee.UserId);
                SharedPrefs.PutString(SharedPrefsKeys.ImpersonateAsUserName, employee.Name);
                intent.PutExtra("ImpersonateAsUserId", employee.UserId);
                intent.PutExtra("ImpersonateAsUserName", employee.Name);
            }

            intent.PutExtra("DoFullRefresh", true);
            StartActivity(intent);
        }

        private void GetUserData(int userId)
        {
            try
            {
                var syncService = new SyncService();
                var user = UserService.GetActiveUser();

                //get notes of the employee
                var notes = PortusWebservice.GetNotes(userId, "");
                NoteService.SyncNotes(notes);

                //get appointments of the employe
                var appointments = PortusWebservice.GetAppointments(userId, "");
                // Appointments are marked inactive before they are synced locally.
                appointments.ForEach(ap => ap.IsActive = false);
                AppointmentService.SyncAppointments(appointments);

                // Every work order's Version is set to 0 before the sync tasks are built from the
                // same list.
                appointments.ForEach(app => app.WorkOrder.Version = 0);

                syncService.GetAppointmentSyncTasks(appointments);
                // Configuration is fetched and synced for the active user, not for userId.
                var config = PortusWebservice.GetConfiguration(user.Id);
                PortusConfigurationService.SyncConfiguration(config, user.Id);
            }
            catch (Exception e)
            {
                Log.Error(e, $"GetUserData - Could not Get user data for {userId}");
            }
        }

        private void ExpandAllGroups()
        {
            for (int i = 0; i < teams.Count; i++)
            {
                elvTeams.ExpandGroup(i);
            }
        }
    }
}
