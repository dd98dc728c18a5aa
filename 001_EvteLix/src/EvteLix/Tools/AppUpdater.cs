/*
 * Downloads an APK into the app's external downloads folder and opens the system installer for it.
 * Update stores the context and calls Install, which deletes any earlier copy and hands
 * DownloadFile a URL from shared preferences, falling back to the built-in constant. DownloadFile
 * shows a blocking progress dialog fed by WebClient progress events. When the download completes,
 * it shows an error alert or starts an install intent suited to the Android version. Install and
 * DownloadFile read the stored context, so Update must run first.
 */
using System;
using System.IO;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Serilog;
using Uri = Android.Net.Uri;

namespace EvteLix.Tools
{
    public class AppUpdater
    {
        private const string Url = "https://downloads.vendor.example/SymeriaV2.apk";
        private const string AppName = "SymeriaV2.apk";

        public static AppUpdater Instance { get; }

        /// <summary>
        /// One shared instance, created once in the static constructor.
        /// </summary>
        static AppUpdater() { Instance = new AppUpdater(); }

        /// <summary>
        /// Overwritten by each Update call and captured later by the download callbacks.
        /// </summary>
        private Context context { get; set; }

        /// <summary>
        /// Returns true as soon as the download has started, not when installation succeeds;
        /// failures inside the completion callback happen after Install has returned and never
        /// reach this catch.
        /// </summary>
        public bool Update(Context context)
        {
            try
            {
                this.context = context;
                Install();
                return true;
            }
            catch (Exception e)
            {
                Log.Error(e, "Could not start the app update in {class} - {method}. {exceptionMessage}", "AppUpdater", "Update", e.Message);
                return false;
            }
        }

        private void DownloadFile(string url)
        {
            Log.Information($"AppUpdater download started");
            // Same path that Install clears before downloading.
            var fullPath = Path.Combine(context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).Path, AppName);
            System.Net.WebClient webClient = new System.Net.WebClient();

            var progressDialog = new ProgressDialog(context);
            progressDialog.SetProgressStyle(ProgressDialogStyle.Horizontal);
            // A 0–100 range matches the ProgressPercentage values assigned in the progress
            // handler.
            progressDialog.Progress = 0;
            progressDialog.Max = 100;
            progressDialog.Indeterminate = false;
            progressDialog.SetCanceledOnTouchOutside(false);
            progressDialog.SetCancelable(false);
            progressDialog.SetTitle("Updaten!");
            progressDialog.SetMessage("Dit proces kan even duren. Even geduld alstublieft.");
            progressDialog.Show();

            webClient.DownloadFileCompleted += (s, e) =>
            {
                Log.Information($"AppUpdater download complete");
                progressDialog.Dismiss();

                // On a failed download the install step is skipped and only the error message is
                // shown.
                if (e.Error != null)
                {
                    Log.Error(e.Error, "AppUpdater download failed");
                    AlertDialog failed = new AlertDialog.Builder(context).Create();
                    failed.SetTitle("INFO");
                    failed.SetMessage(e.Error.Message);
                    failed.SetCanceledOnTouchOutside(true);
                    failed.Show();
                    return;
                }

                Log.Information($"AppUpdater install started");
                Java.IO.File file = new Java.IO.File(fullPath);
                Uri contentUri;
                Intent promptInstall;

                // From API 24 on, a FileProvider content URI is used for the installer; the
                // authority built here must match a provider declared under the package name plus
                // ".fileprovider".
                if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                {
                    contentUri = FileProvider.GetUriForFile(
                        context,
                        context.PackageName + ".fileprovider",
                        file);

                    // The grant flags give the installer permission to read the content URI.
                    promptInstall = new Intent(Intent.ActionInstallPackage);
                    promptInstall.AddFlags(ActivityFlags.GrantReadUriPermission);
                    promptInstall.AddFlags(ActivityFlags.GrantWriteUriPermission);
                    promptInstall.AddFlags(ActivityFlags.GrantPersistableUriPermission);
                    promptInstall.SetDataAndType(contentUri,
                        "application/vnd.android.package-archive");

                    progressDialog.Dismiss();
                    context.StartActivity(promptInstall);
                }
                else
                {
                    Intent intent = new Intent(Intent.ActionView)
                        .SetDataAndType(
                            Uri.FromFile(file),
                            "application/vnd.android.package-archive");
                    // The older path adds NewTask so it can start the viewer from the stored
                    // context.
                    intent.AddFlags(ActivityFlags.NewTask);

                    progressDialog.Dismiss();
                    context.StartActivity(intent);
                }
            };
            webClient.DownloadProgressChanged += (s, e) =>
            {
                progressDialog.Progress = e.ProgressPercentage;
            };

            // Returns immediately; the handlers above run when the transfer progresses or ends.
            webClient.DownloadFileAsync(new System.Uri(url), fullPath);
        }

        public void Install()
        {
            try
            {
                var localAppPath = System.IO.Path.Combine(
                    context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads).Path, AppName);

                // File.Delete does nothing if the file is absent, so a first run needs no
                // existence check.
                System.IO.File.Delete(localAppPath);
                DownloadFile(SharedPrefs.GetString(SharedPrefsKeys.AppUpdateUrl, Url));
            }
            catch (ActivityNotFoundException e)
            {
                // Only this exception type is shown to the user; any other exception propagates to
                // Update, which logs it and returns false.
                AlertDialog ad = new AlertDialog.Builder(context).Create();
                ad.SetTitle("INFO");
                ad.SetMessage(e.Message);
                ad.SetCanceledOnTouchOutside(true);
                ad.Show();
            }
        }
    }
}
