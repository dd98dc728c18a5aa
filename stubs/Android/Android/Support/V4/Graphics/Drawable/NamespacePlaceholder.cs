// Stand-in for the Android.Support.V4.Graphics.Drawable namespace (Support library), which the app imports without using a type of it.
namespace Android.Support.V4.Graphics.Drawable
{
    internal class NamespacePlaceholder
    {
    }
}
