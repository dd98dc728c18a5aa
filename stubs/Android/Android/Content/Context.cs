// Stand-in for Android.Content.Context (Mono.Android). The device folder is the user's home folder
// (Environment.SpecialFolder.Personal), as the app's database and logs already assume.
using System;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";

        private static readonly Resources resources = new Resources();
        private static readonly PackageManager packageManager = new PackageManager();
        private static readonly ContentResolver contentResolver = new ContentResolver();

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

        public virtual Resources Resources
        {
            get { return resources; }
        }

        public virtual PackageManager PackageManager
        {
            get { return packageManager; }
        }

        public virtual ContentResolver ContentResolver
        {
            get { return contentResolver; }
        }

        public virtual Looper MainLooper
        {
            get { return Looper.MainLooper; }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Open(System.IO.Path.Combine(DeviceFolder, "shared_prefs", name + ".xml"));
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public string GetText(int resId)
        {
            return Resources.GetText(resId);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            // Each call here builds a new InputMethodManager or NotificationManager, while Android
            // hands back one cached instance of a service for a context.
            switch (name)
            {
                case InputMethodService:
                    return new Android.Views.InputMethods.InputMethodManager();
                case LayoutInflaterService:
                    return Android.Views.LayoutInflater.From(this);
                case NotificationService:
                    return new Android.App.NotificationManager();
                default:
                    return null;
            }
        }

        public Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass)
        {
            if (serviceClass.Type == typeof(Android.Views.InputMethods.InputMethodManager))
            {
                return GetSystemService(InputMethodService);
            }
            if (serviceClass.Type == typeof(Android.Views.LayoutInflater))
            {
                return GetSystemService(LayoutInflaterService);
            }
            if (serviceClass.Type == typeof(Android.App.NotificationManager))
            {
                return GetSystemService(NotificationService);
            }
            return null;
        }

        /// <summary>The app's own folder on external storage: &lt;device folder&gt;/files[/type], created when missing.</summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            string path = System.IO.Path.Combine(DeviceFolder, "files");
            if (type != null)
            {
                path = System.IO.Path.Combine(path, type);
            }
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual Permission CheckSelfPermission(string permission)
        {
            return StandIn.Device.IsGranted(permission) ? Permission.Granted : Permission.Denied;
        }

        public virtual void StartActivity(Intent intent)
        {
            StandIn.Device.StartActivity(this, intent, -1);
        }

        public virtual void StartActivity(Intent intent, Bundle options)
        {
            // options is ignored here, while Android applies it, for example for transition
            // animations.
            StandIn.Device.StartActivity(this, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        public virtual ComponentName StartService(Intent service)
        {
            return StandIn.Device.StartService(service);
        }

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            return StandIn.Device.BindService(service, conn, flags);
        }

        public virtual void UnbindService(IServiceConnection conn)
        {
            StandIn.Device.UnbindService(conn);
        }
    }

    /// <summary>
    /// Adds nothing in this stub, whereas Android's ContextWrapper passes each call on to the base
    /// context it wraps.
    /// </summary>
    public class ContextWrapper : Context
    {
    }

    public enum FileCreationMode
    {
        Private = 0
    }
}
