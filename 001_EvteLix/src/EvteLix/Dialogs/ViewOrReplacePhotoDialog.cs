/*
 * Offers a choice between viewing and replacing a photo in a titled list dialog with a Close
 * button, and turns the tapped row into one of two events. The row index Android reports follows
 * the order of the items array built in the constructor.
 */
using System;
using Android.App;
using Android.Content;

namespace EvteLix.Dialogs
{
    public class ViewOrReplacePhotoDialog
    {
        private AlertDialog dialog;

        public event EventHandler ViewPhotoClicked;
        public event EventHandler ReplacePhotoClicked;

        public ViewOrReplacePhotoDialog(Context context)
        {
            var items = new[] { context.GetText(Resource.String.edituser_ViewPhoto), context.GetText(Resource.String.edituser_ReplacePhoto) };
            var builder = new AlertDialog.Builder(context);
            dialog = builder.SetTitle(Resource.String.photo_title)
                .SetItems(items, Handler)
                .SetNegativeButton(Resource.String.button_Close, (sender, args) =>
                {
                    // The lambda reads the dialog field, which is assigned by the time the button
                    // can be pressed.
                    dialog.Dismiss();
                })
                .Create();
        }

        /// <summary>
        /// Row 0 raises ViewPhotoClicked and row 1 raises ReplacePhotoClicked; the dialog is
        /// dismissed here only when that event has a subscriber, and other indexes do nothing.
        /// </summary>
        private void Handler(object sender, DialogClickEventArgs e)
        {
            switch (e.Which)
            {
                case 0:
                    {
                        if (ViewPhotoClicked != null)
                        {
                            ViewPhotoClicked(this, EventArgs.Empty);
                            dialog.Dismiss();
                        }
                        break;
                    }
                case 1:
                    {
                        if (ReplacePhotoClicked != null)
                        {
                            ReplacePhotoClicked(this, EventArgs.Empty);
                            dialog.Dismiss();
                        }
                        break;
                    }
            }
        }

        public void Show()
        {
            dialog.Show();
        }

        public void Dismiss()
        {
            dialog.Dismiss();
        }
    }
}
