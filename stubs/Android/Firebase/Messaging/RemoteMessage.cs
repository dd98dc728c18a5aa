// Stand-in for Firebase.Messaging.RemoteMessage (Xamarin.Firebase.Messaging): a received push message.
using System.Collections.Generic;

namespace Firebase.Messaging
{
    public sealed class RemoteMessage : Java.Lang.Object
    {
        internal RemoteMessage(IDictionary<string, string> data, string from, long sentTime)
        {
            Data = data;
            From = from;
            SentTime = sentTime;
        }

        public IDictionary<string, string> Data { get; private set; }

        public string From { get; private set; }

        public long SentTime { get; private set; }
    }
}
