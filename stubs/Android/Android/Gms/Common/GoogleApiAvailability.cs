// Stand-in for Android.Gms.Common.GoogleApiAvailability (Xamarin.GooglePlayServices.Base): the device has Play services.
using Android.Content;

namespace Android.Gms.Common
{
    public class GoogleApiAvailability : Java.Lang.Object
    {
        private static readonly GoogleApiAvailability instance = new GoogleApiAvailability();

        public static GoogleApiAvailability Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Returns Success whatever the device, unlike the real check.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context)
        {
            return ConnectionResult.Success;
        }
    }
}
