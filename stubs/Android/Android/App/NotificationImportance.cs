// Stand-in for Android.App.NotificationImportance (Mono.Android): a channel's importance.
namespace Android.App
{
    public enum NotificationImportance
    {
        Low = 2,
        High = 4
    }
}
