/*
 * Lets the user check for a newer app version and install it. The update button repeats the login
 * against the webservice with the stored credentials and device details. The returned User's
 * ShouldUpdate flag decides whether AppUpdater runs. Network errors are sorted by
 * WebExceptionStatus into separate toasts, other errors get a general toast, and a null user is
 * treated as rejected credentials.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using System.Net;
using System.Threading.Tasks;
using EvteLix.Model;
using EvteLix.Tools;
using Log = Serilog.Log;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace EvteLix.Activities
{
    [Activity(Label = "UPDATE", Theme = "@style/CoCoAndroidBase")]
    public class AppUpdateActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_version);

            Log.Information("AppUpdateActivity started");
            InitFields();

            InitMenuWithBackButton();
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetToolBarColor(toolbar);
        }

        private void InitFields()
        {
            var checkUpdateButton = FindViewById<Button>(Resource.Id.btnUpdate);
            checkUpdateButton.Click += BtnUpdateApp_Click;

            SetButtonColor(checkUpdateButton);
        }

        /// <summary>
        /// async void because it is a click handler, so every failure has to be handled inside it;
        /// each error path shows exactly one toast and returns.
        /// </summary>
        private async void BtnUpdateApp_Click(object sender, EventArgs e)
        {
            User user = null;

            try
            {
                // Runs on a background thread so the network call does not block the UI; the login
                // answer also carries the update decision.
                user = await Task.Run(() => PortusWebservice.Login(CurrentUser.UserName, CurrentUser.Password, CurrentUser.Token, CurrentUser.LicenseKey, AppVersion, AndroidVersion, AppVersionCode, AndroidModel));
            }
            catch (Exception ex)
            {
                // ConnectFailure and NameResolutionFailure both mean no internet, Timeout gets its
                // own message, and any other WebException falls through to a general connection
                // failure.
                if (ex is WebException)
                {
                    if ((ex as WebException).Status == WebExceptionStatus.ConnectFailure ||
                        (ex as WebException).Status == WebExceptionStatus.NameResolutionFailure)
                    {
                        Log.Error("No internet connection");
                        ShowToastMessage(Resource.String.toast_missing_internetconnection);
                        return;
                    }
                    else if ((ex as WebException).Status == WebExceptionStatus.Timeout)
                    {
                        Log.Error("Connection timed out");
                        ShowToastMessage(Resource.String.toast_connection_timed_out);
                        return;
                    }
                    else
                    {
                        Log.Error("Connection failed");
                        ShowToastMessage(Resource.String.toast_connection_failed);
                        return;
                    }
                }

                // Only exceptions that are not WebExceptions reach this point.
                Log.Error(ex, "Login for the update failed");
                ShowToastMessage(Resource.String.toast_something_went_wrong);
                return;
            }

            // A null user from a call that did not throw counts as invalid credentials, and the
            // username is logged for tracing.
            if (user == null)
            {
                Log.Error("Invalid credentials with username {username}", CurrentUser.UserName);
                ShowToastMessage(Resource.String.toast_connection_invalid_credentials);
            }
            else if (!user.ShouldUpdate)
            {
                ShowToastMessage(Resource.String.no_new_version);
            }
            else
            {
                var appUpdater = new AppUpdater();
                // Update reports success as a bool; false logs that nothing was installed and
                // shows a toast.
                if (appUpdater.Update(this))
                {
                    Log.Information("New version installed");
                }
                else
                {
                    Log.Information("Nothing installed");
                    ShowToastMessage(Resource.String.toast_something_went_wrong);
                }
            }
        }
    }
}
