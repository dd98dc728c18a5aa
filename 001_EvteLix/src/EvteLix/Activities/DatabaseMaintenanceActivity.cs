/*
 * Offers one button that empties the local database through DatabaseMaintenanceService. On success
 * it shows a toast, sends a DatabaseCleared message addressed to WorkOrdersActivity and closes
 * itself. On failure it only shows an error toast and stays open, so the user can press the button
 * again.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Serilog;
using EvteLix.Model;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvteLix.Activities
{
    [Activity(Label = "LEEG DATABASE", Theme = "@style/TalleNorAndroidBase")]
    public class DatabaseMaintenanceActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_databasemaintenance);
            Log.Information("DatabaseMaintenanceActivity started");

            SetToolBarColor(FindViewById<Toolbar>(Resource.Id.toolbar));

            InitFields();
            InitMenuWithBackButton();
        }

        private void InitFields()
        {
            Button btnClearDb = FindViewById<Button>(Resource.Id.btnClearDb);
            btnClearDb.Click += BtnClearDb_Click;
            SetButtonColor(btnClearDb);
        }

        private void BtnClearDb_Click(object sender, EventArgs e)
        {
            if (DatabaseMaintenanceService.ClearData())
            {
                Log.Information("Database cleared");
                ShowToastMessage(Resource.String.success_database_cleared);

                // The message is addressed by activity type and identified only by the
                // DatabaseCleared string, and it is sent before Finish closes this screen.
                MessageService.SendMessage(typeof(WorkOrdersActivity), "DatabaseCleared");
                Finish();
            }
            else
            {
                Log.Information("Could not clear database records");
                ShowToastMessage(Resource.String.error_database_not_cleared);
            }
        }
    }
}
