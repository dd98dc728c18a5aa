// Stand-in for Android.Views.Window (Mono.Android): an activity's window (keyboard mode, status bar colour).
using Android.Graphics;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        internal SoftInput SoftInputMode { get; private set; }

        internal Color StatusBarColor { get; private set; }

        public void SetSoftInputMode(SoftInput mode)
        {
            SoftInputMode = mode;
        }

        public void SetStatusBarColor(Color color)
        {
            StatusBarColor = color;
        }
    }
}
