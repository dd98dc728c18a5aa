/*
 * Holds the name and phone views of one mechanic row. Taps go to the listener with the row's
 * LayoutPosition, taken when the tap happens.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;

namespace EvteLix.ViewHolders
{
    public class MechanicViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextViewMechanicName { get; set; }
        public TextView TextViewMechanicPhone { get; set; }

        public MechanicViewHolder(View itemView, Action<int> listener)
            : base(itemView)
        {
            TextViewMechanicName = itemView.FindViewById<TextView>(Resource.Id.MechanicName);
            TextViewMechanicPhone = itemView.FindViewById<TextView>(Resource.Id.MechanicPhone);

            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
