/*
 * Passes notifications to whoever subscribes to NotificationReceived, through NotifyListeners.
 * Handlers get this service as the sender, not the caller's sender argument, along with the given
 * event args.
 */
using System;
using System.Collections.Generic;

namespace EvteLix.Services
{
    /// <summary>
    /// Service to notify all listeners of new FCM notifications
    /// </summary>
    public class NotificationService
    {
        public event EventHandler<NotificationReceivedEventArgs> NotificationReceived;

        public void NotifyListeners(object sender, NotificationReceivedEventArgs args)
        {
            // When no handler has subscribed, the event field is null, and invoking it would throw
            // a NullReferenceException.
            if (NotificationReceived != null)
            {
                NotificationReceived(this, args);
            }
        }

        public class NotificationReceivedEventArgs : EventArgs
        {
            public string From { get; set; }
            public DateTime Timestamp { get; set; }
            public IDictionary<string, string> Content { get; set; }
            public string Type { get; set; }

            /// <summary>
            /// Stores the values as given. Content is kept as the same dictionary reference and is
            /// not copied or checked for null.
            /// </summary>
            public NotificationReceivedEventArgs(string from, DateTime timestamp, IDictionary<string, string> content, string type)
            {
                From = from;
                Timestamp = timestamp;
                Content = content;
                Type = type;
            }
        }
    }
}
