/*
 * Lists attachments as cards that show each file name with its extension, and reports taps through
 * ItemClick. Each holder receives OnClick when it is created. OnClick raises ItemClick with the
 * tapped position, which a subscriber can use as an index into Attachments.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using EvteLix.ViewHolders;
using EvteLix.Model;
using Android.Views;

namespace EvteLix.Adapters
{
    public class AttachmentAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Public so a click handler can fetch the attachment at the position passed by ItemClick.
        /// </summary>
        public List<Attachment> Attachments;
        public event EventHandler<int> ItemClick;

        public AttachmentAdapter(List<Attachment> attachments)
        {
            Attachments = attachments;
        }

        public override int ItemCount
        {
            get { return Attachments.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var typeHolder = holder as AttachmentViewHolder;
            Attachment attachment = Attachments[position];

            // Name and Extension are joined with nothing between them. For example, "report" and
            // ".pdf" give "report.pdf".
            typeHolder.TextViewAttachmentName.Text = attachment.Name + attachment.Extension;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.AttachmentCardView, parent, false);

            AttachmentViewHolder attachmentViewHolder = new AttachmentViewHolder(itemView, OnClick);

            return attachmentViewHolder;
        }

        /// <summary>
        /// Raises ItemClick only when at least one handler is subscribed, passing the position
        /// reported by the holder.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }
}
