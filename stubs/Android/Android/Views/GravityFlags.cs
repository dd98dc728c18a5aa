// Stand-in for Android.Views.GravityFlags (Mono.Android): text and drawer gravity.
using System;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        Left = 3,
        Start = 8388611
    }
}
