/*
 * Handles Firebase instance-ID token refreshes by reading the new token and passing it to the
 * application object, which must be a PortusApp or the cast throws.
 */
using Android.App;
using Firebase.Iid;
using Serilog;
using EvteLix.Activities;

namespace EvteLix.FCM
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class PortusFirebaseIIDService : FirebaseInstanceIdService
    {
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;

            Log.Debug("Firebase token refreshed");

            var app = ((App.PortusApp)Application);
            app.UpdateFCMToken(refreshedToken);
        }
    }
}
