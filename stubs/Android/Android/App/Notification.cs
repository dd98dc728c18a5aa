// Stand-in for Android.App.Notification (Mono.Android): a built notification (channel, title, text, tap intent).
namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string ChannelId { get; set; }

        internal string Title { get; set; }

        internal string Text { get; set; }

        internal int SmallIcon { get; set; }

        internal int Priority { get; set; }

        internal Android.Net.Uri Sound { get; set; }

        internal PendingIntent ContentIntent { get; set; }

        internal bool AutoCancel { get; set; }
    }
}
