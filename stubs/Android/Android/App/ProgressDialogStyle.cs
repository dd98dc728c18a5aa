// Stand-in for Android.App.ProgressDialogStyle (Mono.Android): a spinner or a horizontal bar.
namespace Android.App
{
    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1
    }
}
