// Stand-in for Android.Graphics.Format (Mono.Android): pixel format of a surface (SurfaceChanged parameter).
namespace Android.Graphics
{
    public enum Format
    {
    }
}
