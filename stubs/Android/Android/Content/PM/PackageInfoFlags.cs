// Stand-in for Android.Content.PM.PackageInfoFlags (Mono.Android): what GetPackageInfo should include (0: the basics).
namespace Android.Content.PM
{
    /// <summary>
    /// Empty here; Android defines flag values.
    /// </summary>
    [System.Flags]
    public enum PackageInfoFlags
    {
    }
}
