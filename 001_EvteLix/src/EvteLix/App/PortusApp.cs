/*
 * Sets up process-wide state when Android creates the application object, before any activity
 * runs. OnCreate installs handlers for three kinds of unhandled exception, starts Serilog logging
 * and creates the NotificationService. Only if Google Play services report success does it also
 * store the current Firebase token, clear the FirebaseUpdateOk preference and register two
 * notification channels. The token lives in shared preferences rather than in a field, so FCMToken
 * reads back whatever was last stored, even across restarts. UpdateFCMToken stores a new token and
 * raises FirebaseTokenChanged for subscribers.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Firebase.Iid;
using Serilog;
using Serilog.Events;
using EvteLix.Activities;
using EvteLix.Helpers;
using EvteLix.Services;
using EvteLix.Tools;

namespace EvteLix.App
{
    /// <summary>
    /// LargeHeap asks Android to give the process its larger heap limit.
    /// </summary>
    [Application(LargeHeap = true)]
    public class PortusApp : Application
    {
        /// <summary>
        /// Ids of the two channels registered in CreateNotificationChannel; a notification meant
        /// for either channel has to name the same id.
        /// </summary>
        public const string CHANNEL_ID = "portusNotificationChannel";
        public const string CHANNEL_MAINTENANCE_ID = "portusMaintenanceNotificationChannel";
        /// <summary>
        /// Null until OnCreate has run.
        /// </summary>
        public NotificationService NotificationService;

        /// <summary>
        /// Fixed once in OnCreate; false means no token is read and no channels are created.
        /// </summary>
        public bool CanUseFCM { get; private set; }

        /// <summary>
        /// Reads and writes shared preferences, so the value outlives the process; an empty string
        /// comes back when nothing has been stored.
        /// </summary>
        public string FCMToken
        {
            get { return SharedPrefs.GetString(SharedPrefsKeys.FirebaseToken, ""); }
            private set { SharedPrefs.PutString(SharedPrefsKeys.FirebaseToken, value); }
        }

        public bool FCMTokenChanged { get; private set; }

        /// <summary>
        /// Raised only from UpdateFCMToken, with the new token.
        /// </summary>
        public event EventHandler<FirebaseTokenChangedEventArgs> FirebaseTokenChanged;

        /// <summary>
        /// Constructor the Xamarin runtime calls to wrap the Java-side application object.
        /// </summary>
        protected PortusApp(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            StrictMode.SetVmPolicy(new StrictMode.VmPolicy.Builder().Build());

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;

            // Must run before the first Log call below, since Serilog's default logger drops every
            // event.
            LogHelper.InitLogging();

            Log.Information($"App version: {Application.Context.PackageManager.GetPackageInfo(Application.Context.ApplicationContext.PackageName, 0).VersionCode}, Android version: {Build.VERSION.Sdk}");

            NotificationService = new NotificationService();

            CanUseFCM = IsPlayServicesAvailable();
            if (CanUseFCM)
            {
                FCMTokenChanged = true;
                if (FCMTokenChanged)
                {
                    // Copies the token FirebaseInstanceId currently holds into shared preferences
                    // and sets FirebaseUpdateOk to false on every start where Play services are
                    // usable.
                    FCMToken = FirebaseInstanceId.Instance.Token;
                    SharedPrefs.PutBoolean(SharedPrefsKeys.FirebaseUpdateOk, false);
                }

                CreateNotificationChannel();
            }

            base.OnCreate();
        }

        /// <summary>
        /// Marking the exception handled keeps the runtime from ending the process; the user sees a
        /// toast and is sent to LoginActivity. NewTask is needed to start an activity from the
        /// application context, and ClearTask drops every activity of the existing task.
        /// </summary>
        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            Log.Error(e.Exception, "AndroidEnvironment_UnhandledExceptionRaiser");

            e.Handled = true;

            Toast.MakeText(this, Resource.String.unhandled_app_exception, ToastLength.Short).Show();
            var intent = new Intent(this, typeof(LoginActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.AddFlags(ActivityFlags.ClearTask);
            StartActivity(intent);
        }

        /// <summary>
        /// Only ConnectionResult.Success counts; any other code, such as services missing or
        /// needing an update, yields false.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            var resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            return resultCode == ConnectionResult.Success;
        }

        private void CreateNotificationChannel()
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                // Notification channels are new in API 26 (and not a part of the support library).
                // There is no need to create a notification
                // channel on older versions of Android.
                return;
            }

            // notification channels need sound/vibration/light defined through the NotificationChannel API,
            // not through Notification.Builder
            var channel = new NotificationChannel(CHANNEL_ID, "FCM Notifications", NotificationImportance.High)
            {
                Description = "Firebase Cloud Messages appear in this channel"
            };

            // a separate channel for the foreground notifications while maintenance is running
            var serviceChannel = new NotificationChannel(CHANNEL_MAINTENANCE_ID, "Maintenance Notifications",
                NotificationImportance.Low)
            {
                Description = "Foreground notifications for the maintenance mode"
            };

            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);

            // Creating a channel whose id already exists does not reset settings the user changed,
            // so doing this on every start is allowed.
            notificationManager.CreateNotificationChannel(channel);
            notificationManager.CreateNotificationChannel(serviceChannel);
        }

        /// <summary>
        /// Only logs; the exception is not marked observed.
        /// </summary>
        private void TaskScheduler_UnobservedTaskException(object sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
        {
            Log.Error(e.Exception, "TaskScheduler_UnobservedTaskException");
        }

        /// <summary>
        /// UnhandledExceptionEventArgs has no Handled flag to set; this logs, shows the same toast
        /// and starts WorkOrdersActivity in a fresh task rather than LoginActivity.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.Error((Exception)e.ExceptionObject, "CurrentDomain_UnhandledException");

            Toast.MakeText(this, Resource.String.unhandled_app_exception, ToastLength.Short).Show();
            var intent = new Intent(this, typeof(WorkOrdersActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.AddFlags(ActivityFlags.ClearTask);
            StartActivity(intent);
        }
        /// <summary>
        /// Stores first, so subscribers reading FCMToken already see the new value; with no
        /// subscribers the token is only stored.
        /// </summary>
        public void UpdateFCMToken(string firebaseToken)
        {
            FCMToken = firebaseToken;

            if (FirebaseTokenChanged != null)
            {
                FirebaseTokenChanged(this, new FirebaseTokenChangedEventArgs(firebaseToken));
            }
        }

        public class FirebaseTokenChangedEventArgs : EventArgs
        {
            public string FirebaseToken { get; set; }

            public FirebaseTokenChangedEventArgs(string firebaseToken)
            {
                FirebaseToken = firebaseToken;
            }
        }
    }
}
