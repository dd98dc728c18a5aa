// Stand-in for Android.App.FragmentManager (Mono.Android): the fragments of one activity.
namespace Android.App
{
    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        internal Activity Activity { get; private set; }
    }
}
