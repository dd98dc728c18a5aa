// Stand-in for Android.OS.BuildVersionCodes (Mono.Android): Android API levels.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        N = 24,
        O = 26
    }
}
