// Stand-in for Android.Graphics.Matrix (Mono.Android): a 2D affine transform, over System.Drawing's matrix.
using System.Drawing.Drawing2D;

namespace Android.Graphics
{
    public class Matrix : Java.Lang.Object
    {
        internal readonly System.Drawing.Drawing2D.Matrix Native = new System.Drawing.Drawing2D.Matrix();

        public bool PostRotate(float degrees)
        {
            Native.Rotate(degrees, MatrixOrder.Append);
            return true;
        }

        public bool PostTranslate(float dx, float dy)
        {
            Native.Translate(dx, dy, MatrixOrder.Append);
            return true;
        }

        public bool PreScale(float sx, float sy)
        {
            Native.Scale(sx, sy, MatrixOrder.Prepend);
            return true;
        }
    }
}
