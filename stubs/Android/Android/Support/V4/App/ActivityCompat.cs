// Stand-in for Android.Support.V4.App.ActivityCompat (Xamarin.Android.Support.Compat): runtime permission requests.
namespace Android.Support.V4.App
{
    public class ActivityCompat : Android.Support.V4.Content.ContextCompat
    {
        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            // Always forwards, without ActivityCompat's pre-Marshmallow fallback.
            activity.RequestPermissions(permissions, requestCode);
        }
    }
}
