// Stand-in for Android.Views.IViewParent (Mono.Android): what View.Parent returns.
namespace Android.Views
{
    public interface IViewParent
    {
    }
}
