// Stand-in for Android.App.Application (Mono.Android): the app's process-wide context.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        /// <summary>
        /// Settable in this stub, unlike Mono.Android, where it is read-only.
        /// </summary>
        public static Context Context { get; set; }

        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public virtual void OnCreate()
        {
        }
    }
}
