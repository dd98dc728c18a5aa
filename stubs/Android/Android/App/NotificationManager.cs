// Stand-in for Android.App.NotificationManager (Mono.Android): shows notifications in the device's notification list.
using System.Collections.Generic;

namespace Android.App
{
    /// <summary>
    /// Notify shows a notification even if its channel was never created, unlike Android 8+, which
    /// drops it.
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
        private static readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (channels)
            {
                channels[channel.Id] = channel;
            }
        }

        public void Notify(int id, Notification notification)
        {
            StandIn.Device.Notify(id, notification);
        }
    }
}
