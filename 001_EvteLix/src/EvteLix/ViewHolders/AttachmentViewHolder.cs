/*
 * Holds the attachment name view for one list row. Taps go to the listener with the row's
 * LayoutPosition read at tap time, so the index reflects the current layout rather than the
 * position at bind time.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using EvteLix.Extensions;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
    public class AttachmentViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextViewAttachmentName { get; set; }

        public AttachmentViewHolder(View itemView, Action<int> listener)
            : base(itemView)
        {
            TextViewAttachmentName = itemView.FindViewById<TextView>(Resource.Id.attachment_item_name);

            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
