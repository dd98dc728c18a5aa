// Stand-in for Android.Support.V7.Widget.LinearLayoutManager (Support library): lays a RecyclerView's items out in a
// column; the device shows the list from its scroll position on.
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        private int scrollPosition;
        private int scrollOffset;

        public LinearLayoutManager(Context context)
        {
        }

        private int ItemCount
        {
            get { return RecyclerView?.Holders.Count ?? 0; }
        }

        public int FindFirstCompletelyVisibleItemPosition()
        {
            if (ItemCount == 0)
            {
                return -1;
            }
            int first = System.Math.Min(scrollPosition, ItemCount - 1);
            return scrollOffset < 0 && first + 1 < ItemCount ? first + 1 : first;
        }

        public View FindViewByPosition(int position)
        {
            var holder = RecyclerView?.FindViewHolderForAdapterPosition(position);
            return holder?.ItemView;
        }

        public int GetDecoratedTop(View child)
        {
            // Only the item at the scroll position reports its offset as its top; every other item
            // gives 0, not its laid-out top.
            return child.ItemPosition == scrollPosition ? scrollOffset : 0;
        }

        public int GetTopDecorationHeight(View child)
        {
            return 0;
        }

        public void ScrollToPositionWithOffset(int position, int offset)
        {
            scrollPosition = position < 0 ? 0 : position;
            scrollOffset = offset;
        }
    }
}
