// Stand-in for Android.Runtime.AndroidEnvironment (Mono.Android): raises UnhandledExceptionRaiser for an exception that
// escapes work on a looper thread, before the process dies of it.
using System;

namespace Android.Runtime
{
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>True when a handler set Handled.</summary>
        internal static bool Raise(Exception exception)
        {
            var handler = UnhandledExceptionRaiser;
            if (handler == null)
            {
                return false;
            }
            var args = new RaiseThrowableEventArgs(exception);
            handler(null, args);
            return args.Handled;
        }
    }
}
