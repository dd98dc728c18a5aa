/*
 * Marks a view inactive by disabling it, and also hides calendar views or tints image buttons
 * light gray.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace EvteLix.Extensions
{
    public static class ViewExtension
    {
        public static void SetInactive(this View itemView)
        {
            if (itemView is CalendarView)
            {
                itemView.Visibility = ViewStates.Invisible;
            }

            else if (itemView is ImageButton)
            {
                (itemView as ImageButton).SetColorFilter(Color.LightGray);
            }

            // This runs for every view type, so any other view is only disabled.
            itemView.Enabled = false;
        }
    }
}
