// Stand-in for Android.App.DialogFragment (Mono.Android): a fragment that shows the dialog it creates.
using Android.OS;

namespace Android.App
{
    public class DialogFragment : Fragment
    {
        internal Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            Dialog = OnCreateDialog(null);
            Dialog.Show();
        }
    }
}
