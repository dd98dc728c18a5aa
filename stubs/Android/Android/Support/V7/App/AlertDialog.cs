// Stand-in for Android.Support.V7.App.AlertDialog (AppCompat library): the AppCompat alert dialog, with its buttons.
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.App
{
    public class AlertDialog : Dialog
    {
        private readonly AlertController alert;

        protected AlertDialog(Context context) : base(context)
        {
            alert = new AlertController(context);
        }

        internal override AlertController Alert
        {
            get { return alert; }
        }

        public Button GetButton(int whichButton)
        {
            return alert.GetButton(whichButton);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(int titleId)
            {
                dialog.SetTitle(ResourceTable.Value(titleId));
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.SetContentView(view);
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.alert.SetButton(AlertController.Positive, ResourceTable.Value(textId), handler);
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.alert.SetButton(AlertController.Negative, ResourceTable.Value(textId), handler);
                return this;
            }

            /// <summary>
            /// Each call returns the one dialog made with this builder, while AppCompat's Create
            /// makes a new dialog every time.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }
        }
    }
}
