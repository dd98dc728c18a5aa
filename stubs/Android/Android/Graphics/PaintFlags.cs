// Stand-in for Android.Graphics.PaintFlags (Mono.Android): text paint flags (underline).
using System;

namespace Android.Graphics
{
    [Flags]
    public enum PaintFlags
    {
        UnderlineText = 8
    }
}
