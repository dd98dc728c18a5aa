// Stand-in for Android.Content.Bind (Mono.Android): BindService flags.
using System;

namespace Android.Content
{
    [Flags]
    public enum Bind
    {
        AutoCreate = 1
    }
}
