/*
 * Launcher screen that picks the next activity and gates it on runtime permissions. OnCreate
 * chooses login or work orders by whether UserService reports an active user, and keeps that
 * intent in a field. It then checks a list of permissions. If none are missing it starts the
 * chosen screen at once. Otherwise it requests them, and OnRequestPermissionsResult either starts
 * the same stored intent or shows a dialog that exits the app.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using EvteLix.Activities;
using EvteLix.Services.Users;
using Android.OS;
using AlertDialog = Android.App.AlertDialog;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Provider;
using Java.Lang;
using Android.Support.V4.Graphics.Drawable;
using Xamarin.Essentials;

namespace EvteLix
{
    [Activity(Theme = "@style/AppTheme.Launcher", MainLauncher = true)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// These flags start true, so a permission that was already granted, and so was left out of
        /// the request and the result array, still counts as granted.
        /// </summary>
        bool hasReadPhoneStatePermission = true;
        bool hasReadExternalStoragePermission = true;
        bool hasWriteExternalStoragePermission = true;
        bool hasWakeLockPermission = true;
        bool hasCameraPermission = true;

        bool allPermissionsAlreadyGranted = false;
        /// <summary>
        /// Set in OnCreate and read again in OnRequestPermissionsResult, so it must be assigned
        /// before CheckPermissions can trigger a request.
        /// </summary>
        Intent intent;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var userService = new UserService();

            if (userService.GetActiveUser() == null)
            {
                intent = new Intent(this, typeof(LoginActivity));
            }
            else
            {
                intent = new Intent(this, typeof(WorkOrdersActivity));
            }

            List<string> permissions = new List<string>{
                "android.permission.READ_PHONE_STATE",
                "android.permission.READ_EXTERNAL_STORAGE",
                "android.permission.WRITE_EXTERNAL_STORAGE",
                "android.permission.WAKE_LOCK",
                "android.permission.CAMERA",
            };

            // for newer os updates
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                // This is requested on API 23 and above, but the result handler has no case for
                // it, so its answer never changes the outcome.
                permissions.Add("android.permission.INSTANT_APP_FOREGROUND_SERVICE");
            }

                // Runs synchronously and sets allPermissionsAlreadyGranted only when nothing needs
                // requesting. When a request is made, this method falls through and the callback
                // takes over.
                CheckPermissions(permissions);

            if (allPermissionsAlreadyGranted)
            {
                // close this activity and open a new one.
                intent.AddFlags(ActivityFlags.ClearTask);
                // ClearTask only takes effect together with NewTask, so this launcher activity is
                // removed and Back does not return to it.
                intent.AddFlags(ActivityFlags.NewTask);
                StartActivity(intent);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Forwards the results to Xamarin.Essentials so its own pending permission requests
            // can complete.
            Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            // The two arrays are parallel. For example, if only CAMERA was requested and denied,
            // hasCameraPermission becomes false while the others keep their initial true, which
            // leads to the dialog.
            for (var i = 0; i < permissions.Length; i++)
            {
                switch (permissions[i])
                {
                    case "android.permission.READ_PHONE_STATE":
                        hasReadPhoneStatePermission = grantResults[i] == Permission.Granted;
                        break;
                    case "android.permission.READ_EXTERNAL_STORAGE":
                        hasReadExternalStoragePermission = grantResults[i] == Permission.Granted;
                        break;
                    case "android.permission.WRITE_EXTERNAL_STORAGE":
                        hasWriteExternalStoragePermission = grantResults[i] == Permission.Granted;
                        break;
                    case "android.permission.WAKE_LOCK":
                        hasWakeLockPermission = grantResults[i] == Permission.Granted;
                        break;
                    case "android.permission.CAMERA":
                        hasCameraPermission = grantResults[i] == Permission.Granted;
                        break;
                }
            }

            // The WAKE_LOCK result is recorded above but is not part of this test.
            if (hasReadPhoneStatePermission && hasReadExternalStoragePermission && hasWriteExternalStoragePermission && hasCameraPermission)
            {
                // close this activity and open a new one.
                intent.AddFlags(ActivityFlags.ClearTask);
                intent.AddFlags(ActivityFlags.NewTask);
                StartActivity(intent);
            }
            else
                ShowExplanationAndCloseApp();
        }

        private void ShowExplanationAndCloseApp()
        {
            // Declared before the builder chain so the button lambda can capture it. It is
            // assigned by Show before the button can be pressed.
            AlertDialog dialog = null;
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            dialog = builder.SetTitle(Resource.String.alert_title)
                .SetMessage(GetString(Resource.String.alert_message))
                .SetPositiveButton(Resource.String.alert_button, (sender, args) => { dialog.Dismiss(); FinishAffinity(); JavaSystem.Exit(0); })
                .Show();
        }

		/// <summary>
		/// Keeps only the permissions ContextCompat reports as not granted and requests them
		/// together under request code 1. The callback does not check this code.
		/// </summary>
		private void CheckPermissions(List<string> permissions)
		{
            List<string> permissionsToCheck = new List<string>();

            foreach (var permission in permissions)
            {
                if (ContextCompat.CheckSelfPermission(this, permission) != Permission.Granted)
                    permissionsToCheck.Add(permission);
            }

            // request for permissions to be granted to the app
            if (permissionsToCheck.Any())
                ActivityCompat.RequestPermissions(this, permissionsToCheck.ToArray(), 1);
            else
            {
                allPermissionsAlreadyGranted = true;
            }
        }

    }
}
