/*
 * Converts a density-independent value to pixels using the context's display metrics; for example,
 * 16 dip on a density-2.0 screen gives 32 pixels.
 */
using Android.Content;
using Android.Util;

namespace EvteLix.Helpers
{
    public static class PixelHelper
    {
        public static float ConvertDipInPixels(Context context, float dipValue)
        {
            Android.Content.Res.Resources resources = context.Resources;

            return TypedValue.ApplyDimension(ComplexUnitType.Dip, dipValue, resources.DisplayMetrics);
        }
    }
}
