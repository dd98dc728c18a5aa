// Stand-in for Android.App.Fragment (Mono.Android): a part of an activity's screen.
namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
    }
}
