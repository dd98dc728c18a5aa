// Stand-in for Android.Widget.Spinner (Mono.Android): shows the selected item of its adapter; a pick selects another.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>The text of the selected item, or null.</summary>
        internal string SelectedText
        {
            get { return SelectedItemPosition < 0 ? null : Adapter.ItemText(SelectedItemPosition); }
        }

        /// <summary>The user picks the item with this text (or, failing that, at this position); false when there is none.</summary>
        internal bool Pick(string value)
        {
            if (Adapter == null || !Enabled)
            {
                return false;
            }
            for (int i = 0; i < Adapter.Count; i++)
            {
                if (Adapter.ItemText(i) == value)
                {
                    SelectByUser(i);
                    return true;
                }
            }
            int position;
            if (int.TryParse(value, out position) && position >= 0 && position < Adapter.Count)
            {
                SelectByUser(position);
                return true;
            }
            return false;
        }
    }
}
