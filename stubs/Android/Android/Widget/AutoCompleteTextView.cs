// Stand-in for Android.Widget.AutoCompleteTextView (Mono.Android): a text field with a drop-down of matching suggestions.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context)
        {
        }

        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public ArrayAdapter Adapter { get; set; }

        /// <summary>Whether the drop-down with suggestions is showing.</summary>
        internal bool DropDownShown { get; private set; }

        public void ShowDropDown()
        {
            DropDownShown = true;
        }

        /// <summary>The suggestions the drop-down shows for the current text.</summary>
        internal IList<string> Suggestions
        {
            get { return Adapter == null ? new List<string>() : Adapter.Filtered(Text); }
        }

        /// <summary>The user picks a suggestion: the text becomes the item, ItemClick gets its position in the drop-down.</summary>
        internal bool Pick(string value)
        {
            var suggestions = Suggestions;
            int position = suggestions.IndexOf(value);
            if (position < 0 || !Enabled)
            {
                return false;
            }
            Text = value;
            DropDownShown = false;
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, this, position, position));
            return true;
        }
    }
}
