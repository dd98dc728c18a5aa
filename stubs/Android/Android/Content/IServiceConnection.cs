// Stand-in for Android.Content.IServiceConnection (Mono.Android): a client of a bound service.
using Android.OS;

namespace Android.Content
{
    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }
}
