// Stand-in for Android.Content.Context (Mono.Android). The device folder is the user's home folder
// (Environment.SpecialFolder.Personal), as the app's database and logs already assume.
using System;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public static string DeviceFolder
        {
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); }
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context ?? this; }
        }

        public virtual string PackageName
        {
            get { return "nl.renvitro.evtelix"; }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(System.IO.Path.Combine(DeviceFolder, "shared_prefs", name + ".xml"));
        }

        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            var folder = System.IO.Path.Combine(DeviceFolder, "Android", "data", PackageName, "files", type ?? string.Empty);
            System.IO.Directory.CreateDirectory(folder);
            return new Java.IO.File(folder);
        }
    }

    public class ContextWrapper : Context
    {
    }

    public enum FileCreationMode
    {
        Private = 0
    }
}
