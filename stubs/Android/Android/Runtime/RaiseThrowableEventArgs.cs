// Stand-in for Android.Runtime.RaiseThrowableEventArgs (Mono.Android): the exception and whether a handler dealt with it.
using System;

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e)
        {
            Exception = e;
        }

        public Exception Exception { get; private set; }

        public bool Handled { get; set; }
    }
}
