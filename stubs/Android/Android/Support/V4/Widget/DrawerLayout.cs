// Stand-in for Android.Support.V4.Widget.DrawerLayout (Support library): content with a drawer (its later children) that opens over it.
using Android.Content;
using Android.Util;

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : Android.Views.ViewGroup
    {
        private bool open;

        public DrawerLayout(Context context) : base(context)
        {
        }

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void CloseDrawers()
        {
            open = false;
        }

        public bool IsDrawerOpen(int drawerGravity)
        {
            return open;
        }

        public void OpenDrawer(int gravity)
        {
            open = true;
        }
    }
}
