/*
 * Shows photos as cards, each holding an image decoded from a file on the device, and raises
 * ItemClick with the tapped position. The constructor converts a fixed 200 by 150 dp target size
 * to pixels once. Each bind decodes the image through BitmapHelper at that pixel size, preferring
 * the thumbnail file. Decoding errors are logged and do not stop the list.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using EvteLix.ViewHolders;
using EvteLix.Model;
using Android.Views;
using EvteLix.Helpers;
using Android.Widget;
using Android.Content;

namespace EvteLix.Adapters
{
    public class PhotoAdapter : RecyclerView.Adapter
    {
        private List<Model.Image> images = new List<Model.Image>();
        private Context context;
        /// <summary>
        /// Target image size in dp. The constructor converts it to pixels once through PixelHelper
        /// with the given Context.
        /// </summary>
        private float imageviewWidthInDp = 200;
        private float imageviewHeightInDp = 150;
        private float imageviewWidthInPixels;
        private float imageViewHeightInPixels;

        public event EventHandler<int> ItemClick;

        public PhotoAdapter(List<Model.Image> images, Context context)
        {
            this.images = images;
            this.context = context;
            imageviewWidthInPixels = PixelHelper.ConvertDipInPixels(context, imageviewWidthInDp);
            imageViewHeightInPixels = PixelHelper.ConvertDipInPixels(context, imageviewHeightInDp);
        }

        public override int ItemCount
        {
            get { return images.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ImageViewHolder photoHolder = holder as ImageViewHolder;
            // The Image returned by SetImage is not used here.
            SetImage(images[position], photoHolder.ImageView);
        }

        private Model.Image SetImage(Model.Image image, ImageView imageView)
        {
            try
            {
                string imagePath = string.Empty;
                // The thumbnail path is used when set; otherwise the full image path is used. When
                // the image is null or both paths are empty, SetImageBitmap is not called.
                if (image != null && !string.IsNullOrEmpty(image.ThumbnailFilesystemPath))
                {
                    imagePath = image.ThumbnailFilesystemPath;
                }
                else if (image != null && !string.IsNullOrEmpty(image.FilesystemPath))
                {
                    imagePath = image.FilesystemPath;
                }

                if (!string.IsNullOrEmpty(imagePath))
                {
                    // The pixel sizes are cast to int, which drops any fraction; for example,
                    // 412.5 becomes 412.
                    imageView.SetImageBitmap(BitmapHelper.DecodeSampledBitmapFromFile(imagePath,
                    (int)imageviewWidthInPixels, (int)imageViewHeightInPixels));
                }
                return image;
            }
            catch (Exception exception)
            {
                // Any exception from reading or decoding the file is logged, and null is returned
                // instead of the image.
                Serilog.Log.Error(exception, $"PhotoAdapter - Could not set image");
                return null;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater
                .From(parent.Context).Inflate(Resource.Layout.PhotoCardView, parent, false);

            ImageViewHolder imageViewHolder = new ImageViewHolder(itemView, OnClick);

            return imageViewHolder;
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
