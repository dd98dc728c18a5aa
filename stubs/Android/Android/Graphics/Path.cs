// Stand-in for Android.Graphics.Path (Mono.Android): lines from point to point, over System.Drawing's GraphicsPath.
using System.Drawing.Drawing2D;

namespace Android.Graphics
{
    public class Path : Java.Lang.Object
    {
        internal readonly GraphicsPath Native = new GraphicsPath();
        private System.Drawing.PointF last;

        public void MoveTo(float x, float y)
        {
            Native.StartFigure();
            last = new System.Drawing.PointF(x, y);
        }

        public void LineTo(float x, float y)
        {
            var next = new System.Drawing.PointF(x, y);
            Native.AddLine(last, next);
            last = next;
        }
    }
}
