// Stand-in for Android.Widget.CompoundButton (Mono.Android): a button with a checked state that a tap toggles.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    /// <summary>
    /// Keeps a checked flag that a tap toggles; unlike Android, PerformClick on a disabled button
    /// neither toggles nor clicks, and returns false.
    /// </summary>
    public abstract class CompoundButton : Button
    {
        private bool isChecked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var attributes = attrs as XmlAttributeSet;
            if (attributes != null)
            {
                isChecked = attributes.GetBool("checked", false);
            }
        }

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    (Parent as RadioGroup)?.ChildCheckedChanged(this, value);
                }
            }
        }

        /// <summary>A tap toggles the state, then raises Click.</summary>
        internal override bool PerformClick()
        {
            if (!Enabled)
            {
                return false;
            }
            Toggle();
            base.PerformClick();
            return true;
        }

        internal virtual void Toggle()
        {
            Checked = !Checked;
        }
    }
}
