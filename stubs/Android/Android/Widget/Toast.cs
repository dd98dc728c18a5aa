// Stand-in for Android.Widget.Toast (Mono.Android): a short message; shown toasts are kept for the screen to print.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;

namespace Android.Widget
{
    /// <summary>
    /// Show only appends the toast, stamped with the time, to the static Shown list; MakeText
    /// ignores its context.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        /// <summary>Every toast shown, oldest first.</summary>
        internal static readonly List<Toast> Shown = new List<Toast>();

        private Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        internal string Text { get; private set; }

        internal ToastLength Duration { get; private set; }

        internal DateTime Time { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text, duration);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(ResourceTable.Value(resId), duration);
        }

        public void Show()
        {
            lock (Shown)
            {
                Time = DateTime.Now;
                Shown.Add(this);
            }
        }
    }
}
