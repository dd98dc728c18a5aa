/*
 * Shows deviations as cards with number, building layer, drawing number and description, and
 * reports taps through ItemClick. Holders receive OnClick when they are created. Binding writes
 * all four text fields from the deviation at the given position, using a dash for any that is
 * empty.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using EvteLix.ViewHolders;
using EvteLix.Model;
using Android.Views;

namespace EvteLix.Adapters
{
    public class DeviationAdapter : RecyclerView.Adapter
    {
        private List<Deviation> deviations = new List<Deviation>();

        public event EventHandler<int> ItemClick;

        public DeviationAdapter(List<Deviation> deviations)
        {
            // The caller's list replaces the empty initial list; ItemCount and binding read this
            // same list.
            this.deviations = deviations;
        }

        public override int ItemCount
        {
            get { return deviations.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            Deviation deviation = deviations[position];
            var typeHolder = holder as DeviationViewHolder;
            // Each field falls back to "-" when its text is null or empty, so no field on the card
            // is left blank. Number is turned into text first and then checked the same way.
            typeHolder.TextViewDeviationNumber.Text = string.IsNullOrEmpty(deviation.Number.ToString()) ? "-" : deviation.Number.ToString();
            typeHolder.TextViewDeviationBuildingLayer.Text = string.IsNullOrEmpty(deviation.DeviationBuildingLayer) ? "-" : deviation.DeviationBuildingLayer;
            typeHolder.TextViewDeviationDrawNumber.Text = string.IsNullOrEmpty(deviation.DrawNumber) ? "-" : deviation.DrawNumber;
            typeHolder.TextViewDeviationDescription.Text = string.IsNullOrEmpty(deviation.Description) ? "-" : deviation.Description;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.DeviationCardView, parent, false);

            DeviationViewHolder deviationViewHolder = new DeviationViewHolder(itemView, OnClick);

            return deviationViewHolder;
        }

        /// <summary>
        /// Raises ItemClick with the tapped position only when a handler is subscribed.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }
}
