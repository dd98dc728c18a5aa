// Stand-in for Android.Views.KeyEvent (Mono.Android): a key press or release.
namespace Android.Views
{
    public class KeyEvent : Java.Lang.Object
    {
        public KeyEventActions Action { get; private set; }
    }
}
