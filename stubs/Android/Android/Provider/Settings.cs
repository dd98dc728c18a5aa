// Stand-in for Android.Provider.Settings (Mono.Android): Secure.AndroidId, a random id made once per device and
// kept in the device folder.
using System;
using System.IO;
using Android.Content;

namespace Android.Provider
{
    public sealed class Settings : Java.Lang.Object
    {
        public sealed class Secure : Java.Lang.Object
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name)
            {
                // Every name but android_id gives null here, while Android reads any Secure
                // setting; the resolver goes unused.
                if (name != AndroidId)
                {
                    return null;
                }
                string path = Path.Combine(Context.DeviceFolder, "settings", AndroidId);
                lock (typeof(Secure))
                {
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllText(path, Guid.NewGuid().ToString("N").Substring(0, 16));
                    }
                    return File.ReadAllText(path).Trim();
                }
            }
        }
    }
}
