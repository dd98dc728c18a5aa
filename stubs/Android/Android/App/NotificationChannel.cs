// Stand-in for Android.App.NotificationChannel (Mono.Android): a category of notifications (Android 8+).
namespace Android.App
{
    /// <summary>
    /// Keeps only id, name, importance and description, unlike Android's channel, which also has
    /// sound and vibration settings.
    /// </summary>
    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public NotificationImportance Importance { get; private set; }

        public string Description { get; set; }
    }
}
