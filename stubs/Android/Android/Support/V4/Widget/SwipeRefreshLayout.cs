// Stand-in for Android.Support.V4.Widget.SwipeRefreshLayout (Support library): pull to refresh its content.
using System;
using Android.Content;
using Android.Util;

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : Android.Views.ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }

        /// <summary>The user pulls the content down: the spinner shows and Refresh is raised (not while refreshing).</summary>
        internal bool PerformRefresh()
        {
            if (Refreshing || !Enabled)
            {
                return false;
            }
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }
}
