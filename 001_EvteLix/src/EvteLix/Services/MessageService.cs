using System;

namespace EvteLix.Services
{
    public class MessageService
    {
        public event EventHandler<MessageReceivedEventsArgs> MessageReceived;

        public void SendMessage(Type activityType, string message)
        {
            MessageReceived?.Invoke(this, new MessageReceivedEventsArgs
            {
                ActivityType = activityType,
                Message = message
            });
        }

        public class MessageReceivedEventsArgs : EventArgs
        {
            public string Message { get; set; }

            public Type ActivityType { get; set; }
        }
    }
}
