// Stand-in for Android.Views.ISurfaceHolder (Mono.Android): access to a SurfaceView's drawing surface.
using Android.Graphics;

namespace Android.Views
{
    public interface ISurfaceHolder
    {
        void AddCallback(ISurfaceHolderCallback callback);

        Canvas LockCanvas();

        void UnlockCanvasAndPost(Canvas canvas);
    }
}
