// Stand-in for Android.Util.Base64Flags (Mono.Android).
namespace Android.Util
{
    [System.Flags]
    public enum Base64Flags
    {
        Default = 0
    }
}
