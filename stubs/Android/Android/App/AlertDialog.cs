// Stand-in for Android.App.AlertDialog (Mono.Android): a dialog with a title, message or items, and buttons.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace Android.App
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

        public void SetMessage(string message)
        {
            alert.Message = message;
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
                return SetTitle(ResourceTable.Value(titleId));
            }

            public Builder SetTitle(string title)
            {
                dialog.SetTitle(title);
                return this;
            }

            public Builder SetMessage(int messageId)
            {
                return SetMessage(ResourceTable.Value(messageId));
            }

            public Builder SetMessage(string message)
            {
                dialog.SetMessage(message);
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetPositiveButton(ResourceTable.Value(textId), handler);
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.alert.SetButton(AlertController.Positive, text, handler);
                return this;
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetNegativeButton(ResourceTable.Value(textId), handler);
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.alert.SetButton(AlertController.Negative, text, handler);
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.alert.Items = items;
                dialog.alert.ItemsHandler = handler;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.SetContentView(view);
                return this;
            }

            /// <summary>
            /// Android's Create builds a new dialog from the collected settings on each call. This
            /// stub returns the one dialog made in the constructor, so repeated calls and any
            /// setter called after Create all act on the same instance.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}
