// Stand-in for Android.Support.Design.Widget.BottomNavigationView (Design library): the tab bar at the bottom of a screen.
using System;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public class BottomNavigationView : FrameLayout
    {
        private readonly MenuBuilder menu = new MenuBuilder();

        public BottomNavigationView(Context context) : base(context)
        {
        }

        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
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

        /// <summary>Adds the menu's items as tabs; the first is selected.</summary>
        public void InflateMenu(int resId)
        {
            // No item limit here; the Design library's view throws when a menu holds more than
            // five items.
            menu.Inflate(resId);
            foreach (var item in menu.Items)
            {
                item.Checkable = true;
                item.Exclusive = true;
            }
            if (menu.Items.Count > 0 && !menu.Items.Any(i => i.Checked))
            {
                menu.Items[0].SetChecked(true);
            }
        }

        /// <summary>The user taps a visible tab; it becomes selected when the listener handles it.</summary>
        internal bool Select(int itemId)
        {
            var item = menu.Items.FirstOrDefault(i => i.ItemId == itemId && i.Visible && i.Enabled);
            if (item == null)
            {
                return false;
            }
            var args = new NavigationItemSelectedEventArgs(true, item);
            NavigationItemSelected?.Invoke(this, args);
            if (args.Handled)
            {
                item.SetChecked(true);
            }
            return true;
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }

            public IMenuItem Item { get; private set; }
        }
    }
}
