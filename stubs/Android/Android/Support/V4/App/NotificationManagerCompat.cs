// Stand-in for Android.Support.V4.App.NotificationManagerCompat (Xamarin.Android.Support.Compat).
using Android.App;
using Android.Content;

namespace Android.Support.V4.App
{
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        private readonly NotificationManager manager;

        private NotificationManagerCompat(NotificationManager manager)
        {
            this.manager = manager;
        }

        public static NotificationManagerCompat From(Context context)
        {
            return new NotificationManagerCompat((NotificationManager)context.GetSystemService(Context.NotificationService));
        }

        public void Notify(int id, Notification notification)
        {
            manager.Notify(id, notification);
        }
    }
}
