// Stand-in for Android.Views.Keycode (Mono.Android): the key codes the app tests.
namespace Android.Views
{
    public enum Keycode
    {
        Enter = 66
    }
}
