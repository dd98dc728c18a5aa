// Stand-in for Android.Views.ISurfaceHolderCallback (Mono.Android): told when a surface is created, changed or destroyed.
using Android.Graphics;

namespace Android.Views
{
    public interface ISurfaceHolderCallback
    {
        void SurfaceChanged(ISurfaceHolder holder, [Android.Runtime.GeneratedEnum] Format format, int width, int height);

        void SurfaceCreated(ISurfaceHolder holder);

        void SurfaceDestroyed(ISurfaceHolder holder);
    }
}
