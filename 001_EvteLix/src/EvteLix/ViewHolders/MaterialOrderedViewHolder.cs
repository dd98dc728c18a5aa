/*
 * Caches the quantity and description views of an ordered material row. It subscribes to no
 * events, so the row is display only.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace EvteLix.ViewHolders
{
    public class MaterialOrderedViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextViewComponentQuantity { get; set; }
        public TextView TextViewComponentDescription { get; set; }

        public MaterialOrderedViewHolder(View itemView)
            : base(itemView)
        {
            TextViewComponentQuantity = itemView.FindViewById<TextView>(Resource.Id.componentQuantity);
            TextViewComponentDescription = itemView.FindViewById<TextView>(Resource.Id.componentDescription);
        }
    }
}
