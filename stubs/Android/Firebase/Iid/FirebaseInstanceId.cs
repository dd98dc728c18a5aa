// Stand-in for Firebase.Iid.FirebaseInstanceId (Xamarin.Firebase.Iid): the device's FCM registration token, made once
// and kept in the device folder (firebase/token).
using System;
using System.IO;

namespace Firebase.Iid
{
    /// <summary>
    /// Token is local random bytes in URL-safe Base64, kept in a file, rather than a token issued
    /// by Firebase's servers.
    /// </summary>
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        private static readonly FirebaseInstanceId instance = new FirebaseInstanceId();

        public static FirebaseInstanceId Instance
        {
            get { return instance; }
        }

        internal static string TokenPath
        {
            get { return Path.Combine(Android.Content.Context.DeviceFolder, "firebase", "token"); }
        }

        public string Token
        {
            get
            {
                lock (instance)
                {
                    if (!File.Exists(TokenPath))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(TokenPath));
                        var random = new byte[105];
                        new Random().NextBytes(random);
                        File.WriteAllText(TokenPath, Convert.ToBase64String(random).Replace('+', '-').Replace('/', '_').TrimEnd('='));
                    }
                    return File.ReadAllText(TokenPath).Trim();
                }
            }
        }
    }
}
