/*
 * Signature-style drawing surface: each touch event adds one straight segment from the previous
 * touch point to the current one. A background thread keeps locking the surface, painting it white
 * and drawing every segment collected so far. Each redraw also paints the segments onto an
 * offscreen Bitmap, which callers read through the Bitmap property. The surface holder serves as
 * the lock shared by the touch handler on the UI thread and the render thread. The thread starts
 * in the constructor, stops in SurfaceDestroyed and is restarted in SurfaceCreated.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using System.Collections.Generic;
using System.Threading;

namespace EvteLix.Helpers
{
    public sealed class DrawingPanel : SurfaceView, ISurfaceHolderCallback
    {
        /// <summary>
        /// One Path per touch event, each holding a single segment; every frame walks the whole
        /// list.
        /// </summary>
        readonly List<Path> graphicsList;
        Path path;
        /// <summary>
        /// Same settings as backgroundPainter; one draws on screen, the other onto Bitmap.
        /// </summary>
        readonly Paint painter;
        readonly Canvas background;
        readonly Paint backgroundPainter;
        /// <summary>
        /// Last touch point, -1 before the first touch.
        /// </summary>
        float x = -1;
        float y = -1;
        private bool run = true;
        private Thread thread;

        public DrawingPanel(Context context, int width, int height) : base(context)
        {
            Holder.AddCallback(this);

            graphicsList = new List<Path>();
            painter = new Paint
            {
                Dither = true,
                Color = Color.Black,
            };
            painter.SetStyle(Paint.Style.Stroke);
            painter.StrokeJoin = Paint.Join.Round;
            painter.StrokeCap = Paint.Cap.Round;
            painter.StrokeWidth = 3;

            backgroundPainter = new Paint
            {
                Dither = true,
                Color = Color.Black,
            };
            backgroundPainter.SetStyle(Paint.Style.Stroke);
            backgroundPainter.StrokeJoin = Paint.Join.Round;
            backgroundPainter.StrokeCap = Paint.Cap.Round;
            backgroundPainter.StrokeWidth = 3;


            // Size is fixed here; ARGB_8888 takes four bytes a pixel, so 800 by 400 costs
            // 1,280,000 bytes.
            Bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            background = new Canvas(Bitmap);
            // White fill so untouched areas of the exported image are white rather than
            // transparent.
            background.DrawColor(Color.White);

            // Starts before the surface exists; until then LockCanvas returns null and the loop
            // draws nothing.
            thread = new Thread(Run);
            thread.Start();
        }

        public Bitmap Bitmap
        {
            get;
        }

        private void Run()
        {
            while (run)
            {
                Canvas c = null;
                try
                {
                    c = Holder.LockCanvas();
                    // Shares the lock with OnTouchEvent, so graphicsList is not changed while Draw
                    // enumerates it.
                    lock (Holder)
                    {
                        if (c != null)
                        {
                            Draw(c);
                        }
                    }
                }
                finally
                {
                    if (c != null)
                    {
                        // In finally so the canvas is posted back even if drawing throws.
                        Holder.UnlockCanvasAndPost(c);
                    }
                }
            }
        }
        /// <summary>
        /// On Down the last point is first moved to the touch, giving a zero-length segment instead
        /// of a line from the previous stroke's end. Example: Down at (10,10) adds (10,10)-(10,10),
        /// then a Move to (15,12) adds (10,10)-(15,12). Only the current point of an event is read.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            lock (Holder)
            {
                path = new Path();
                if (e.Action == MotionEventActions.Down)
                {
                    x = e.GetX();
                    y = e.GetY();
                }

                path.MoveTo(x, y);
                path.LineTo(e.GetX(), e.GetY());
                x = e.GetX();
                y = e.GetY();
                graphicsList.Add(path);
                return true;
            }
        }

        /// <summary>
        /// Errors while drawing are swallowed so the render loop keeps running.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            try
            {
                canvas.DrawColor(Color.White);
                foreach (var drawnPath in graphicsList)
                {
                    canvas.DrawPath(drawnPath, painter);
                    background.DrawPath(drawnPath, backgroundPainter);
                }
            }
            catch
            {

            }
        }

        public void SurfaceChanged(ISurfaceHolder holder, [Android.Runtime.GeneratedEnum] Format format, int width, int height) { }
        /// <summary>
        /// Restarts the render loop only if SurfaceDestroyed stopped it; the first creation finds
        /// it already running.
        /// </summary>
        public void SurfaceCreated(ISurfaceHolder holder)
        {
            if (!run)
            {
                run = true;
                thread = new Thread(Run);
                thread.Start();
            }
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
            // The render thread must no longer touch the surface once this returns
            run = false;
            // Blocks the UI thread until the loop finishes its current frame.
            thread.Join();
        }




    }
}
