/*
 * A CardView that intercepts every touch event, so its child views never receive touches and the
 * card handles them itself.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace EvteLix.Views
{
    public class InterceptTouchCardView : CardView
    {
        public InterceptTouchCardView(Context context) : base(context)
        {

        }

        public InterceptTouchCardView(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        public InterceptTouchCardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {

        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // Returning true unconditionally claims each gesture from its first event.
            return true;
        }
    }
}
