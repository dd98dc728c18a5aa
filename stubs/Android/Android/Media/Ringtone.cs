// Stand-in for Android.Media.Ringtone (Mono.Android): a sound that can be played; the device has no speaker, so
// playing it is recorded in the device's list of sounds.
namespace Android.Media
{
    public class Ringtone : Java.Lang.Object
    {
        private readonly Android.Net.Uri uri;

        internal Ringtone(Android.Net.Uri uri)
        {
            this.uri = uri;
        }

        public void Play()
        {
            StandIn.Device.Played(uri.ToString());
        }
    }
}
