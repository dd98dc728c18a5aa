// Stand-in for Android.Graphics.Paint (Mono.Android): colour, stroke and filtering used when drawing.
using System.Drawing.Drawing2D;

namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public Paint()
        {
            Color = Color.Black;
            StrokeJoin = Join.Miter;
            StrokeCap = Cap.Butt;
        }

        public Color Color { get; set; }

        public bool Dither { get; set; }

        public bool FilterBitmap { get; set; }

        public float StrokeWidth { get; set; }

        public Join StrokeJoin { get; set; }

        public Cap StrokeCap { get; set; }

        internal Style PaintStyle { get; private set; } = Style.Fill;

        public void SetStyle(Style style)
        {
            PaintStyle = style;
        }

        internal System.Drawing.Pen ToPen()
        {
            // A StrokeWidth of 0, Android's hairline that is always one pixel, becomes a 1-unit
            // pen here and so grows with any scaling in the graphics transform.
            var pen = new System.Drawing.Pen(Color.ToDrawing(), StrokeWidth <= 0 ? 1 : StrokeWidth);
            pen.LineJoin = StrokeJoin == Join.Round ? LineJoin.Round : LineJoin.Miter;
            var cap = StrokeCap == Cap.Round ? LineCap.Round : LineCap.Flat;
            pen.SetLineCap(cap, cap, DashCap.Flat);
            return pen;
        }

        public sealed class Style : Java.Lang.Object
        {
            public static readonly Style Fill = new Style();
            public static readonly Style Stroke = new Style();

            private Style()
            {
            }
        }

        public sealed class Join : Java.Lang.Object
        {
            internal static readonly Join Miter = new Join();
            public static readonly Join Round = new Join();

            private Join()
            {
            }
        }

        public sealed class Cap : Java.Lang.Object
        {
            internal static readonly Cap Butt = new Cap();
            public static readonly Cap Round = new Cap();

            private Cap()
            {
            }
        }
    }
}
