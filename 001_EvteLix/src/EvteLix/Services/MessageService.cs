/*
 * Passes a message string, tagged with an activity Type, to MessageReceived subscribers.
 * SendMessage raises the event synchronously on the caller's thread and does nothing when there
 * are no subscribers.
 */
using System;

namespace EvteLix.Services
{
    public class MessageService
    {
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public void SendMessage(Type activityType, string message)
        {
            MessageReceived?.Invoke(this, new MessageReceivedEventArgs
            {
                ActivityType = activityType,
                Message = message
            });
        }

        public class MessageReceivedEventArgs : EventArgs
        {
            public string Message { get; set; }

            public Type ActivityType { get; set; }
        }
    }
}
