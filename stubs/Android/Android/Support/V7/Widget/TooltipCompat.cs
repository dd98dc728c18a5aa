// Stand-in for Android.Support.V7.Widget.TooltipCompat (Support library): sets a view's tooltip.
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class TooltipCompat : Java.Lang.Object
    {
        public static void SetTooltipText(View view, string tooltipText)
        {
            view.TooltipText = tooltipText;
        }
    }
}
