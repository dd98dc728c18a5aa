// Stand-in for Android.Text.AfterTextChangedEventArgs (Mono.Android): raised after a TextView's text changed.
using System;

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}
