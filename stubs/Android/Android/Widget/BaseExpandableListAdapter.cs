// Stand-in for Android.Widget.BaseExpandableListAdapter (Mono.Android): the base of adapters for groups with children.
using System;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Declares only the abstract members an adapter must supply; unlike Android's class, this stub
    /// has no NotifyDataSetChanged.
    /// </summary>
    public abstract class BaseExpandableListAdapter : Java.Lang.Object
    {
        internal event EventHandler DataSetChanged;

        public abstract int GroupCount { get; }

        public abstract bool HasStableIds { get; }

        public abstract Java.Lang.Object GetGroup(int groupPosition);

        public abstract long GetGroupId(int groupPosition);

        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);

        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);

        public abstract long GetChildId(int groupPosition, int childPosition);

        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);

        public abstract int GetChildrenCount(int groupPosition);

        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
    }
}
