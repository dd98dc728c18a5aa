// Stand-in for Firebase.Messaging.FirebaseMessagingService (Xamarin.Firebase.Messaging): receives the device's pushes
// (StandIn.Device.Push).
using Android.Content;
using Android.OS;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Android.App.Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }
}
