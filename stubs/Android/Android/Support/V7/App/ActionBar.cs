// Stand-in for Android.Support.V7.App.ActionBar (Xamarin.Android.Support.v7.AppCompat): the toolbar's home button.
namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            Toolbar = toolbar;
            DisplayShowHome = true;
        }

        internal Android.Support.V7.Widget.Toolbar Toolbar { get; private set; }

        internal bool DisplayHomeAsUp { get; private set; }

        internal bool HomeButtonEnabled { get; private set; }

        internal bool DisplayShowHome { get; private set; }

        internal int HomeAsUpIndicator { get; private set; }

        /// <summary>
        /// These setters only record values for internal readers; AppCompat's action bar also
        /// redraws the home button.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            DisplayHomeAsUp = showHomeAsUp;
        }

        public void SetHomeButtonEnabled(bool enabled)
        {
            HomeButtonEnabled = enabled;
        }

        public void SetDisplayShowHomeEnabled(bool showHome)
        {
            DisplayShowHome = showHome;
        }

        public void SetHomeAsUpIndicator(int resId)
        {
            HomeAsUpIndicator = resId;
        }
    }
}
