/*
 * Caches the four text views of a deviation row (number, building layer, draw number and
 * description) so the adapter can fill them without repeated lookups.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;

namespace EvteLix.ViewHolders
{
    public class DeviationViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextViewDeviationNumber { get; set; }
        public TextView TextViewDeviationBuildingLayer { get; set; }
        public TextView TextViewDeviationDrawNumber { get; set; }
        public TextView TextViewDeviationDescription { get; set; }

        public DeviationViewHolder(View itemView, Action<int> listener)
            : base(itemView)
        {
            TextViewDeviationNumber = itemView.FindViewById<TextView>(Resource.Id.deviation_number);
            TextViewDeviationBuildingLayer = itemView.FindViewById<TextView>(Resource.Id.deviation_building_layer);
            TextViewDeviationDrawNumber = itemView.FindViewById<TextView>(Resource.Id.deviation_draw_number);
            TextViewDeviationDescription = itemView.FindViewById<TextView>(Resource.Id.deviation_description);

            // LayoutPosition is read inside the handler when the tap happens, so a row that moved
            // after binding reports where it sits now.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
