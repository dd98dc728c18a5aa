/*
 * A FrameLayout that inflates its own container layout, then places every later child, such as
 * views nested inside it in XML, into the inner contentView.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Support.Design.Widget;
using Android.Graphics;
using EvteLix.Extensions;


namespace EvteLix.Views
{
    public class QuestionView : FrameLayout
    {
        private LinearLayout ContentView { get; set; }
        public QuestionView(Context context) : this(context, null)
        {
            
        }

        public QuestionView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {

        }

        /// <summary>
        /// The shorter constructors chain here, so inflation happens once.
        /// </summary>
        public QuestionView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.question_container_view, this);
            this.ContentView = FindViewById<LinearLayout>(Resource.Id.contentView);
        }

        public override void AddView(View child, int index, ViewGroup.LayoutParams layoutParams)
        {
            // ContentView is still null while the constructor inflates, so the container's own
            // views go straight into the frame.
            if (ContentView == null) { base.AddView(child, index, layoutParams); return; }
            ContentView.AddView(child, index, layoutParams);
        }
    }
}
