// Stand-in for Android.Content.PM.PackageInfo (Mono.Android): an installed package's name and version.
namespace Android.Content.PM
{
    public class PackageInfo : Java.Lang.Object
    {
        public int VersionCode { get; set; }

        public string VersionName { get; set; }
    }
}
