// Stand-in for Android.OS.CancellationSignal (Mono.Android): the last parameter of ContentResolver.Query.
namespace Android.OS
{
    public sealed class CancellationSignal : Java.Lang.Object
    {
    }
}
