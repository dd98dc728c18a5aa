// Stand-in for Android.App.Importance (Mono.Android): a process's importance.
namespace Android.App
{
    public enum Importance
    {
        Foreground = 100,
        Background = 400
    }
}
