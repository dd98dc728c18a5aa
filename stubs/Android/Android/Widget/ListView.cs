// Stand-in for Android.Widget.ListView (Mono.Android): a list of item views made by its adapter's GetView.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class ListView : AdapterView
    {
        /// <summary>At most this many item views are made (the screen holds only a few anyway).</summary>
        internal const int MaxItems = 200;

        private bool rebuildPosted;

        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override void OnDataSetChanged(object sender, EventArgs e)
        {
            base.OnDataSetChanged(sender, e);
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

        /// <summary>Makes the item views again.</summary>
        internal virtual void Rebuild()
        {
            RemoveAllViews();
            if (Adapter == null)
            {
                return;
            }
            for (int i = 0; i < Math.Min(Adapter.Count, MaxItems); i++)
            {
                var view = Adapter.GetView(i, null, this);
                view.ItemOf = this;
                view.ItemPosition = i;
                AddView(view);
            }
        }
    }
}
