// Stand-in for ZXing.Mobile.BarcodeWriter (ZXing.Net.Mobile for Android): encodes a barcode into an Android Bitmap, over ZXing.Net.
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Mobile
{
    public class BarcodeWriter : BarcodeWriter<Android.Graphics.Bitmap>
    {
        public BarcodeWriter()
        {
            Renderer = new BitmapRenderer();
        }

        /// <summary>Draws the bars black on white, without the text line.</summary>
        private class BitmapRenderer : IBarcodeRenderer<Android.Graphics.Bitmap>
        {
            public Android.Graphics.Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content)
            {
                return Render(matrix, format, content, new EncodingOptions());
            }

            public Android.Graphics.Bitmap Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
            {
                // ZXing.Net.Mobile's Android renderer has settable foreground and background
                // colours. This one has no colour settings and keeps the defaults of a new
                // ZXing.Net PixelDataRenderer, passing the pixels through a System.Drawing bitmap.
                var pixels = new PixelDataRenderer().Render(matrix, format, content, options);
                var image = new System.Drawing.Bitmap(pixels.Width, pixels.Height, PixelFormat.Format32bppArgb);
                var data = image.LockBits(new System.Drawing.Rectangle(0, 0, pixels.Width, pixels.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                try
                {
                    for (int row = 0; row < pixels.Height; row++)
                    {
                        Marshal.Copy(pixels.Pixels, row * pixels.Width * 4, data.Scan0 + row * data.Stride, pixels.Width * 4);
                    }
                }
                finally
                {
                    image.UnlockBits(data);
                }
                return new Android.Graphics.Bitmap(image);
            }
        }
    }
}
