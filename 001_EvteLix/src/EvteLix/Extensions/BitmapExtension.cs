/*
 * Android bitmap helpers that trim white margins from an image, load a file subsampled toward a
 * requested size, decode a Base64 image, and draw a bitmap scaled onto a fixed-size canvas. The
 * methods share no state and call each other nowhere; each takes its input and returns a bitmap
 * built through BitmapFactory or Bitmap.CreateBitmap.
 */
using Android.Graphics;
using Android.Util;
using System;
using System.Linq;

namespace EvteLix.Extensions
{
    public static class BitmapExtension
    {
        public static Bitmap Crop(this Bitmap bmp)
        {
            int w = bmp.Width;
            int h = bmp.Height;

            // Samples every second pixel, so a one-pixel mark on an odd column can be missed; any
            // pixel other than opaque white makes the row non-blank.
            Func<int, bool> IsBlankRow = (row) =>
            {
                for (int i = 0; i < w; i += 2)
                {
                    if (i >= 0)
                    {
                        int pixel = bmp.GetPixel(i, row);
                        if (pixel != (int)Color.White)
                            return false;
                    }
                }
                return true;
            };

            Func<int, bool> IsBlankCol = (col) =>
            {
                for (int i = 0; i < h; i += 2)
                {
                    if (i >= 0)
                    {
                        var pixel = bmp.GetPixel(col, i);
                        if (pixel != (int)Color.White)
                        {
                            return false;
                        }
                    }
                }
                return true;
            };

            // Each edge stops on the last blank row or column sampled before content, not the
            // first content one. Example: 100x100 image with content in rows 20-59 and columns
            // 10-89 gives top 18, bottom 61, left 8, right 91.
            int top = 0;
            for (int row = 0; row < h; row += 2)
            {
                if (!IsBlankRow(row)) break;
                top = row;
            }
            int bottom = h;
            for (int row = h - 1; row >= 0; row -= 2)
            {
                if (!IsBlankRow(row)) break;
                bottom = row;
            }
            int left = 0;
            int right = w;
            for (int col = 0; col < w; col += 2)
            {
                if (col >= 0)
                {
                    if (!IsBlankCol(col)) break;
                    left = col;
                }
            }
            for (int col = w - 1; col >= 0; col -= 2)
            {
                if (!IsBlankCol(col)) break;
                right = col;
            }
            int width = right - left;
            int height = bottom - top;
            // The crop is squared on its larger side, then clamped to the bitmap edges: in the
            // example 83 beats 43, height becomes min(100 - 18, 83) = 82, so the result is 83x82
            // at (8, 18).
            int largestSide = Math.Max(width, height);
            int finalHeight = Math.Min(bmp.Height - top, largestSide);
            int finalWidth = Math.Min(bmp.Width - left, largestSide);
            return Bitmap.CreateBitmap(bmp, left, top, finalWidth, finalHeight);
        }


        public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
        {
            // First we get the the dimensions of the file on disk
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(fileName, options);

            // Next we calculate the ratio that we need to resize the image by
            // in order to fit the requested dimensions.
            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            int inSampleSize = 1;

            if (outHeight > height || outWidth > width)
            {
                // Integer ratio taken on the shorter side: a 4000x3000 file asked for 800x600 is
                // landscape, so 3000 / 600 = 5.
                inSampleSize = outWidth > outHeight ? outHeight / height : outWidth / width;
            }

            // Now we will load the image and have BitmapFactory resize it for us.
            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);
            return resizedBitmap;
        }

        public static Bitmap Base64ToBitmap(string input)
        {
            byte[] decodedByteArray = Android.Util.Base64.Decode(input, Base64Flags.Default);
            return BitmapFactory.DecodeByteArray(decodedByteArray, 0, decodedByteArray.Length);
        }

        public static Bitmap ResizeBitmap(this Bitmap originalImage, int widthToScale, int heightToScale)
        {
            Bitmap background = Bitmap.CreateBitmap(widthToScale, heightToScale, Bitmap.Config.Argb8888);
            float originalWidth = originalImage.Width;
            float originalHeight = originalImage.Height;

            Canvas canvas = new Canvas(background);

            // Scale comes from width alone, keeping the aspect ratio, and the image is centred
            // vertically: 200x100 into 400x400 gives scale 2 and offset (400 - 200) / 2 = 100,
            // leaving transparent bands; a taller image gets a negative offset and is clipped.
            var scale = widthToScale / originalWidth;
            var xTranslation = 0.0f;
            var yTranslation = (heightToScale - originalHeight * scale) / 2.0f;

            Matrix transformation = new Matrix();
            transformation.PostTranslate(xTranslation, yTranslation);
            // PreScale puts the scale before the earlier translation, so the offset is in
            // destination pixels after scaling.
            transformation.PreScale(scale, scale);

            Paint paint = new Paint { FilterBitmap = true };

            canvas.DrawBitmap(originalImage, transformation, paint);

            return background;
        }
    }
}
