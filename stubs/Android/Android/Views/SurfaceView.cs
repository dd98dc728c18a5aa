// Stand-in for Android.Views.SurfaceView (Mono.Android): a view with its own drawing surface, a bitmap of the view's size.
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    public class SurfaceView : View
    {
        private readonly SurfaceHolder holder;

        public SurfaceView(Context context) : base(context)
        {
            holder = new SurfaceHolder(this);
        }

        public ISurfaceHolder Holder
        {
            get { return holder; }
        }

        internal override bool DispatchTouchEvent(MotionEvent e)
        {
            bool handled = base.DispatchTouchEvent(e);
            holder.Invalidate();
            return handled;
        }

        private class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
        {
            private readonly SurfaceView view;
            private readonly List<ISurfaceHolderCallback> callbacks = new List<ISurfaceHolderCallback>();
            private readonly AutoResetEvent dirty = new AutoResetEvent(true);
            private Bitmap bitmap;
            private Canvas locked;

            public SurfaceHolder(SurfaceView view)
            {
                this.view = view;
            }

            public Bitmap Posted { get; private set; }

            public void Invalidate()
            {
                dirty.Set();
            }

            public void AddCallback(ISurfaceHolderCallback callback)
            {
                callbacks.Add(callback);
            }

            /// <summary>Like the real surface, blocks until the next frame is due: here until the view was touched
            /// (or at most half a second), then gives a canvas over the surface bitmap.</summary>
            public Canvas LockCanvas()
            {
                dirty.WaitOne(500);
                if (bitmap == null)
                {
                    bitmap = Bitmap.CreateBitmap(view.MeasuredWidth, view.MeasuredHeight, Bitmap.Config.Argb8888);
                }
                locked = new Canvas(bitmap);
                return locked;
            }

            public void UnlockCanvasAndPost(Canvas canvas)
            {
                if (canvas == locked)
                {
                    Posted = bitmap;
                    locked = null;
                }
            }
        }
    }
}
