/*
 * Lets the current user upload the app's log files, and hides a maintenance trigger in the top
 * toolbar. OnCreate loads the layout, wires the send button through Init, then listens for touches
 * on the toolbar. Holding the toolbar longer than longPressTime seconds starts MaintenanceService
 * with the user's id, name and token. A successful upload restarts logging and closes the screen,
 * while a web service failure shows an error message instead.
 */
using System;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Views;
using Serilog;
using EvteLix.Exceptions;
using EvteLix.Helpers;
using EvteLix.AndroidService;
using Android.Support.V7.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvteLix.Activities
{
    [Activity(Label = "STUUR LOGBESTAND", Theme = "@style/CoCoAndroidBase")]
    public class LogFilesActivity : BaseActivity
    {
        private TextView txtInfoMessage;
        /// <summary>
        /// Hold threshold in seconds; the comparison is strict, so a hold of exactly 5 seconds does
        /// not count.
        /// </summary>
        private int longPressTime = 5;
        /// <summary>
        /// Set on each touch-down and read on the following touch-up to measure how long the
        /// toolbar was held.
        /// </summary>
        DateTime startLongPress;
       
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.LogFiles);
            Log.Information("LogFilesActivity started");

            Init();

            InitMenuWithBackButton();
            SetToolBarColor(FindViewById<Toolbar>(Resource.Id.toolbar_top));

            FindViewById<Toolbar>(Resource.Id.toolbar_top).Touch += Toolbar_Touch;
        }

        private void Toolbar_Touch(object sender, View.TouchEventArgs e)
        {
            switch(e.Event.Action)
            {
                case MotionEventActions.Down:
                    {
                        startLongPress = DateTime.Now;
                        break;
                    }
                case MotionEventActions.Up:
                    {
                        // Example: down at 10:00:00 and up at 10:00:06 gives 6 s, which is over 5
                        // s, so maintenance starts; an up at 10:00:04 does nothing.
                        var longPressed = DateTime.Now - startLongPress > TimeSpan.FromSeconds(longPressTime);

                        if (longPressed)
                        {
                            Toast.MakeText(this, "Maintenance mode started", ToastLength.Short).Show();

                            var maintenanceIntent = new Intent(this, typeof(MaintenanceService));
                            maintenanceIntent.PutExtra("CurrentUserId", CurrentUser.Id);
                            maintenanceIntent.PutExtra("CurrentUserName", CurrentUser.UserName);
                            maintenanceIntent.PutExtra("CurrentUserToken", CurrentUser.Token);

                            StartService(maintenanceIntent);
                        }

                        break;
                    }
            }           
        }

        private void Init()
        {
            txtInfoMessage = FindViewById<TextView>(Resource.Id.txtInfoMessage);

            Button sendLogsButton = FindViewById<Button>(Resource.Id.sendLogsButton);
            sendLogsButton.Click += SendLogFiles_Click;
            SetButtonColor(sendLogsButton);
        }

        private void SendLogFiles_Click(object sender, EventArgs e)
        {
            try
            {
                PortusWebservice.SendLogFiles(LogHelper.GetLogFiles(), CurrentUser.Id, CurrentUser.UserName);
                // Runs only after the upload call returns without throwing.
                LogHelper.InitLogging();
                ShowToastMessage(Resource.String.success_log_files_send);
                Finish();
            }
            catch (SymeriaWebserviceException ex)
            {
                // The screen stays open here, so the user can press send again.
                Log.Error(ex, "Could not send logfiles");
                txtInfoMessage.Text = ApplicationContext.Resources.GetString(Resource.String.error_log_files_send);
            }
        }
    }
}
