// Stand-in for Android.Content.PM.ScreenOrientation (Mono.Android).
namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }
}
