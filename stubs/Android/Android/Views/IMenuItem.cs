// Stand-in for Android.Views.IMenuItem (Mono.Android): one item of a menu.
namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }

        IMenuItem SetChecked(bool @checked);

        IMenuItem SetIcon(int iconRes);

        IMenuItem SetTitle(int title);

        IMenuItem SetVisible(bool visible);
    }
}
