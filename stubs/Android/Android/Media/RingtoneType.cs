// Stand-in for Android.Media.RingtoneType (Mono.Android).
namespace Android.Media
{
    [System.Flags]
    public enum RingtoneType
    {
        Notification = 2
    }
}
