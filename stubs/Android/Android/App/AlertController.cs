// Stand-in for Android's alert dialog internals (com.android.internal.app.AlertController): message, list items and buttons.
using System;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    internal class AlertController
    {
        public const int Positive = -1;
        public const int Negative = -2;
        public const int Neutral = -3;

        private readonly Context context;

        public AlertController(Context context)
        {
            this.context = context;
        }

        public string Message { get; set; }

        public string[] Items { get; set; }

        public EventHandler<DialogClickEventArgs> ItemsHandler { get; set; }

        /// <summary>The buttons by which (-1 positive, -2 negative, -3 neutral), or null when the dialog has none there.</summary>
        public readonly Button[] Buttons = new Button[3];

        private readonly EventHandler<DialogClickEventArgs>[] handlers = new EventHandler<DialogClickEventArgs>[3];

        public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            // Here a which outside -3 to -1 fails with an array index error, where Android throws
            // IllegalArgumentException. A null or empty text still makes a pressable button here,
            // where Android hides that button.
            Buttons[-which - 1] = new Button(context) { Text = text };
            handlers[-which - 1] = handler;
        }

        public Button GetButton(int which)
        {
            return which >= Neutral && which <= Positive ? Buttons[-which - 1] : null;
        }

        public bool Press(Dialog dialog, string which)
        {
            int index;
            switch (which)
            {
                case "positive":
                    index = Positive;
                    break;
                case "negative":
                    index = Negative;
                    break;
                case "neutral":
                    index = Neutral;
                    break;
                default:
                    index = Items == null ? -1 : Array.IndexOf(Items, which);
                    if (index < 0 && (!int.TryParse(which, out index) || Items == null || index < 0 || index >= Items.Length))
                    {
                        return false;
                    }
                    ItemsHandler?.Invoke(dialog, new DialogClickEventArgs(index));
                    dialog.Dismiss();
                    return true;
            }
            var button = GetButton(index);
            if (button == null || !button.Enabled)
            {
                return false;
            }
            handlers[-index - 1]?.Invoke(dialog, new DialogClickEventArgs(index));
            dialog.Dismiss();
            return true;
        }
    }
}
