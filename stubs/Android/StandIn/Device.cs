// Stand-in for the Android device and its system server: the app's process (application, UI thread, crash), the
// activity stack and its lifecycle, services, runtime permissions, other apps the app sends intents to, notifications
// and Firebase pushes. Used by the start launcher, the screen and the tests.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;

namespace StandIn
{
    public static class Device
    {
        private static readonly object sync = new object();
        private static readonly List<Activity> stack = new List<Activity>();
        private static readonly Dictionary<Type, ServiceRecord> services = new Dictionary<Type, ServiceRecord>();
        private static readonly List<Intent> externalIntents = new List<Intent>();
        private static readonly List<ShownNotification> notifications = new List<ShownNotification>();
        private static readonly List<string> sounds = new List<string>();
        private static HashSet<string> granted;
        private static Type applicationType;
        private static Looper firebaseLooper;
        private static bool background;
        private static Intent taskIntent;
        private static int hostPoolThreads;

        /// <summary>
        /// What the next camera, gallery, file or image picker request returns: the files (absolute or relative
        /// paths) the user takes or picks. Empty queue: the user backs out (Result.Canceled).
        /// </summary>
        public static readonly ConcurrentQueue<string[]> NextActivityResult = new ConcurrentQueue<string[]>();

        /// <summary>The app's Application object, once started.</summary>
        public static Application Application { get; private set; }

        /// <summary>True from Start until the process dies (unhandled crash, JavaSystem.Exit).</summary>
        public static bool Running { get; private set; }

        /// <summary>The exception that killed the process, or null.</summary>
        public static Exception LastCrash { get; private set; }

        /// <summary>The status passed to JavaSystem.Exit, or null.</summary>
        public static int? ExitStatus { get; private set; }

        /// <summary>The activity stack, bottom first (finishing activities excluded).</summary>
        public static IReadOnlyList<Activity> Activities
        {
            get
            {
                lock (sync)
                {
                    return stack.Where(a => !a.Finishing).ToList();
                }
            }
        }

        /// <summary>The top activity, or null.</summary>
        public static Activity Current
        {
            get { return Activities.LastOrDefault(); }
        }

        /// <summary>Intents the app sent to other apps (browser, dialer, maps, viewer, installer, camera, pickers), in order.</summary>
        public static IReadOnlyList<Intent> ExternalIntents
        {
            get
            {
                lock (sync)
                {
                    return externalIntents.ToList();
                }
            }
        }

        /// <summary>The notifications shown, oldest first (a Notify with the same id replaces the earlier one).</summary>
        public static IReadOnlyList<ShownNotification> Notifications
        {
            get
            {
                lock (sync)
                {
                    return notifications.ToList();
                }
            }
        }

        internal static bool IsForeground
        {
            get
            {
                var top = Current;
                return !background && top != null && top.Resumed;
            }
        }

        /// <summary>
        /// Starts the app's process: the main looper (UI thread), the Application subclass made through its
        /// (IntPtr, JniHandleOwnership) constructor, Application.Context, OnCreate on the UI thread; then tells the
        /// app's FirebaseInstanceIdService when the device's token is new or changed.
        /// </summary>
        public static void Start(Type applicationType)
        {
            // Pool threads busy before the app runs belong to the host (a test runner), not to the app.
            hostPoolThreads = BusyPoolThreads();
            Device.applicationType = applicationType;
            Running = true;
            LastCrash = null;
            ExitStatus = null;
            RunOnUi(() =>
            {
                var constructor = applicationType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
                Application app;
                try
                {
                    app = (Application)constructor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
                Android.App.Application.Context = app;
                Application = app;
                app.OnCreate();
            });
            if (Running)
            {
                RefreshFirebaseToken();
            }
        }

        /// <summary>Starts the activity marked [Activity(MainLauncher = true)], or brings the app back if it has activities.</summary>
        public static void Launch()
        {
            if (Activities.Count > 0)
            {
                Resume();
                return;
            }
            var launcher = AppTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true);
            if (launcher == null)
            {
                throw new InvalidOperationException("The app has no activity with MainLauncher = true");
            }
            var intent = new Intent(Android.App.Application.Context, launcher) { Action = "android.intent.action.MAIN" };
            intent.AddCategory("android.intent.category.LAUNCHER");
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(null, intent, -1);
        }

        /// <summary>The back key: OnBackPressed of the top activity.</summary>
        public static void Back()
        {
            Post(() => Current?.OnBackPressed());
        }

        /// <summary>The home key: the app goes to the background (OnPause, OnStop of the top activity).</summary>
        public static void Home()
        {
            Post(() =>
            {
                background = true;
                var top = Current;
                if (top == null)
                {
                    return;
                }
                if (top.Resumed)
                {
                    top.PerformPause();
                }
                if (top.Started)
                {
                    top.PerformStop(true);
                }
            });
        }

        /// <summary>Back to the app from the background (OnRestart, OnStart, OnResume of the top activity).</summary>
        public static void Resume()
        {
            Post(() =>
            {
                background = false;
                BringToFront();
            });
        }

        /// <summary>Runs the action on the UI thread and waits for it (inline when already on it).</summary>
        public static void RunOnUi(Action action)
        {
            RunOnUi<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>Runs the function on the UI thread and returns its result (default when it threw: the app crashed).</summary>
        public static T RunOnUi<T>(Func<T> function)
        {
            var looper = Looper.MainLooper;
            if (looper.IsCurrentThread)
            {
                return function();
            }
            T result = default(T);
            using (var done = new ManualResetEventSlim())
            {
                looper.Post(() =>
                {
                    try
                    {
                        result = function();
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            return result;
        }

        /// <summary>
        /// Waits until the UI queue and every other looper (HandlerThreads, Firebase) are empty and idle, and no pool
        /// thread is running work (Task.Run and the like), and it stays so for 100 ms. False when the timeout passed first.
        /// </summary>
        public static bool WaitIdle(TimeSpan timeout)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                throw new InvalidOperationException("WaitIdle on the UI thread");
            }
            var deadline = DateTime.UtcNow + timeout;
            int quiet = 0;
            while (DateTime.UtcNow < deadline)
            {
                quiet = IsIdle() ? quiet + 1 : 0;
                if (quiet >= 5)
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        private static bool IsIdle()
        {
            if (Looper.All.Any(l => !l.IsIdle))
            {
                return false;
            }
            return BusyPoolThreads() <= hostPoolThreads;
        }

        private static int BusyPoolThreads()
        {
            int maxWorkers, maxIo, freeWorkers, freeIo;
            ThreadPool.GetMaxThreads(out maxWorkers, out maxIo);
            ThreadPool.GetAvailableThreads(out freeWorkers, out freeIo);
            return maxWorkers - freeWorkers - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        /// <summary>Delivers a Firebase message with this data to the app's FirebaseMessagingService (on its own thread).</summary>
        public static void Push(IDictionary<string, string> data, string from = null)
        {
            var type = AppTypes().FirstOrDefault(t => typeof(Firebase.Messaging.FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null)
            {
                return;
            }
            var message = new Firebase.Messaging.RemoteMessage(new Dictionary<string, string>(data), from,
                DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            FirebaseLooper().Post(() =>
            {
                var service = (Firebase.Messaging.FirebaseMessagingService)Activator.CreateInstance(type);
                service.OnCreate();
                service.OnMessageReceived(message);
                service.OnDestroy();
            });
        }

        /// <summary>
        /// Firebase gives the device a new registration token (as after its instance id was reset) and tells the app's
        /// FirebaseInstanceIdService.
        /// </summary>
        public static void ChangeFirebaseToken()
        {
            FirebaseLooper().Post(() => File.Delete(Firebase.Iid.FirebaseInstanceId.TokenPath));
            RefreshFirebaseToken();
        }

        private static void RefreshFirebaseToken()
        {
            var type = AppTypes().FirstOrDefault(t => typeof(Firebase.Iid.FirebaseInstanceIdService).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null)
            {
                return;
            }
            FirebaseLooper().Post(() =>
            {
                string token = Firebase.Iid.FirebaseInstanceId.Instance.Token;
                string deliveredPath = Firebase.Iid.FirebaseInstanceId.TokenPath + ".delivered";
                if (File.Exists(deliveredPath) && File.ReadAllText(deliveredPath).Trim() == token)
                {
                    return;
                }
                var service = (Firebase.Iid.FirebaseInstanceIdService)Activator.CreateInstance(type);
                service.OnCreate();
                service.OnTokenRefresh();
                service.OnDestroy();
                File.WriteAllText(deliveredPath, token);
            });
        }

        private static Looper FirebaseLooper()
        {
            lock (sync)
            {
                return firebaseLooper ?? (firebaseLooper = new Looper("Firebase-Messaging", false));
            }
        }

        private static IEnumerable<Type> AppTypes()
        {
            try
            {
                return applicationType.Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        private static void Post(Action action)
        {
            Looper.MainLooper.Post(() =>
            {
                if (Running)
                {
                    action();
                }
            });
        }

        // ---- The process ----

        /// <summary>An exception escaped work on a looper thread: AndroidEnvironment.UnhandledExceptionRaiser, else the process dies.</summary>
        internal static void Uncaught(Exception exception)
        {
            bool handled;
            try
            {
                handled = AndroidEnvironment.Raise(exception);
            }
            catch (Exception handlerException)
            {
                handled = false;
                exception = new AggregateException(exception, handlerException);
            }
            if (!handled)
            {
                LastCrash = exception;
                Die();
            }
        }

        internal static void Exit(int status)
        {
            ExitStatus = status;
            Die();
        }

        private static void Die()
        {
            Running = false;
            lock (sync)
            {
                stack.Clear();
                services.Clear();
            }
            foreach (var looper in Looper.All)
            {
                looper.Clear();
            }
        }

        // ---- Activities ----

        private static bool IsAppComponent(Type type, Type baseType)
        {
            return type != null && baseType.IsAssignableFrom(type) && type.Assembly != typeof(Device).Assembly;
        }

        internal static ComponentName ResolveActivity(Intent intent)
        {
            if (intent.ComponentType != null)
            {
                return intent.Component;
            }
            string handler = ExternalHandler(intent);
            return handler == null ? null : new ComponentName("device", handler);
        }

        /// <summary>The other app on the device that handles an implicit intent, or null.</summary>
        private static string ExternalHandler(Intent intent)
        {
            // The handler is picked from a fixed table of actions and URI schemes. Real Android
            // resolves implicit intents against the intent filters of the installed apps, so an
            // action or scheme missing here resolves to null even where a real device has a
            // handler.
            switch (intent.Action)
            {
                case Intent.ActionDial:
                    return "dialer";
                case Intent.ActionInstallPackage:
                    return "installer";
                case Intent.ActionGetContent:
                    return "documents";
                case MediaStore.ActionImageCapture:
                    return "camera";
                case Intent.ActionView:
                    if (intent.Data == null)
                    {
                        return null;
                    }
                    switch (intent.Data.Scheme)
                    {
                        case "http":
                        case "https":
                            return "browser";
                        case "geo":
                            return "maps";
                        case "tel":
                            return "dialer";
                        case "mailto":
                            return "mail";
                        case "file":
                        case "content":
                            return intent.Type == "application/vnd.android.package-archive" ? "installer" : "viewer";
                    }
                    return null;
            }
            return null;
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            var caller = from as Activity;
            if (IsAppComponent(intent.ComponentType, typeof(Activity)))
            {
                Post(() => LaunchActivity(caller, intent, requestCode));
                return;
            }
            // Unlike Android, which throws ActivityNotFoundException from startActivityForResult
            // when no app handles the intent, this stub records any external intent started for a
            // result by an activity without resolving it. The answer then comes from
            // NextActivityResult rather than from another app.
            if (requestCode >= 0 && caller != null)
            {
                lock (sync)
                {
                    externalIntents.Add(intent);
                }
                Post(() => ReturnFromOtherApp(caller, intent, requestCode));
                return;
            }
            if (ResolveActivity(intent) == null)
            {
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            }
            lock (sync)
            {
                externalIntents.Add(intent);
            }
        }

        private static void LaunchActivity(Activity caller, Intent intent, int requestCode)
        {
            background = false;
            // As Android: a start from outside an activity or from a finishing one takes a new task, and a new-task start
            // of the activity the task was started with (same action) only brings the task to the front.
            bool newTask = (intent.Flags & ActivityFlags.NewTask) != 0 || caller == null || caller.Finishing;
            // Only the NewTask, ClearTask and ClearTop intent flags shape the stack. The
            // launchMode an activity declares (singleTop, singleTask, singleInstance) is never
            // read, whereas Android honours it, for example by delivering OnNewIntent to an
            // existing instance.
            if (newTask && (intent.Flags & (ActivityFlags.ClearTask | ActivityFlags.ClearTop)) == 0 && Activities.Count > 0
                && taskIntent.ComponentType == intent.ComponentType && taskIntent.Action == intent.Action)
            {
                return;
            }
            var previous = Current;
            if (previous != null && previous.Resumed)
            {
                previous.PerformPause();
            }

            var cleared = new List<Activity>();
            lock (sync)
            {
                if ((intent.Flags & ActivityFlags.NewTask) != 0 && (intent.Flags & ActivityFlags.ClearTask) != 0)
                {
                    cleared.AddRange(stack);
                }
                else if ((intent.Flags & ActivityFlags.ClearTop) != 0)
                {
                    int index = stack.FindLastIndex(a => a.GetType() == intent.ComponentType && !a.Finishing);
                    if (index >= 0)
                    {
                        cleared.AddRange(stack.Skip(index));
                    }
                }
                foreach (var activity in cleared)
                {
                    activity.Finishing = true;
                }
                if (stack.Count == cleared.Count)
                {
                    taskIntent = intent;
                }
            }

            var started = (Activity)Activator.CreateInstance(intent.ComponentType);
            started.Intent = intent;
            if (requestCode >= 0)
            {
                started.ResultTo = caller;
                started.RequestCode = requestCode;
            }
            lock (sync)
            {
                stack.Add(started);
            }
            started.PerformCreate(null);
            if (!started.Finishing)
            {
                started.PerformStart();
                started.PerformResume();
            }

            if (previous != null && !previous.Finishing && previous.Started)
            {
                previous.PerformStop(true);
            }
            cleared.Reverse();
            foreach (var activity in cleared)
            {
                Remove(activity);
            }
        }

        internal static void Finish(Activity activity)
        {
            lock (sync)
            {
                if (activity.Finishing || activity.Destroyed)
                {
                    return;
                }
                activity.Finishing = true;
            }
            Post(() => Remove(activity));
        }

        internal static void FinishAffinity(Activity activity)
        {
            List<Activity> below;
            lock (sync)
            {
                int index = stack.IndexOf(activity);
                below = index < 0 ? new List<Activity> { activity } : stack.Take(index + 1).ToList();
            }
            below.Reverse();
            foreach (var finishing in below)
            {
                Finish(finishing);
            }
        }

        internal static void FinishActivity(Activity caller, int requestCode)
        {
            List<Activity> started;
            lock (sync)
            {
                started = stack.Where(a => a.ResultTo == caller && a.RequestCode == requestCode).ToList();
            }
            foreach (var activity in started)
            {
                Finish(activity);
            }
        }

        /// <summary>Takes a finished activity off the stack: pause, result to its caller, the next one up, stop, destroy.</summary>
        private static void Remove(Activity activity)
        {
            lock (sync)
            {
                if (activity.Destroyed || !stack.Contains(activity))
                {
                    return;
                }
            }
            if (activity.Resumed)
            {
                activity.PerformPause();
            }
            lock (sync)
            {
                stack.Remove(activity);
            }
            var caller = activity.ResultTo;
            if (caller != null && !caller.Destroyed)
            {
                int requestCode = activity.RequestCode;
                var resultCode = activity.ResultCode;
                var data = activity.ResultData;
                caller.PendingResults.Add(() => caller.PerformActivityResult(requestCode, resultCode, data));
            }
            if (!background)
            {
                BringToFront();
            }
            if (activity.Started)
            {
                activity.PerformStop(false);
            }
            activity.PerformDestroy();
        }

        /// <summary>Makes the top activity visible and resumed, delivering results that wait for it.</summary>
        private static void BringToFront()
        {
            var top = Current;
            if (top == null || top.Resumed)
            {
                return;
            }
            if (!top.Started)
            {
                top.PerformRestart();
                top.PerformStart();
            }
            var results = top.PendingResults.ToList();
            top.PendingResults.Clear();
            foreach (var result in results)
            {
                result();
            }
            top.PerformResume();
        }

        /// <summary>The camera, a file picker or the image picker covers the caller and returns what NextActivityResult holds.</summary>
        private static void ReturnFromOtherApp(Activity caller, Intent request, int requestCode)
        {
            if (caller.Resumed)
            {
                caller.PerformPause();
            }
            if (caller.Started)
            {
                caller.PerformStop(true);
            }
            string[] files;
            Intent data = null;
            var resultCode = Result.Canceled;
            if (NextActivityResult.TryDequeue(out files) && files.Length > 0)
            {
                data = PickedResult(request, files.Select(Path.GetFullPath).ToArray());
                resultCode = Result.Ok;
            }
            caller.PendingResults.Add(() => caller.PerformActivityResult(requestCode, resultCode, data));
            if (!background && Current == caller)
            {
                BringToFront();
            }
        }

        private static Intent PickedResult(Intent request, string[] files)
        {
            var data = new Intent();
            switch (request.Action)
            {
                case MediaStore.ActionImageCapture:
                    var output = request.GetParcelableExtra(MediaStore.ExtraOutput) as Android.Net.Uri;
                    if (output != null)
                    {
                        string path = ContentResolver.FilePath(output);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.Copy(files[0], path, true);
                    }
                    break;
                case Intent.ActionGetContent:
                    var uris = files.Select(f => Android.Net.Uri.FromFile(new Java.IO.File(f))).ToList();
                    if (uris.Count == 1 || !request.GetBooleanExtra(Intent.ExtraAllowMultiple, false))
                    {
                        data.Data = uris[0];
                    }
                    else
                    {
                        var clip = new ClipData("files", new[] { request.Type ?? "*/*" }, new ClipData.Item(uris[0]));
                        foreach (var uri in uris.Skip(1))
                        {
                            clip.AddItem(new ClipData.Item(uri));
                        }
                        data.ClipData = clip;
                    }
                    break;
                default:
                    var images = files.Select(f => (IParcelable)new Com.Nguyenhoanglam.Imagepicker.Model.Image { Path = f }).ToList();
                    data.PutParcelableArrayListExtra("ImagePickerImages", images);
                    break;
            }
            return data;
        }

        // ---- Permissions ----

        private static string GrantedPath
        {
            get { return Path.Combine(Context.DeviceFolder, "settings", "granted_permissions"); }
        }

        internal static bool IsGranted(string permission)
        {
            lock (sync)
            {
                // Only permissions that were requested earlier, or are listed in the file, read as
                // granted. Android grants normal permissions at install, but here they are
                // reported as not granted until RequestPermissions adds them.
                if (granted == null)
                {
                    granted = new HashSet<string>(File.Exists(GrantedPath) ? File.ReadAllLines(GrantedPath) : new string[0]);
                }
                return granted.Contains(permission);
            }
        }

        /// <summary>The user grants what the app asks; the activity pauses for the system dialog and gets the answer.</summary>
        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Post(() =>
            {
                bool wasResumed = activity.Resumed;
                if (wasResumed)
                {
                    activity.PerformPause();
                }
                lock (sync)
                {
                    IsGranted("");
                    granted.UnionWith(permissions);
                    Directory.CreateDirectory(Path.GetDirectoryName(GrantedPath));
                    File.WriteAllLines(GrantedPath, granted.OrderBy(p => p));
                }
                activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray());
                if (wasResumed && !activity.Finishing && Current == activity)
                {
                    activity.PerformResume();
                }
            });
        }

        // ---- Services ----

        private sealed class ServiceRecord
        {
            public Service Service;
            public bool Started;
            public int LastStartId;
            public bool Bound;
            public IBinder Binder;
            public readonly List<IServiceConnection> Connections = new List<IServiceConnection>();
        }

        private static ServiceRecord ServiceFor(Type type)
        {
            ServiceRecord record;
            lock (sync)
            {
                if (services.TryGetValue(type, out record))
                {
                    return record;
                }
                record = new ServiceRecord { Service = (Service)Activator.CreateInstance(type) };
                services[type] = record;
            }
            record.Service.OnCreate();
            return record;
        }

        internal static ComponentName StartService(Intent intent)
        {
            if (!IsAppComponent(intent.ComponentType, typeof(Service)))
            {
                return null;
            }
            Post(() =>
            {
                var record = ServiceFor(intent.ComponentType);
                record.Started = true;
                // The StartCommandResult that OnStartCommand returns is ignored. Android uses that
                // value to decide whether to restart the service after its process is killed.
                record.Service.OnStartCommand(intent, 0, ++record.LastStartId);
            });
            return intent.Component;
        }

        internal static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            if (!IsAppComponent(intent.ComponentType, typeof(Service)))
            {
                return false;
            }
            // The Bind flags are ignored and the service is always created. Android creates a
            // service for bindService only when Bind.AutoCreate is set.
            Post(() =>
            {
                var record = ServiceFor(intent.ComponentType);
                // OnBind runs only for the first binding of a service type, and the same binder
                // goes to every later connection whatever its intent. A null binder is stored, so
                // OnServiceConnected is never called for that service.
                if (!record.Bound)
                {
                    record.Binder = record.Service.OnBind(intent);
                    record.Bound = true;
                }
                record.Connections.Add(connection);
                if (record.Binder != null)
                {
                    connection.OnServiceConnected(intent.Component, record.Binder);
                }
            });
            return true;
        }

        internal static void UnbindService(IServiceConnection connection)
        {
            Post(() =>
            {
                ServiceRecord record;
                lock (sync)
                {
                    record = services.Values.FirstOrDefault(r => r.Connections.Contains(connection));
                }
                if (record == null)
                {
                    return;
                }
                // Unlike Android, the last unbind does not call OnUnbind before the service is
                // destroyed. OnServiceDisconnected is never called either, in this method or in
                // StopIfUnused.
                record.Connections.Remove(connection);
                StopIfUnused(record);
            });
        }

        internal static void StopService(Service service)
        {
            Post(() =>
            {
                ServiceRecord record;
                lock (sync)
                {
                    record = services.Values.FirstOrDefault(r => r.Service == service);
                }
                if (record == null)
                {
                    return;
                }
                record.Started = false;
                StopIfUnused(record);
            });
        }

        private static void StopIfUnused(ServiceRecord record)
        {
            if (record.Started || record.Connections.Count > 0)
            {
                return;
            }
            lock (sync)
            {
                services.Remove(record.Service.GetType());
            }
            record.Service.OnDestroy();
        }

        // ---- Notifications and sounds ----

        /// <summary>A notification in the device's notification list.</summary>
        public sealed class ShownNotification
        {
            internal ShownNotification(int id, Notification notification)
            {
                Id = id;
                ChannelId = notification.ChannelId;
                Title = notification.Title;
                Text = notification.Text;
            }

            public int Id { get; private set; }

            public string ChannelId { get; private set; }

            public string Title { get; private set; }

            public string Text { get; private set; }
        }

        internal static void Notify(int id, Notification notification)
        {
            lock (sync)
            {
                // Entries are replaced by id alone. Android keys a notification by its tag and id,
                // so two notifications with the same id but different tags would both be shown
                // there.
                notifications.RemoveAll(n => n.Id == id);
                notifications.Add(new ShownNotification(id, notification));
            }
        }

        internal static void Played(string uri)
        {
            lock (sync)
            {
                sounds.Add(uri);
            }
        }
    }
}
