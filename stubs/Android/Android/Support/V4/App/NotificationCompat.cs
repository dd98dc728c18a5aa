// Stand-in for Android.Support.V4.App.NotificationCompat (Xamarin.Android.Support.Compat): builds notifications.
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public const int PriorityHigh = 1;

        public class Builder : Java.Lang.Object
        {
            private readonly string channelId;
            private string title;
            private string text;
            private int smallIcon;
            private int priority;
            private Android.Net.Uri sound;
            private PendingIntent contentIntent;
            private bool autoCancel;

            /// <summary>
            /// The context is not kept here; the support library's builder stores it to build the
            /// notification.
            /// </summary>
            public Builder(Context context, string channelId)
            {
                this.channelId = channelId;
            }

            public Builder SetContentTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                this.text = text;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                smallIcon = icon;
                return this;
            }

            public Builder SetPriority(int priority)
            {
                this.priority = priority;
                return this;
            }

            public Builder SetSound(Android.Net.Uri sound)
            {
                this.sound = sound;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                contentIntent = intent;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                this.autoCancel = autoCancel;
                return this;
            }

            public Notification Build()
            {
                return new Notification
                {
                    ChannelId = channelId,
                    Title = title,
                    Text = text,
                    SmallIcon = smallIcon,
                    Priority = priority,
                    Sound = sound,
                    ContentIntent = contentIntent,
                    AutoCancel = autoCancel
                };
            }
        }
    }
}
