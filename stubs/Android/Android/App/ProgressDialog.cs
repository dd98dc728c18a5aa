// Stand-in for Android.App.ProgressDialog (Mono.Android): a dialog showing progress (a spinner or a bar).
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
            Max = 100;
        }

        public bool Indeterminate { get; set; }

        public int Max { get; set; }

        public int Progress { get; set; }

        internal ProgressDialogStyle Style { get; private set; }

        public void SetProgressStyle(ProgressDialogStyle style)
        {
            Style = style;
        }
    }
}
