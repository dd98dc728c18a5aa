// Stand-in for Android.Support.V7.Widget.RecyclerView (Support library): a list whose item views come from view holders.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        /// <summary>At most this many holders are made (the screen holds only a few anyway).</summary>
        internal const int MaxItems = 200;

        private Adapter adapter;
        private LayoutManager layout;
        private RecycledViewPool pool;
        private bool rebuildPosted;

        public RecyclerView(Context context) : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool HasFixedSize { get; set; }

        /// <summary>The bound view holders, by position.</summary>
        internal List<ViewHolder> Holders { get; } = new List<ViewHolder>();

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
            {
                this.adapter.Observers.Remove(this);
            }
            DetachHolders();
            this.adapter = adapter;
            if (adapter != null)
            {
                adapter.Observers.Add(this);
            }
            RequestRebuild();
        }

        public Adapter GetAdapter()
        {
            return adapter;
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            this.layout = layout;
            if (layout != null)
            {
                layout.RecyclerView = this;
            }
            RequestRebuild();
        }

        public ViewHolder FindViewHolderForAdapterPosition(int position)
        {
            return position >= 0 && position < Holders.Count ? Holders[position] : null;
        }

        public RecycledViewPool GetRecycledViewPool()
        {
            return pool ?? (pool = new RecycledViewPool());
        }

        /// <summary>Makes the item views again on the UI thread (one layout pass for any number of changes).</summary>
        internal void RequestRebuild()
        {
            if (rebuildPosted)
            {
                return;
            }
            rebuildPosted = true;
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
            {
                rebuildPosted = false;
                Rebuild();
            });
        }

        private void Rebuild()
        {
            DetachHolders();
            if (adapter == null || layout == null)
            {
                return;
            }
            // Every change makes and binds a new holder for each item, up to MaxItems, with no
            // reuse; the library creates only enough holders for the screen and recycles them.
            int count = Math.Min(adapter.ItemCount, MaxItems);
            for (int position = 0; position < count; position++)
            {
                int viewType = adapter.GetItemViewType(position);
                var holder = adapter.OnCreateViewHolder(this, viewType);
                holder.ItemViewType = viewType;
                holder.Position = position;
                adapter.OnBindViewHolder(holder, position);
                holder.ItemView.ItemOf = this;
                holder.ItemView.ItemPosition = position;
                Holders.Add(holder);
                AddView(holder.ItemView);
            }
        }

        private void DetachHolders()
        {
            foreach (var holder in Holders)
            {
                adapter?.OnViewDetachedFromWindow(holder);
                holder.Position = -1;
                holder.ItemView.ItemOf = null;
            }
            Holders.Clear();
            RemoveAllViews();
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Observers = new List<RecyclerView>();

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public virtual int GetItemViewType(int position)
            {
                return 0;
            }

            public virtual void OnViewDetachedFromWindow(Java.Lang.Object holder)
            {
            }

            public void NotifyDataSetChanged()
            {
                Notify();
            }

            public void NotifyItemChanged(int position)
            {
                // Positions are ignored: any notification rebuilds the whole list, where the
                // library updates only the named items and animates them.
                Notify();
            }

            public void NotifyItemMoved(int fromPosition, int toPosition)
            {
                Notify();
            }

            private void Notify()
            {
                foreach (var view in Observers.ToArray())
                {
                    view.RequestRebuild();
                }
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                if (itemView == null)
                {
                    throw new ArgumentException("itemView may not be null");
                }
                ItemView = itemView;
                Position = -1;
            }

            public View ItemView { get; private set; }

            public int LayoutPosition
            {
                get { return Position; }
            }

            /// <summary>
            /// Both positions are the same value here; in the library the adapter position can
            /// differ from the layout position while updates are pending.
            /// </summary>
            public int AdapterPosition
            {
                get { return Position; }
            }

            internal int Position { get; set; }

            internal int ItemViewType { get; set; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView RecyclerView { get; set; }
        }

        public class RecycledViewPool : Java.Lang.Object
        {
            private readonly Dictionary<int, int> max = new Dictionary<int, int>();

            public void SetMaxRecycledViews(int viewType, int max)
            {
                // The limit is recorded but nothing reads it, as holders are never recycled here.
                this.max[viewType] = max;
            }
        }
    }
}
