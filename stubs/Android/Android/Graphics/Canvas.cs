// Stand-in for Android.Graphics.Canvas (Mono.Android): draws onto a Bitmap, through System.Drawing.Graphics.
using System.Drawing.Drawing2D;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        private readonly Bitmap bitmap;

        public Canvas(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public void DrawColor(Color color)
        {
            bitmap.Change(graphics =>
            {
                using (var brush = new System.Drawing.SolidBrush(color.ToDrawing()))
                {
                    graphics.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
                }
            });
        }

        public void DrawPath(Path path, Paint paint)
        {
            bitmap.Change(graphics =>
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // Here FillAndStroke only fills, and antialiasing is always on; Android also
                // strokes it and follows the paint's antialias flag.
                if (paint.PaintStyle == Paint.Style.Stroke)
                {
                    using (var pen = paint.ToPen())
                    {
                        graphics.DrawPath(pen, path.Native);
                    }
                }
                else
                {
                    using (var brush = new System.Drawing.SolidBrush(paint.Color.ToDrawing()))
                    {
                        graphics.FillPath(brush, path.Native);
                    }
                }
            });
        }

        public void DrawBitmap(Bitmap source, Matrix matrix, Paint paint)
        {
            bitmap.Change(graphics =>
            {
                graphics.InterpolationMode = paint != null && paint.FilterBitmap ? InterpolationMode.HighQualityBilinear : InterpolationMode.NearestNeighbor;
                graphics.Transform = matrix.Native;
                source.Read(image => graphics.DrawImage(image, 0, 0, source.Width, source.Height));
            });
        }
    }
}
