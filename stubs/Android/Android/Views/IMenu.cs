// Stand-in for Android.Views.IMenu (Mono.Android): a menu (navigation drawer, bottom navigation).
namespace Android.Views
{
    public interface IMenu
    {
        IMenuItem FindItem(int id);

        IMenuItem GetItem(int index);

        void SetGroupCheckable(int group, bool checkable, bool exclusive);
    }
}
