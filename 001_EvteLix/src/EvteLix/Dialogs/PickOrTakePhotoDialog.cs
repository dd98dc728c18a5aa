/*
 * Offers the user a two-item dialog for adding a photo. The first item launches a camera app that
 * writes a JPEG into a PortusMobile folder under the public Pictures directory. The second opens a
 * multi-select image picker for up to ten images. Both results come back to the host activity's
 * OnActivityResult, not to this class, and for the camera the caller reads LatestPhotoPath to find
 * the file.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Serilog;
using System;
using System.IO;
using Com.Nguyenhoanglam.Imagepicker.UI.Imagepicker;

namespace EvteLix.Dialogs
{
    public class PickOrTakePhotoDialog
    {
        private AlertDialog alertDialog;
        private Activity activity;
        /// <summary>
        /// Lets Dismiss act at most once per Show; Show clears it.
        /// </summary>
        private bool dialogIsDismissed;

        /// <summary>
        /// Set only when a camera app was found to handle the capture intent.
        /// </summary>
        public string LatestPhotoPath { get; set; }

        public PickOrTakePhotoDialog(Context context)
        {
            // Throws InvalidCastException unless the context is an Activity, which is needed to
            // start activities for a result.
            activity = (Activity)context;
            // The order here fixes the indices Handler switches on: 0 takes a photo, 1 picks
            // existing ones; any other index does nothing.
            var items = new[] { context.GetText(Resource.String.pickorphoto_Take), context.GetText(Resource.String.pickorphoto_Pick) };
            var builder = new AlertDialog.Builder(context);
            alertDialog = builder.SetItems(items, Handler)
                .SetTitle(Resource.String.pickorphoto_Add)
                .Create();
        }

        private void Handler(object sender, DialogClickEventArgs e)
        {
            switch (e.Which)
            {
                case 0:
                    {
                        StartTakePhotoActivity();
                        break;
                    }
                case 1:
                    {
                        StartPickPhotoActivity();
                        break;
                    }
            }
        }

        private void StartTakePhotoActivity()
        {

            Log.Information("{class} - {method}","PickOrTakePhotoDialog", "StartTakePhotoActivity");
            var storageDir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "PortusMobile");

            if (!storageDir.Exists())
            {
                // Mkdirs also creates any missing parent folders.
                storageDir.Mkdirs();
            }

            // A new GUID name per capture keeps earlier photos from being overwritten.
            string fileName = Guid.NewGuid() + ".jpeg";
            var photo = new Java.IO.File(System.IO.Path.Combine(storageDir.AbsolutePath, fileName));

            var attachPhotoIntent = new Intent(MediaStore.ActionImageCapture);
            // The camera app writes the full-size image straight to this file instead of returning
            // a thumbnail.
            attachPhotoIntent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(photo));

            // If no app handles the intent, LatestPhotoPath keeps its old value, nothing starts,
            // and the dialog is still dismissed.
            if (attachPhotoIntent.ResolveActivity(activity.PackageManager) != null)
            {
                LatestPhotoPath = photo.AbsolutePath;
                activity.StartActivityForResult(attachPhotoIntent, Constants.TakePhotoAction);
            }
            Dismiss();
        }

        private void StartPickPhotoActivity()
        {
            Log.Information("{class} - {method}", "PickOrTakePhotoDialog", "StartPickPhotoActivity");
            // The picker starts from the activity, so its result goes to the activity under the
            // picker's own request code; the camera tile is hidden and selection is capped at ten.
            Com.Nguyenhoanglam.Imagepicker.UI.Imagepicker.ImagePicker.With(activity)
                .SetFolderMode(false)
                .SetFolderTitle("Mappen")
                .SetImageTitle("Selecteren")
                .SetMultipleMode(true)
                .SetMaxSize(10)
                .SetShowCamera(false)
                .Start();
        }

        public void Show()
        {
            alertDialog.Show();
            dialogIsDismissed = false;
        }

        public void Dismiss()
        {
            if (!dialogIsDismissed)
            {
                alertDialog.Dismiss();
                dialogIsDismissed = true;
            }
        }


    }
}
