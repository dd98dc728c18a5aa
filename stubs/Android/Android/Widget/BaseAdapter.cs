// Stand-in for Android.Widget.BaseAdapter (Mono.Android): the base of list adapters; tells its views when the data changed.
using System;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event EventHandler DataSetChanged;

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The text of an item as a spinner or drop-down shows it.</summary>
        internal virtual string ItemText(int position)
        {
            return GetItem(position)?.ToString();
        }
    }
}
