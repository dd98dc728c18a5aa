// Stand-in for Android.Content.Intent (Mono.Android): what to start (an activity or service of the app, or an action
// another app handles), with its data, flags and extras.
using System;
using System.Collections;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionInstallPackage = "android.intent.action.INSTALL_PACKAGE";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";

        private Bundle extras = new Bundle();
        private readonly System.Collections.Generic.List<string> categories = new System.Collections.Generic.List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// The context argument is ignored here; Component later takes its package from
        /// Android.App.Application.Context, where Android takes it from this context.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        /// <summary>The app's Activity or Service class this intent names, or null for an implicit intent.</summary>
        internal Type ComponentType { get; set; }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; internal set; }

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public ClipData ClipData { get; set; }

        public ComponentName Component
        {
            get { return ComponentType == null ? null : new ComponentName(Android.App.Application.Context?.PackageName, ComponentType.FullName); }
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddCategory(string category)
        {
            categories.Add(category);
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            Data = null;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent ReplaceExtras(Bundle extras)
        {
            this.extras = extras == null ? new Bundle() : new Bundle(extras);
            return this;
        }

        /// <summary>
        /// The package manager argument goes unused and StandIn.Device answers, where Android asks
        /// that package manager for the best matching activity.
        /// </summary>
        public ComponentName ResolveActivity(Android.Content.PM.PackageManager pm)
        {
            return StandIn.Device.ResolveActivity(this);
        }

        private Intent Put(string name, object value)
        {
            extras.Values[name] = value;
            return this;
        }

        public Intent PutExtra(string name, bool value) => Put(name, value);

        public Intent PutExtra(string name, int value) => Put(name, value);

        public Intent PutExtra(string name, long value) => Put(name, value);

        public Intent PutExtra(string name, string value) => Put(name, value);

        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        public Intent PutParcelableArrayListExtra(string name, System.Collections.Generic.IList<IParcelable> value) => Put(name, value);

        public bool GetBooleanExtra(string name, bool defaultValue) => extras.Get(name, defaultValue);

        public int GetIntExtra(string name, int defaultValue) => extras.Get(name, defaultValue);

        public long GetLongExtra(string name, long defaultValue) => extras.Get(name, defaultValue);

        public string GetStringExtra(string name) => extras.Get<string>(name, null);

        public IList GetParcelableArrayListExtra(string name) => extras.Get<IList>(name, null);

        internal IParcelable GetParcelableExtra(string name) => extras.Get<IParcelable>(name, null);

        /// <summary>
        /// Android also prints categories, flags and the component as package/class; this stub
        /// prints only action, data, type and the bare class name.
        /// </summary>
        public override string ToString()
        {
            var text = "Intent {";
            if (Action != null)
            {
                text += " act=" + Action;
            }
            if (Data != null)
            {
                text += " dat=" + Data;
            }
            if (Type != null)
            {
                text += " typ=" + Type;
            }
            if (ComponentType != null)
            {
                text += " cmp=" + ComponentType.Name;
            }
            return text + " }";
        }
    }
}
