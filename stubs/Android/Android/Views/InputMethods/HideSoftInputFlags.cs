// Stand-in for Android.Views.InputMethods.HideSoftInputFlags (Mono.Android).
namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0
    }
}
