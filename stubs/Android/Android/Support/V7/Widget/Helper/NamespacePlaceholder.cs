// Stand-in for the Android.Support.V7.Widget.Helper namespace (Support library), which the app imports without using a type of it.
namespace Android.Support.V7.Widget.Helper
{
    internal class NamespacePlaceholder
    {
    }
}
