// Stand-in for Android.Views.InputMethods.InputMethodManager (Mono.Android): hides the soft keyboard (the device has none to show).
namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            return false;
        }
    }
}
