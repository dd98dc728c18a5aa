// Stand-in for Java.Lang.Object (Mono.Android): the base of every Android object the app derives from or casts.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object()
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// This does nothing in the stub, whereas Mono.Android's releases the Java peer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }
    }
}
