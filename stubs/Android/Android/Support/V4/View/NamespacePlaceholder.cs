// Stand-in for the Android.Support.V4.View namespace (Support library), which the app imports without using a type of it.
namespace Android.Support.V4.View
{
    internal class NamespacePlaceholder
    {
    }
}
