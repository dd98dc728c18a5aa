// Stand-in for Android.Graphics.Bitmap and BitmapFactory (Mono.Android): images in memory, decoded and encoded
// through System.Drawing (libgdiplus under Mono).
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        private System.Drawing.Bitmap image;
        private int[] pixels;

        internal Bitmap(System.Drawing.Bitmap image)
        {
            this.image = image;
            Width = image.Width;
            Height = image.Height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            // Bad arguments here and below throw System.ArgumentException, where Mono.Android
            // surfaces Java.Lang.IllegalArgumentException.
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentException("width and height must be > 0");
            }
            return new Bitmap(new System.Drawing.Bitmap(width, height, PixelFormat.Format32bppArgb));
        }

        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            return CreateBitmap(source, x, y, width, height, null, false);
        }

        /// <summary>The part (x, y, width, height) of source, transformed by m; the result is the size of the
        /// transformed part's bounds.</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // Always draws a new bitmap, whereas Android hands back source itself when it is
            // immutable, the part is all of it and the matrix is null or identity.
            if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > source.Width || y + height > source.Height)
            {
                throw new ArgumentException("x + width must be <= bitmap.width() and y + height must be <= bitmap.height()");
            }
            var transform = m == null ? new System.Drawing.Drawing2D.Matrix() : m.Native.Clone();
            var corners = new[]
            {
                new System.Drawing.PointF(0, 0), new System.Drawing.PointF(width, 0),
                new System.Drawing.PointF(0, height), new System.Drawing.PointF(width, height)
            };
            transform.TransformPoints(corners);
            float left = corners.Min(p => p.X);
            float top = corners.Min(p => p.Y);
            int newWidth = Math.Max(1, (int)Math.Round(corners.Max(p => p.X) - left));
            int newHeight = Math.Max(1, (int)Math.Round(corners.Max(p => p.Y) - top));
            var result = new System.Drawing.Bitmap(newWidth, newHeight, PixelFormat.Format32bppArgb);
            using (var graphics = System.Drawing.Graphics.FromImage(result))
            {
                graphics.InterpolationMode = filter ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
                graphics.PixelOffsetMode = PixelOffsetMode.Half;
                transform.Translate(-left, -top, MatrixOrder.Append);
                graphics.Transform = transform;
                source.Read(image => graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, width, height), x, y, width, height, System.Drawing.GraphicsUnit.Pixel));
            }
            return new Bitmap(result);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            if (dstWidth <= 0 || dstHeight <= 0)
            {
                throw new ArgumentException("width and height must be > 0");
            }
            // Always a new bitmap, whereas Android returns src itself when it is immutable and
            // already dstWidth by dstHeight.
            var result = new System.Drawing.Bitmap(dstWidth, dstHeight, PixelFormat.Format32bppArgb);
            using (var graphics = System.Drawing.Graphics.FromImage(result))
            {
                graphics.InterpolationMode = filter ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
                graphics.PixelOffsetMode = PixelOffsetMode.Half;
                src.Read(image => graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, dstWidth, dstHeight), 0, 0, src.Width, src.Height, System.Drawing.GraphicsUnit.Pixel));
            }
            return new Bitmap(result);
        }

        /// <summary>The ARGB colour of a pixel.</summary>
        public int GetPixel(int x, int y)
        {
            if (x < 0 || y < 0 || x >= Width || y >= Height)
            {
                throw new ArgumentException("x and y must be inside the bitmap");
            }
            lock (this)
            {
                if (pixels == null)
                {
                    CheckRecycled();
                    var data = image.LockBits(new System.Drawing.Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    try
                    {
                        var copy = new int[Width * Height];
                        for (int row = 0; row < Height; row++)
                        {
                            System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + row * data.Stride, copy, row * Width, Width);
                        }
                        pixels = copy;
                    }
                    finally
                    {
                        image.UnlockBits(data);
                    }
                }
                return pixels[y * Width + x];
            }
        }

        public void Recycle()
        {
            lock (this)
            {
                image?.Dispose();
                image = null;
                pixels = null;
            }
        }

        /// <summary>Writes the bitmap as JPEG (at the given quality, 0-100) or PNG (lossless, quality ignored).</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (quality < 0 || quality > 100)
            {
                throw new ArgumentException("quality must be 0..100");
            }
            lock (this)
            {
                CheckRecycled();
                if (format == CompressFormat.Png)
                {
                    image.Save(stream, ImageFormat.Png);
                    return true;
                }
                var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                using (var parameters = new EncoderParameters(1))
                using (var opaque = new System.Drawing.Bitmap(Width, Height, PixelFormat.Format24bppRgb))
                {
                    using (var graphics = System.Drawing.Graphics.FromImage(opaque))
                    {
                        graphics.Clear(System.Drawing.Color.Black);
                        graphics.DrawImage(image, 0, 0, Width, Height);
                    }
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                    opaque.Save(stream, codec, parameters);
                }
                return true;
            }
        }

        /// <summary>Runs a drawing on the bitmap (one drawer at a time).</summary>
        internal void Change(Action<System.Drawing.Graphics> draw)
        {
            lock (this)
            {
                CheckRecycled();
                pixels = null;
                using (var graphics = System.Drawing.Graphics.FromImage(image))
                {
                    draw(graphics);
                }
            }
        }

        /// <summary>Gives the underlying image to a reader (one at a time).</summary>
        internal void Read(Action<System.Drawing.Image> read)
        {
            lock (this)
            {
                CheckRecycled();
                read(image);
            }
        }

        private void CheckRecycled()
        {
            if (image == null)
            {
                // Android raises Java.Lang.IllegalStateException for a recycled bitmap; this stub
                // raises InvalidOperationException.
                throw new InvalidOperationException("Can't use a recycled bitmap");
            }
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            private CompressFormat()
            {
            }

            public static CompressFormat Jpeg { get; } = new CompressFormat();

            public static CompressFormat Png { get; } = new CompressFormat();
        }

        public sealed class Config : Java.Lang.Object
        {
            private Config()
            {
            }

            public static Config Argb8888 { get; } = new Config();
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeFile(string pathName)
        {
            return DecodeFile(pathName, null);
        }

        /// <summary>Decodes an image file; null when there is no path, the file is missing or no image.</summary>
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (pathName == null)
            {
                return null;
            }
            try
            {
                return Decode(File.ReadAllBytes(pathName), opts);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return DecodeByteArray(data, offset, length, null);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            // A bad offset or length throws .NET's exceptions from these array calls, not Java's
            // ArrayIndexOutOfBoundsException.
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            return Decode(bytes, opts);
        }

        private static Bitmap Decode(byte[] bytes, Options opts)
        {
            System.Drawing.Bitmap decoded;
            try
            {
                using (var stream = new MemoryStream(bytes))
                using (var image = System.Drawing.Image.FromStream(stream))
                {
                    if (opts != null && opts.InJustDecodeBounds)
                    {
                        opts.OutWidth = image.Width;
                        opts.OutHeight = image.Height;
                        return null;
                    }
                    int sample = 1;
                    while (opts != null && sample * 2 <= opts.InSampleSize)
                    {
                        sample *= 2;
                    }
                    int width = Math.Max(1, image.Width / sample);
                    int height = Math.Max(1, image.Height / sample);
                    decoded = new System.Drawing.Bitmap(width, height, PixelFormat.Format32bppArgb);
                    using (var graphics = System.Drawing.Graphics.FromImage(decoded))
                    {
                        graphics.InterpolationMode = sample == 1 ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBilinear;
                        graphics.PixelOffsetMode = PixelOffsetMode.Half;
                        graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel);
                    }
                }
            }
            catch (ArgumentException)
            {
                if (opts != null)
                {
                    opts.OutWidth = -1;
                    opts.OutHeight = -1;
                }
                return null;
            }
            if (opts != null)
            {
                opts.OutWidth = decoded.Width;
                opts.OutHeight = decoded.Height;
            }
            return new Bitmap(decoded);
        }

        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }

            public int InSampleSize { get; set; }

            public int OutWidth { get; set; }

            public int OutHeight { get; set; }
        }
    }
}
