/*
 * Shows mechanics as cards with name and phone number, and raises ItemClick with the tapped
 * position. OnCreateViewHolder creates holders with OnClick and remembers the phone field's
 * default text colours. OnBindViewHolder styles the phone as a link when there is one. When there
 * is none, it restores those default colours.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using System;
using System.Collections.Generic;
using EvteLix.Model;
using EvteLix.ViewHolders;

namespace EvteLix.Adapters
{
    public class MechanicAdapter : RecyclerView.Adapter
    {

        List<Mechanic> mechanics = new List<Mechanic>();
        private Android.Content.Context context;
        /// <summary>
        /// Taken from a newly created holder's phone TextView and used to restore the normal colour
        /// on rows without a phone number.
        /// </summary>
        ColorStateList defaultTextColor;

        public event EventHandler<int> ItemClick;

        public MechanicAdapter(List<Mechanic> Mechanics)
        {
            mechanics = Mechanics;
        }

        public override int ItemCount
        {
            get { return mechanics.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var typeHolder = holder as MechanicViewHolder;
            var mechanic = mechanics[position];

            typeHolder.TextViewMechanicName.Text = mechanic.Name;

            // Reused holders may still show the previous mechanic's phone styling, so both
            // branches set the text, the colour and the paint flags.
            if (!string.IsNullOrEmpty(mechanic.Phone))
            {
                typeHolder.TextViewMechanicPhone.Text = mechanic.Phone;
                // A fixed colour plus underlining makes the phone number look like a link.
                typeHolder.TextViewMechanicPhone.SetTextColor(Color.ParseColor("#009FE5"));
                typeHolder.TextViewMechanicPhone.PaintFlags = PaintFlags.UnderlineText;
            }
            else
            {
                typeHolder.TextViewMechanicPhone.Text = string.Empty;
                typeHolder.TextViewMechanicPhone.SetTextColor(defaultTextColor);
                // Setting PaintFlags to 0 removes every paint flag, including the underline set in
                // the branch above.
                typeHolder.TextViewMechanicPhone.PaintFlags = 0;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.MechanicCardView, parent, false);

            context = parent.Context;

            MechanicViewHolder mechanicViewHolder = new MechanicViewHolder(itemView, OnClick);

            // Overwritten each time a holder is created; every holder inflates the same layout.
            defaultTextColor = mechanicViewHolder.TextViewMechanicPhone.TextColors;
            return mechanicViewHolder;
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
