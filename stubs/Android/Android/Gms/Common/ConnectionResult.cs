// Stand-in for Android.Gms.Common.ConnectionResult (Xamarin.GooglePlayServices.Basement).
namespace Android.Gms.Common
{
    public sealed class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }
}
