// Stand-in for Android.OS.Handler (Mono.Android): posts work to a looper's thread.
using System;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        private readonly Looper looper;

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public bool Post(Action action)
        {
            return looper.Post(action);
        }
    }
}
