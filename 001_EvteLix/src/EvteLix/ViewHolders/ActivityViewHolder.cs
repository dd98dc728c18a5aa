/*
 * Binds the three text fields of an activity list item. Each one is looked up once, when the
 * holder is created, so the list adapter can fill recycled rows without searching the view tree
 * again.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using EvteLix.Helpers;
using EvteLix.Tools;

namespace EvteLix.ViewHolders
{
    public class ActivityViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextViewActivityDate { get; set; }
        public TextView TextViewActivityEmployeeName { get; set; }
        public TextView TextViewActivityMDescription { get; set; }

        public ActivityViewHolder(View itemView) : base(itemView)
        {
            TextViewActivityDate = itemView.FindViewById<TextView>(Resource.Id.textViewActivityDate);
            TextViewActivityEmployeeName = itemView.FindViewById<TextView>(Resource.Id.textViewActivityEmployeeName);
            TextViewActivityMDescription = itemView.FindViewById<TextView>(Resource.Id.textViewActivityMDescription);
        }
    }
}
