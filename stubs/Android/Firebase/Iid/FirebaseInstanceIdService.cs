// Stand-in for Firebase.Iid.FirebaseInstanceIdService (Xamarin.Firebase.Iid): told when the device's token is new or
// changed (StandIn.Device does this at start).
using Android.Content;
using Android.OS;

namespace Firebase.Iid
{
    public class FirebaseInstanceIdService : Android.App.Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public virtual void OnTokenRefresh()
        {
        }
    }
}
