/*
 * Shows a bitmap in a dialog built from the dialog_view_photo layout, with a title and a Close
 * button.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace EvteLix.Dialogs
{
    public class ViewPhotoDialog
    {
        private AlertDialog dialog;
        private ImageView imageView;

        public ViewPhotoDialog(Context context)
        {
            var view = LayoutInflater.From(context).Inflate(Resource.Layout.dialog_view_photo, null, false);
            var builder = new AlertDialog.Builder(context);
            dialog = builder.SetView(view)
                .SetTitle(Resource.String.edituser_ViewPhoto)
                .SetNegativeButton(Resource.String.button_Close, (sender, args) =>
                {
                    dialog.Dismiss();
                })
                .Create();
            // The image view is kept so that each Show call can put a different bitmap into the
            // same dialog before displaying it.
            imageView = view.FindViewById<ImageView>(Resource.Id.imageView_Preview);
        }

        public void Show(Bitmap image)
        {
            imageView.SetImageBitmap(image);
            dialog.Show();
        }

        public void Dismiss()
        {
            dialog.Dismiss();
        }
    }
}
