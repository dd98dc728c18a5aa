// Stand-in for Android.Widget.AdapterView (Mono.Android): a view whose items come from an adapter.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        private BaseAdapter adapter;
        private int selected = -1;
        private int notifiedSelection = -1;
        private bool selectionCheckPosted;

        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null)
                {
                    adapter.DataSetChanged -= OnDataSetChanged;
                }
                adapter = value;
                if (adapter != null)
                {
                    adapter.DataSetChanged += OnDataSetChanged;
                }
                selected = adapter != null && adapter.Count > 0 ? 0 : -1;
                notifiedSelection = -1;
                OnDataSetChanged(this, EventArgs.Empty);
            }
        }

        public int SelectedItemPosition
        {
            get { return selected; }
        }

        public long SelectedItemId
        {
            get { return selected < 0 || adapter == null ? long.MinValue : adapter.GetItemId(selected); }
        }

        public void SetSelection(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count)
            {
                return;
            }
            selected = position;
            PostSelectionCheck();
        }

        public long GetItemIdAtPosition(int position)
        {
            return adapter == null || position < 0 ? long.MinValue : adapter.GetItemId(position);
        }

        /// <summary>A tap on item position (view is its item view, or null).</summary>
        internal bool PerformItemClick(View view, int position)
        {
            if (ItemClick == null || !Enabled)
            {
                return false;
            }
            ItemClick(this, new ItemClickEventArgs(this, view, position, GetItemIdAtPosition(position)));
            return true;
        }

        /// <summary>The user selects item position (a spinner's pick).</summary>
        internal void SelectByUser(int position)
        {
            SetSelection(position);
        }

        /// <summary>After the adapter changes, the item views are made again (on the UI thread, as a layout pass).</summary>
        internal virtual void OnDataSetChanged(object sender, EventArgs e)
        {
            if (adapter != null && selected >= adapter.Count)
            {
                selected = adapter.Count - 1;
            }
            PostSelectionCheck();
        }

        /// <summary>Like Android's layout pass: ItemSelected is raised once the selection differs from the last one reported.</summary>
        private void PostSelectionCheck()
        {
            if (selectionCheckPosted)
            {
                return;
            }
            selectionCheckPosted = true;
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
            {
                selectionCheckPosted = false;
                // A selection of -1, as after the adapter empties, raises nothing. There is no
                // NothingSelected event here, while Android calls onNothingSelected when the
                // selection becomes none.
                if (selected != notifiedSelection && selected >= 0)
                {
                    notifiedSelection = selected;
                    // The selected item's view is always passed as null here, where Android passes
                    // the selected view.
                    ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, selected, GetItemIdAtPosition(selected)));
                }
            });
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }

            public View View { get; private set; }

            public int Position { get; private set; }

            public long Id { get; private set; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }

            public View View { get; private set; }

            public int Position { get; private set; }

            public long Id { get; private set; }
        }
    }
}
