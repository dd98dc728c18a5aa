// Stand-in for Android.App.Activity (Mono.Android): one screen of the app. The device (StandIn.Device) keeps the
// activity stack and calls the lifecycle on the UI thread in Android's order.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextWrapper
    {
        private readonly Window window = new Window();
        private readonly IWindowManager windowManager = new DeviceWindowManager();
        private FragmentManager fragmentManager;
        private string title;

        // State kept by the device.
        internal View ContentView;
        internal bool Created;
        internal bool Started;
        internal bool Resumed;
        internal bool Finishing;
        internal bool Destroyed;
        internal Activity ResultTo;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal readonly List<Action> PendingResults = new List<Action>();

        public Intent Intent { get; set; }

        public Application Application
        {
            get { return (Application)Android.App.Application.Context; }
        }

        public Window Window
        {
            get { return window; }
        }

        public IWindowManager WindowManager
        {
            get { return windowManager; }
        }

        public FragmentManager FragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        /// <summary>The focused view of this activity's screen, or null.</summary>
        public View CurrentFocus
        {
            get { return Focused(ContentView); }
        }

        /// <summary>The title: set by the app, else the activity's label.</summary>
        public string Title
        {
            get { return title ?? GetType().GetCustomAttribute<ActivityAttribute>(false)?.Label; }
            set { title = value; }
        }

        /// <summary>
        /// In this stub the value is only stored, so nothing rotates and the activity is not
        /// recreated. Android applies the requested orientation to the screen and may restart the
        /// activity for the configuration change.
        /// </summary>
        public ScreenOrientation RequestedOrientation { get; set; }

        private static View Focused(View view)
        {
            if (view == null || view.IsFocused)
            {
                return view;
            }
            var group = view as ViewGroup;
            if (group != null)
            {
                foreach (var child in group.Children)
                {
                    var focused = Focused(child);
                    if (focused != null)
                    {
                        return focused;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The lifecycle callbacks here have empty bodies, and nothing checks that overrides call
        /// the base method. Android throws SuperNotCalledException when an override of OnCreate,
        /// OnStart, OnResume, OnPause, OnStop or OnDestroy does not call through to it.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        // Called by the device, on the UI thread.
        internal void PerformCreate(Bundle savedInstanceState)
        {
            Created = true;
            OnCreate(savedInstanceState);
        }

        internal void PerformStart()
        {
            Started = true;
            OnStart();
        }

        internal void PerformRestart()
        {
            OnRestart();
        }

        internal void PerformResume()
        {
            Resumed = true;
            OnResume();
        }

        internal void PerformPause()
        {
            Resumed = false;
            OnPause();
        }

        internal void PerformStop(bool saveState)
        {
            Started = false;
            OnStop();
            if (saveState)
            {
                OnSaveInstanceState(new Bundle());
            }
        }

        internal void PerformDestroy()
        {
            Destroyed = true;
            OnDestroy();
            // The window manager removes the windows (dialogs) a destroyed activity leaked.
            lock (Dialog.Showing)
            {
                Dialog.Showing.RemoveAll(d => d.Context == this);
            }
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));
        }

        public virtual void SetContentView(View view)
        {
            ContentView = view;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView?.FindViewById<T>(id);
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
            {
                action();
            }
            else
            {
                Looper.MainLooper.Post(action);
            }
        }

        public override void StartActivity(Intent intent)
        {
            StandIn.Device.StartActivity(this, intent, -1);
        }

        /// <summary>
        /// In this stub options is ignored, while Android uses it, for example for transition
        /// animations.
        /// </summary>
        public override void StartActivity(Intent intent, Bundle options)
        {
            StandIn.Device.StartActivity(this, intent, -1);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            StandIn.Device.StartActivity(this, intent, requestCode);
        }

        public void StartActivityForResult(Type activityType, int requestCode)
        {
            StartActivityForResult(new Intent(this, activityType), requestCode);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            StandIn.Device.Finish(this);
        }

        public void FinishAffinity()
        {
            StandIn.Device.FinishAffinity(this);
        }

        public virtual void FinishActivity(int requestCode)
        {
            StandIn.Device.FinishActivity(this, requestCode);
        }

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            StandIn.Device.RequestPermissions(this, permissions, requestCode);
        }

        private sealed class DeviceWindowManager : Java.Lang.Object, IWindowManager
        {
            private readonly Display display = new Display();

            public Display DefaultDisplay
            {
                get { return display; }
            }
        }
    }
}
