// Stand-in for the Android.Views.Animations namespace (Mono.Android), which the app imports without using a type of it.
namespace Android.Views.Animations
{
    internal class NamespacePlaceholder
    {
    }
}
