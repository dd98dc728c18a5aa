// Stand-in for Android.Views.SoftInput (Mono.Android): the window's soft keyboard mode.
using System;

namespace Android.Views
{
    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateVisible = 4
    }
}
