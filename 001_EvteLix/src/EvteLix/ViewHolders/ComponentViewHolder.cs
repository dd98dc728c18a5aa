/*
 * Holds the quantity and description views of one component row. A tap on the row calls the
 * listener with the LayoutPosition current at that moment, which can differ from the bind-time
 * position once rows have moved.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;

namespace EvteLix.ViewHolders
{
    public class ComponentViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextViewComponentQuantity { get; set; }
        public TextView TextViewComponentName { get; set; }

        public ComponentViewHolder(View itemView, Action<int> listener)
            : base(itemView)
        {
            TextViewComponentQuantity = itemView.FindViewById<TextView>(Resource.Id.component_quantity);
            TextViewComponentName = itemView.FindViewById<TextView>(Resource.Id.component_description);

            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
