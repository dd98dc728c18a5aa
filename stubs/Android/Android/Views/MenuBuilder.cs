// Stand-in for Android's menu implementation (com.android.internal.view.menu.MenuBuilder): items read from Resources/menu XML.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
    internal class MenuBuilder : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItemImpl> Items = new List<MenuItemImpl>();

        /// <summary>Adds the items of a menu resource (Resources/menu/NAME.xml).</summary>
        internal void Inflate(int menuRes)
        {
            Read(XDocument.Load(ResourceTable.File(menuRes)).Root, 0, null);
        }

        private void Read(XElement menu, int groupId, string checkableBehavior)
        {
            foreach (var element in menu.Elements())
            {
                var attributes = new XmlAttributeSet(element);
                if (element.Name.LocalName == "group")
                {
                    Read(element, attributes.GetId("id") ?? 0, attributes.Get("checkableBehavior"));
                }
                else if (element.Name.LocalName == "item")
                {
                    // Only id, title, visible, enabled, checkable and checked are read. Icon and
                    // showAsAction are ignored, and a group's own visible and enabled attributes
                    // do not become its items' defaults, as they do in Android's menu inflater.
                    var item = new MenuItemImpl(attributes.GetId("id") ?? 0, groupId, attributes.GetText("title"))
                    {
                        Visible = attributes.GetBool("visible", true),
                        Enabled = attributes.GetBool("enabled", true),
                        Checkable = attributes.GetBool("checkable", checkableBehavior == "single" || checkableBehavior == "all"),
                        Checked = attributes.GetBool("checked", false),
                        Exclusive = checkableBehavior == "single",
                        Menu = this
                    };
                    // Items stay in document order because orderInCategory is not read. Android
                    // sorts menu items by their order instead.
                    Items.Add(item);
                    var sub = element.Element(element.Name.Namespace + "menu") ?? element.Elements().FirstOrDefault(e => e.Name.LocalName == "menu");
                    if (sub != null)
                    {
                        item.SubMenu = new MenuBuilder();
                        item.SubMenu.Read(sub, 0, null);
                    }
                }
            }
        }

        /// <summary>Every item, depth-first (submenu items after their parent item).</summary>
        internal IEnumerable<MenuItemImpl> AllItems
        {
            get
            {
                foreach (var item in Items)
                {
                    yield return item;
                    if (item.SubMenu != null)
                    {
                        foreach (var sub in item.SubMenu.AllItems)
                        {
                            yield return sub;
                        }
                    }
                }
            }
        }

        public IMenuItem FindItem(int id)
        {
            return AllItems.FirstOrDefault(i => i.ItemId == id);
        }

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }

        public void SetGroupCheckable(int group, bool checkable, bool exclusive)
        {
            foreach (var item in Items.Where(i => i.GroupId == group))
            {
                item.Checkable = checkable;
                item.Exclusive = exclusive;
            }
        }
    }
}
