// Stand-in for Android.Widget.ExpandableListView (Mono.Android): groups whose children show when expanded.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Makes one view per group and, for each expanded group, one per child, capped at MaxItems in
    /// all; unlike Android, convertView is always null, so no view is recycled.
    /// </summary>
    public class ExpandableListView : ListView
    {
        private readonly HashSet<int> expanded = new HashSet<int>();
        private BaseExpandableListAdapter expandableAdapter;

        public ExpandableListView(Context context) : base(context)
        {
        }

        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ChildClickEventArgs> ChildClick;

        public void SetAdapter(BaseExpandableListAdapter adapter)
        {
            if (expandableAdapter != null)
            {
                expandableAdapter.DataSetChanged -= OnExpandableChanged;
            }
            expandableAdapter = adapter;
            expanded.Clear();
            if (adapter != null)
            {
                adapter.DataSetChanged += OnExpandableChanged;
            }
            OnExpandableChanged(this, EventArgs.Empty);
        }

        public bool ExpandGroup(int groupPos)
        {
            bool added = expanded.Add(groupPos);
            OnExpandableChanged(this, EventArgs.Empty);
            return added;
        }

        private void OnExpandableChanged(object sender, EventArgs e)
        {
            OnDataSetChanged(sender, e);
        }

        internal override void Rebuild()
        {
            RemoveAllViews();
            if (expandableAdapter == null)
            {
                return;
            }
            int count = 0;
            for (int group = 0; group < expandableAdapter.GroupCount && count < MaxItems; group++)
            {
                bool isExpanded = expanded.Contains(group);
                var groupView = expandableAdapter.GetGroupView(group, isExpanded, null, this);
                groupView.ItemOf = this;
                groupView.ItemPosition = count++;
                groupView.ItemGroup = group;
                AddView(groupView);
                if (!isExpanded)
                {
                    continue;
                }
                int children = expandableAdapter.GetChildrenCount(group);
                for (int child = 0; child < children && count < MaxItems; child++)
                {
                    var childView = expandableAdapter.GetChildView(group, child, child == children - 1, null, this);
                    childView.ItemOf = this;
                    childView.ItemPosition = count++;
                    childView.ItemGroup = group;
                    childView.ItemChild = child;
                    AddView(childView);
                }
            }
        }

        /// <summary>A tap on a group toggles it; a tap on a child raises ChildClick.</summary>
        internal bool PerformItemTap(View item)
        {
            // Unlike Android, a group tap toggles expansion directly, with no GroupClick event
            // that could intercept it.
            if (item.ItemChild < 0)
            {
                if (!expanded.Remove(item.ItemGroup))
                {
                    expanded.Add(item.ItemGroup);
                }
                OnExpandableChanged(this, EventArgs.Empty);
                return true;
            }
            if (ChildClick == null || !expandableAdapter.IsChildSelectable(item.ItemGroup, item.ItemChild))
            {
                return false;
            }
            var args = new ChildClickEventArgs(this, item, item.ItemGroup, item.ItemChild, expandableAdapter.GetChildId(item.ItemGroup, item.ItemChild));
            ChildClick(this, args);
            return args.Handled;
        }

        public class ChildClickEventArgs : EventArgs
        {
            public ChildClickEventArgs(ExpandableListView parent, View clickedView, int groupPosition, int childPosition, long id)
            {
                Parent = parent;
                ClickedView = clickedView;
                GroupPosition = groupPosition;
                ChildPosition = childPosition;
                Id = id;
                Handled = true;
            }

            public ExpandableListView Parent { get; private set; }

            public View ClickedView { get; private set; }

            public int GroupPosition { get; private set; }

            public int ChildPosition { get; private set; }

            public long Id { get; private set; }

            public bool Handled { get; set; }
        }
    }
}
