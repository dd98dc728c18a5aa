// Stand-in for Android.Content.ActivityNotFoundException (Mono.Android): no activity on the device handles an intent.
using System;

namespace Android.Content
{
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
