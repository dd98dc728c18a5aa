// Stand-in for Android.Widget.ArrayAdapter (Mono.Android): an adapter over a list of items shown as text in a layout.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ArrayAdapter : BaseAdapter
    {
        private readonly Context context;
        private readonly int resource;
        private readonly IList objects;
        private int dropDownResource;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = textViewResourceId;
            dropDownResource = textViewResourceId;
            this.objects = objects;
        }

        public override int Count
        {
            get { return objects.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            var item = objects[position];
            return item as Java.Lang.Object ?? new Java.Lang.String(item?.ToString());
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>The position of an item (a Java string matches an item with its text), or -1.</summary>
        public int GetPosition(Java.Lang.Object item)
        {
            for (int i = 0; i < objects.Count; i++)
            {
                if (Equals(objects[i], item) || (item is Java.Lang.String && objects[i] is string && (string)objects[i] == item.ToString()))
                {
                    return i;
                }
            }
            return -1;
        }

        public void SetDropDownViewResource(int resource)
        {
            dropDownResource = resource;
        }

        /// <summary>Inflates the item layout (a framework layout is one TextView) and puts the item's text in its TextView.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                // The framework one-line drop-down layout is built as a bare TextView instead of
                // being inflated.
                view = resource == Android.Resource.Layout.SimpleDropDownItem1Line
                    ? new TextView(context)
                    : LayoutInflater.From(context).Inflate(resource, parent, false);
            }
            // A layout whose root is not a TextView is searched depth-first for its first
            // TextView. Android's ArrayAdapter without a field id requires the root itself to be a
            // TextView and throws otherwise.
            var text = view as TextView ?? FirstTextView(view);
            if (text == null)
            {
                throw new System.InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            }
            text.Text = ItemText(position);
            return view;
        }

        internal override string ItemText(int position)
        {
            return objects[position]?.ToString();
        }

        /// <summary>The items a drop-down shows for the typed text: those whose text, or a word of it, starts with it.</summary>
        internal IList<string> Filtered(string prefix)
        {
            var all = Enumerable.Range(0, Count).Select(ItemText).ToList();
            if (string.IsNullOrEmpty(prefix))
            {
                return all;
            }
            string lower = prefix.ToLower(CultureInfo.CurrentCulture);
            return all.Where(item =>
            {
                string value = (item ?? "").ToLower(CultureInfo.CurrentCulture);
                return value.StartsWith(lower) || value.Split(' ').Any(word => word.StartsWith(lower));
            }).ToList();
        }

        private static TextView FirstTextView(View view)
        {
            if (view is TextView)
            {
                return (TextView)view;
            }
            var group = view as ViewGroup;
            return group?.Children.Select(FirstTextView).FirstOrDefault(t => t != null);
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        private readonly IList<T> items;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (IList)objects)
        {
            items = objects;
        }
    }
}
