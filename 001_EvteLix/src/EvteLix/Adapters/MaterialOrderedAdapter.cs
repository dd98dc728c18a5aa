/*
 * Shows ordered materials as cards with quantity and description. OnCreateViewHolder inflates the
 * card and wraps it in a MaterialOrderedViewHolder. Binding fills both fields from the material at
 * the given position; there is no click handling.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using EvteLix.ViewHolders;
using EvteLix.Model;
using Android.Views;

namespace EvteLix.Adapters
{
    public class MaterialOrderedAdapter : RecyclerView.Adapter
    {
        private List<MaterialOrdered> materials = new List<MaterialOrdered>();

        public MaterialOrderedAdapter(List<MaterialOrdered> materials)
        {
            // The caller's list replaces the empty initial list, and ItemCount and binding use it
            // directly.
            this.materials = materials;
        }

        public override int ItemCount
        {
            get { return materials.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var typeHolder = holder as MaterialOrderedViewHolder;
            var material = materials[position];
            // Quantity and Description are both turned into text with ToString.
            typeHolder.TextViewComponentQuantity.Text = material.Quantity.ToString();
            typeHolder.TextViewComponentDescription.Text = material.Description.ToString();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.OrderComponentsCardView, parent, false);

            MaterialOrderedViewHolder materialOrderedViewHolder = new MaterialOrderedViewHolder(itemView);

            return materialOrderedViewHolder;
        }
    }
}
