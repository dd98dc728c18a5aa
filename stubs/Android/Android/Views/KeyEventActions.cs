// Stand-in for Android.Views.KeyEventActions (Mono.Android): key down or up.
namespace Android.Views
{
    public enum KeyEventActions
    {
        Down = 0
    }
}
