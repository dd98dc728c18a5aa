// Stand-in for Android.Media.RingtoneManager (Mono.Android): the device's default sounds.
using Android.Content;

namespace Android.Media
{
    public class RingtoneManager : Java.Lang.Object
    {
        public static Android.Net.Uri GetActualDefaultRingtoneUri(Context context, RingtoneType type)
        {
            // Fixed notification URI, else null; Android reads user settings.
            return type == RingtoneType.Notification ? Android.Net.Uri.Parse("content://settings/system/notification_sound") : null;
        }

        public static Ringtone GetRingtone(Context context, Android.Net.Uri ringtoneUri)
        {
            return ringtoneUri == null ? null : new Ringtone(ringtoneUri);
        }
    }
}
