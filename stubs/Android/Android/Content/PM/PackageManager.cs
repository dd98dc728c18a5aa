// Stand-in for Android.Content.PM.PackageManager (Mono.Android): the installed app's version, read from the
// AndroidManifest.xml shipped beside the assemblies (Resources/AndroidManifest.xml or AndroidManifest.xml).
using System;
using System.IO;
using System.Xml.Linq;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        /// <summary>
        /// Flags are ignored here. Without a manifest this stub returns version 1 and "1.0". An
        /// unknown package throws InvalidOperationException, not Android's
        /// PackageManager.NameNotFoundException.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var info = new PackageInfo { VersionCode = 1, VersionName = "1.0" };
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var path in new[] { Path.Combine(folder, "Resources", "AndroidManifest.xml"), Path.Combine(folder, "AndroidManifest.xml") })
            {
                if (!File.Exists(path))
                {
                    continue;
                }
                var manifest = XDocument.Load(path).Root;
                string package = (string)manifest.Attribute("package");
                if (package != null && package != packageName)
                {
                    throw new InvalidOperationException("NameNotFoundException: " + packageName);
                }
                int code;
                if (int.TryParse((string)manifest.Attribute(AndroidNs + "versionCode"), out code))
                {
                    info.VersionCode = code;
                }
                info.VersionName = (string)manifest.Attribute(AndroidNs + "versionName") ?? info.VersionName;
                break;
            }
            return info;
        }
    }
}
