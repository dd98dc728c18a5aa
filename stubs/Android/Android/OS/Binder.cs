// Stand-in for Android.OS.Binder (Mono.Android): the base of a local service's binder.
namespace Android.OS
{
    public class Binder : Java.Lang.Object, IBinder
    {
    }
}
