// Stand-in for Android.Support.Design.Widget.NavigationView (Design library): the navigation drawer's menu.
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public class NavigationView : FrameLayout
    {
        private readonly MenuBuilder menu = new MenuBuilder();

        public NavigationView(Context context) : base(context)
        {
        }

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            string menuRes = (attrs as XmlAttributeSet)?.Get("menu");
            if (menuRes != null)
            {
                InflateMenu(Android.Content.Res.ResourceTable.Id("menu", menuRes.Substring(menuRes.IndexOf('/') + 1)));
            }
        }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public IMenu Menu
        {
            get { return menu; }
        }

        internal MenuBuilder MenuItems
        {
            get { return menu; }
        }

        public void InflateMenu(int resId)
        {
            menu.Inflate(resId);
        }

        /// <summary>The user taps a visible, enabled menu item; false when there is none with that id.</summary>
        internal bool Select(int itemId)
        {
            var item = menu.AllItems.FirstOrDefault(i => i.ItemId == itemId && i.Visible && i.Enabled);
            if (item == null)
            {
                return false;
            }
            var args = new NavigationItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, args);
            // With no handler subscribed, Handled stays true and a checkable item is still
            // checked, whereas Android checks it only when a listener returns true.
            if (args.Handled && item.Checkable)
            {
                item.SetChecked(true);
            }
            return true;
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem menuItem)
            {
                Handled = handled;
                MenuItem = menuItem;
            }

            public bool Handled { get; set; }

            public IMenuItem MenuItem { get; private set; }
        }
    }
}
