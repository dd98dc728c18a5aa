// Stand-in for Android.Widget.NumberPicker (Mono.Android): picks a number (or one of its displayed values) in a range.
using System;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class NumberPicker : LinearLayout
    {
        private const int SelectorWheelItemCount = 3;

        private int value;
        private int minValue;
        private int maxValue;

        public NumberPicker(Context context) : base(context)
        {
        }

        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        public int MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                if (maxValue < minValue)
                {
                    maxValue = minValue;
                }
                this.value = Math.Max(this.value, minValue);
            }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                if (minValue > maxValue)
                {
                    minValue = maxValue;
                }
                this.value = Math.Min(this.value, maxValue);
            }
        }

        /// <summary>Setting the value raises no event, as on Android. A value outside the range wraps round when the
        /// range holds more than the wheel's three shown values, as the wheel does; else it is clamped.</summary>
        public int Value
        {
            get { return value; }
            set
            {
                int count = maxValue - minValue + 1;
                if (maxValue - minValue >= SelectorWheelItemCount && (value < minValue || value > maxValue))
                {
                    this.value = minValue + ((value - minValue) % count + count) % count;
                }
                else
                {
                    this.value = Math.Max(minValue, Math.Min(maxValue, value));
                }
            }
        }

        internal string[] DisplayedValues { get; private set; }

        /// <summary>What the picker shows for its value.</summary>
        internal string DisplayedText
        {
            get
            {
                int index = value - minValue;
                return DisplayedValues != null && index >= 0 && index < DisplayedValues.Length ? DisplayedValues[index] : value.ToString();
            }
        }

        public void SetDisplayedValues(string[] displayedValues)
        {
            DisplayedValues = displayedValues;
        }

        /// <summary>The user picks a displayed value (or a number in the range); raises ValueChanged when it changed.</summary>
        internal bool Pick(string text)
        {
            int newValue;
            int index = DisplayedValues == null ? -1 : Array.IndexOf(DisplayedValues, text);
            if (index >= 0)
            {
                newValue = minValue + index;
            }
            else if (!int.TryParse(text, out newValue))
            {
                return false;
            }
            if (!Enabled || newValue < minValue || newValue > maxValue)
            {
                return false;
            }
            int old = value;
            value = newValue;
            if (old != newValue)
            {
                ValueChanged?.Invoke(this, new ValueChangeEventArgs(this, old, newValue));
            }
            return true;
        }

        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(NumberPicker picker, int oldVal, int newVal)
            {
                Picker = picker;
                OldVal = oldVal;
                NewVal = newVal;
            }

            public NumberPicker Picker { get; private set; }

            public int OldVal { get; private set; }

            public int NewVal { get; private set; }
        }
    }
}
