// Stand-in for Android.Content.ClipData (Mono.Android): several items (URIs) returned by a picker.
using System.Collections.Generic;

namespace Android.Content
{
    public class ClipData : Java.Lang.Object
    {
        private readonly List<Item> items = new List<Item>();

        /// <summary>
        /// label and mimeTypes are dropped here, while Android keeps them in the clip's
        /// ClipDescription.
        /// </summary>
        public ClipData(string label, string[] mimeTypes, Item item)
        {
            items.Add(item);
        }

        public int ItemCount
        {
            get { return items.Count; }
        }

        public void AddItem(Item item)
        {
            items.Add(item);
        }

        public Item GetItemAt(int index)
        {
            return items[index];
        }

        public class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri)
            {
                Uri = uri;
            }

            public Android.Net.Uri Uri { get; private set; }
        }
    }
}
