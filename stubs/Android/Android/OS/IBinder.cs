// Stand-in for Android.OS.IBinder (Mono.Android): what a bound service hands its clients.
namespace Android.OS
{
    public interface IBinder
    {
    }
}
