// Stand-in for Android.App.Service (Mono.Android): an app component without a screen; the device creates it once and
// calls its lifecycle on the UI thread (see StandIn.Device).
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public abstract class Service : ContextWrapper
    {
        public Application Application
        {
            get { return (Application)Android.App.Application.Context; }
        }

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy()
        {
        }

        public void StartForeground(int id, Notification notification)
        {
            StandIn.Device.Notify(id, notification);
        }

        public void StopSelf()
        {
            StandIn.Device.StopService(this);
        }
    }
}
