// Stand-in for Android.Support.V4.App.FragmentActivity (Xamarin.Android.Support.Fragment): AppCompatActivity's base.
namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
    }
}
