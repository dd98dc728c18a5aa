// Stand-in for Android.Views.IWindowManager (Mono.Android): the device's window manager.
namespace Android.Views
{
    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }
}
