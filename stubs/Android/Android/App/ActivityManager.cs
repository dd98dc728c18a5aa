// Stand-in for Android.App.ActivityManager (Mono.Android): the app process's importance (foreground when one of its
// activities is resumed).
namespace Android.App
{
    public class ActivityManager : Java.Lang.Object
    {
        public static void GetMyMemoryState(RunningAppProcessInfo outState)
        {
            outState.Importance = StandIn.Device.IsForeground ? Importance.Foreground : Importance.Background;
        }

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public Importance Importance { get; set; }
        }
    }
}
