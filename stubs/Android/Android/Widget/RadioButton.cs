// Stand-in for Android.Widget.RadioButton (Mono.Android): a tap checks it (it never unchecks itself).
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal override void Toggle()
        {
            if (!Checked)
            {
                Checked = true;
            }
        }
    }
}
