/*
 * Holds the image view of one row in an image list and forwards taps to the listener with the
 * row's LayoutPosition at tap time. Loading the picture is left to the code that binds the holder.
 */
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using EvteLix.Extensions;
using EvteLix.Model;

namespace EvteLix.ViewHolders
{
    public class ImageViewHolder : RecyclerView.ViewHolder
    {
        public ImageView ImageView { get; set; }

        public ImageViewHolder(View itemView, Action<int> listener)
            : base(itemView)
        {
            ImageView = itemView.FindViewById<ImageView>(Resource.Id.image_item);

            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }
}
