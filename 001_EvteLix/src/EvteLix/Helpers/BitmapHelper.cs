/*
 * Encodes Android bitmaps to bytes, decodes them back, writes them to files and builds scaled-down
 * thumbnails. CompressBitmap is the shared encoding step that SaveBitmapToFile and the thumbnail
 * builders all route through. The thumbnail builders decode at a reduced sample size, scale so the
 * longer side matches the requested bound, re-encode as JPEG and recycle both intermediate
 * bitmaps. DecodeSampledBitmapFromFile decodes in two passes. The first pass reads only the
 * bounds, so CalculateInSampleSize can pick a power-of-two reduction before any pixels are loaded.
 */
using System;
using System.IO;
using Android.Graphics;
using File = Java.IO.File;
using FileOutputStream = Java.IO.FileOutputStream;

namespace EvteLix.Helpers
{
    public static class BitmapHelper
    {
        /// <summary>
        /// If a file already exists at the path, it is replaced only when overwrite is true;
        /// otherwise the method returns without writing. A null format falls back to JPEG, and
        /// quality is passed straight to Bitmap.Compress.
        /// </summary>
        public static void SaveBitmapToFile(Bitmap bitmap, string path, bool overwrite = false, Bitmap.CompressFormat compressFormat = null, int quality = 100)
        {
            var imageFile = new File(path);

            if (imageFile.Exists())
            {
                if (overwrite)
                {
                    imageFile.Delete();
                }
                else
                {
                    return;
                }
            }
            imageFile.CreateNewFile();

            using (var outputStream = new FileOutputStream(imageFile))
            {
                // A null format means the caller gave none, so JPEG is used.
                if (compressFormat == null)
                {
                    compressFormat = Bitmap.CompressFormat.Jpeg;
                }

                byte[] bitmapData = CompressBitmap(bitmap, compressFormat, quality);

                outputStream.Write(bitmapData);
                outputStream.Flush();
            }
        }

        /// <summary>
        /// Encodes the whole bitmap into an in-memory stream and returns its bytes. PNG ignores the
        /// quality value and stays lossless.
        /// </summary>
        public static byte[] CompressBitmap(Bitmap bitmap, Bitmap.CompressFormat compressFormat, int quality)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Compress(compressFormat, quality, stream);

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Convenience overload that uses JPEG at quality 100.
        /// </summary>
        public static byte[] CompressBitmap(Bitmap bitmap)
        {
            return CompressBitmap(bitmap, Bitmap.CompressFormat.Jpeg, 100);
        }

        public static Bitmap GetBitmapFromByteArray(byte[] array)
        {
            return BitmapFactory.DecodeByteArray(array, 0, array.Length);
        }

        /// <summary>
        /// Builds a JPEG thumbnail from encoded image bytes. Decoding with InSampleSize 8 loads
        /// about an eighth of each dimension, so a 4000x3000 image arrives as 500x375 before
        /// scaling.
        /// </summary>
        public static byte[] CreateThumbnailFromBitmap(byte[] bytes, float width, float height, int quality = 80)
        {
            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InSampleSize = 8,
            };

            Bitmap bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, options);

            //Origin
            var originWidth = (float)bitmap.Width;
            var originHeight = (float)bitmap.Height;

            float aspectRatio = 0f;

            // The longer side picks the scale factor: a landscape image is fitted to width, a
            // portrait or square one to height. For example, 500x375 with width 200 gives 0.4 and
            // a 200x150 result; the other bound is not checked.
            if (originWidth > originHeight)
            {
                aspectRatio = width / originWidth;
            }
            else
            {
                aspectRatio = height / originHeight;

            }

            var reqHeight = (originHeight * aspectRatio);
            var reqWidth = (originWidth * aspectRatio);

            // The int casts truncate, so 150.9 becomes 150, and false selects unfiltered scaling.
            // Both bitmaps are recycled once the bytes exist, releasing their pixel memory.
            Bitmap scaledBitmap = Bitmap.CreateScaledBitmap(bitmap, (int)reqWidth, (int)reqHeight, false);
            byte[] outArray = CompressBitmap(scaledBitmap, Bitmap.CompressFormat.Jpeg, quality);
            scaledBitmap.Recycle();
            bitmap.Recycle();

            return outArray;
        }

        /// <summary>
        /// Same steps as the overload above, but the caller chooses the decode sample size instead
        /// of the fixed 8.
        /// </summary>
        public static byte[] CreateThumbnailFromBitmap(byte[] bytes, float width, float height, int quality, int InSampleSize)
        {
            BitmapFactory.Options options = new BitmapFactory.Options
            {
                InSampleSize = InSampleSize,
            };

            Bitmap bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length, options);

            //Origin
            var originWidth = (float)bitmap.Width;
            var originHeight = (float)bitmap.Height;

            float aspectRatio = 0f;

            if (originWidth > originHeight)
            {
                aspectRatio = width / originWidth;
            }
            else
            {
                aspectRatio = height / originHeight;

            }

            var reqHeight = (originHeight * aspectRatio);
            var reqWidth = (originWidth * aspectRatio);

            Bitmap scaledBitmap = Bitmap.CreateScaledBitmap(bitmap, (int)reqWidth, (int)reqHeight, false);
            byte[] outArray = CompressBitmap(scaledBitmap, Bitmap.CompressFormat.Jpeg, quality);
            scaledBitmap.Recycle();
            bitmap.Recycle();

            return outArray;
        }

        /// <summary>
        /// Round-trips a bitmap. It is encoded as lossless PNG, run through the byte-based builder
        /// with its sample size of 8, and the JPEG result is decoded into a new bitmap. The input
        /// bitmap is not recycled.
        /// </summary>
        public static Bitmap CreateThumbnailFromBitmap(Bitmap bitmap, float width, float height, int quality)
        {
            var bytes = CompressBitmap(bitmap, Bitmap.CompressFormat.Png, 0);
            var returnBytes = CreateThumbnailFromBitmap(bytes, width, height, quality);

            return GetBitmapFromByteArray(returnBytes);
        }

        public static Bitmap DecodeSampledBitmapFromFile(String filePath,
                int reqWidth, int reqHeight)
        {

            BitmapFactory.Options options = new BitmapFactory.Options();
            // With InJustDecodeBounds set, this DecodeFile call only fills OutWidth and OutHeight,
            // so the full image is never allocated at this stage.
            options.InJustDecodeBounds = true;
            BitmapFactory.DecodeFile(filePath, options);

            // Calculate inSampleSize
            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);

            // Decode bitmap with inSampleSize set
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(filePath, options);
        }

        /// <summary>
        /// Starting at 1, doubles the sample size while both halved dimensions divided by it still
        /// reach the requested size. For 4000x3000 with a 500x500 request, the halves are
        /// 2000x1500; 1500/2=750 passes and 1500/4=375 fails, so the result is 4, giving 1000x750.
        /// An image already within bounds gets 1.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            int height = options.OutHeight;
            int width = options.OutWidth;
            int inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {
                // Calculate ratios of height and width to requested height and
                // width
                int halfHeight = height / 2;
                int halfWidth = width / 2;

                // Calculate the largest inSampleSize value that is a power of 2
                // and
                // keeps both height and width larger than the requested height
                // and width.
                while ((halfHeight / inSampleSize) >= reqHeight
                        && (halfWidth / inSampleSize) >= reqWidth)
                {
                    inSampleSize *= 2;
                }
            }

            return inSampleSize;
        }
    }
}
