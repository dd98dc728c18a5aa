// Stand-in for Android.App.StartCommandResult (Mono.Android): what the system does when a started service's process dies.
namespace Android.App
{
    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1
    }
}
