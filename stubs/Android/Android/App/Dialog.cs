// Stand-in for Android.App.Dialog (Mono.Android): a window over the activity; shown dialogs are kept for the screen.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        /// <summary>The dialogs on screen, the last one on top.</summary>
        internal static readonly List<Dialog> Showing = new List<Dialog>();

        public Dialog(Context context)
        {
            Context = context;
            Cancelable = true;
        }

        public Context Context { get; private set; }

        internal string Title { get; set; }

        internal View ContentView { get; set; }

        internal bool Cancelable { get; private set; }

        internal bool CanceledOnTouchOutside { get; private set; }

        /// <summary>The top dialog, or null.</summary>
        internal static Dialog Top
        {
            get
            {
                lock (Showing)
                {
                    return Showing.LastOrDefault();
                }
            }
        }

        public void Show()
        {
            lock (Showing)
            {
                Showing.Remove(this);
                Showing.Add(this);
            }
        }

        public void Dismiss()
        {
            lock (Showing)
            {
                Showing.Remove(this);
            }
        }

        public void Hide()
        {
            lock (Showing)
            {
                Showing.Remove(this);
            }
        }

        public void SetContentView(View view)
        {
            ContentView = view;
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetCanceledOnTouchOutside(bool cancel)
        {
            CanceledOnTouchOutside = cancel;
        }

        /// <summary>The alert parts (message, buttons, items) of an alert dialog, or null.</summary>
        internal virtual AlertController Alert
        {
            get { return null; }
        }

        /// <summary>The user presses a button ("positive", "negative", "neutral") or a list item (its text or index):
        /// the handler runs, then the dialog is dismissed, as Android does. False when there is no such enabled choice.</summary>
        internal virtual bool Press(string which)
        {
            return Alert != null && Alert.Press(this, which);
        }

        /// <summary>The back key: a cancelable dialog is dismissed.</summary>
        internal bool Cancel()
        {
            if (!Cancelable)
            {
                return false;
            }
            Dismiss();
            return true;
        }
    }
}
