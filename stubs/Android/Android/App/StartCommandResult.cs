// Stand-in for Android.App.StartCommandResult (Mono.Android): what the system does when a started service's process dies.
namespace Android.App
{
    public enum StartCommandResult
    {
        Sticky = 1,
        NotSticky = 2
    }
}
