// Stand-in for Android's menu item implementation (com.android.internal.view.menu.MenuItemImpl).
using Android.Content.Res;

namespace Android.Views
{
    internal class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public MenuItemImpl(int itemId, int groupId, string title)
        {
            ItemId = itemId;
            GroupId = groupId;
            Title = title;
        }

        public int ItemId { get; private set; }

        internal int GroupId { get; private set; }

        internal string Title { get; set; }

        internal int Icon { get; set; }

        internal bool Visible { get; set; }

        internal bool Enabled { get; set; }

        internal bool Checkable { get; set; }

        internal bool Exclusive { get; set; }

        internal bool Checked { get; set; }

        internal MenuBuilder Menu { get; set; }

        internal MenuBuilder SubMenu { get; set; }

        public IMenuItem SetChecked(bool @checked)
        {
            if (@checked && Exclusive && Menu != null)
            {
                foreach (var other in Menu.Items)
                {
                    if (other.GroupId == GroupId && other.Exclusive)
                    {
                        other.Checked = false;
                    }
                }
            }
            Checked = @checked;
            return this;
        }

        public IMenuItem SetIcon(int iconRes)
        {
            Icon = iconRes;
            return this;
        }

        public IMenuItem SetTitle(int title)
        {
            Title = ResourceTable.Value(title);
            return this;
        }

        /// <summary>
        /// Only stores the flag, whereas Android's MenuItemImpl also tells its menu that the items
        /// changed.
        /// </summary>
        public IMenuItem SetVisible(bool visible)
        {
            Visible = visible;
            return this;
        }
    }
}
