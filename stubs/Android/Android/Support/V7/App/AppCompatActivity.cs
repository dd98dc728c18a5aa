// Stand-in for Android.Support.V7.App.AppCompatActivity (Xamarin.Android.Support.v7.AppCompat): an activity with a
// toolbar as its action bar.
using Android.Support.V4.App;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : FragmentActivity
    {
        private ActionBar supportActionBar;

        public ActionBar SupportActionBar
        {
            get { return supportActionBar; }
        }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            supportActionBar = toolbar == null ? null : new ActionBar(toolbar);
        }
    }
}
