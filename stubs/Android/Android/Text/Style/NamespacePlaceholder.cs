// Stand-in for the Android.Text.Style namespace (Mono.Android), which the app imports without using a type of it.
namespace Android.Text.Style
{
    internal class NamespacePlaceholder
    {
    }
}
