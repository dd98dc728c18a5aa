/*
 * Receives Firebase messages and forwards only those whose data has a pushType key to the
 * application's NotificationService, together with sender, send time, data and type; all other
 * messages are dropped.
 */
using System;
using Android.App;
using Firebase.Messaging;
using Serilog;
using EvteLix.Activities;
using EvteLix.Services;

namespace EvteLix.FCM
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class PortusFirebaseMsgService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            var data = message.Data;

            if (data != null && data.ContainsKey("pushType"))
            {
                Log.Information("Received notification of type {pushType}", data["pushType"]);

                var pushType = data["pushType"];
                // SentTime counts milliseconds since the Unix epoch, so 1500 becomes one and a
                // half seconds past it, in UTC.
                var sentTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(message.SentTime);

                var eventArgs = new NotificationService.NotificationReceivedEventArgs(message.From, sentTime, data, pushType);

                var application = ((App.PortusApp)Application);
                application.NotificationService.NotifyListeners(this, eventArgs);
            }
        }
    }
}
