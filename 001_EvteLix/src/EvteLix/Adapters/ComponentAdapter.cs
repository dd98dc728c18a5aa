/*
 * Shows components as cards with their quantity and caption, and raises ItemClick with the tapped
 * position. Holders receive OnClick when they are created. Binding only writes the two text
 * fields.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using EvteLix.ViewHolders;
using EvteLix.Model;
using Android.Views;

namespace EvteLix.Adapters
{
    public class ComponentAdapter : RecyclerView.Adapter
    {
        private List<Component> components = new List<Component>();

        public event EventHandler<int> ItemClick;

        public ComponentAdapter(List<Component> components)
        {
            // The caller's list replaces the empty initial list, and ItemCount and binding use
            // this same object.
            this.components = components;
        }

        public override int ItemCount
        {
            get { return components.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var typeHolder = holder as ComponentViewHolder;
            var component = components[position];

            // Quantity is written as text with ToString, and Caption is shown as stored.
            typeHolder.TextViewComponentQuantity.Text = component.Quantity.ToString();
            typeHolder.TextViewComponentName.Text = component.Caption;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.AvailableComponentsCardView, parent, false);

            ComponentViewHolder componentViewHolder = new ComponentViewHolder(itemView, OnClick);

            return componentViewHolder;
        }

        /// <summary>
        /// Forwards the holder's tapped position to ItemClick subscribers, and does nothing when
        /// there are none.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }
}
