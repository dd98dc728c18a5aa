// Stand-in for Android.Content.DialogClickEventArgs (Mono.Android): which dialog button (-1 positive, -2 negative,
// -3 neutral) or list item (its index) was clicked.
using System;

namespace Android.Content
{
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}
