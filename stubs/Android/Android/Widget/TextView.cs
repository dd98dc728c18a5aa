// Stand-in for Android.Widget.TextView (Mono.Android): a view showing text, with text-change and editor-action events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    /// <summary>
    /// Holds text that passes through the input filters and raises TextChanged then
    /// AfterTextChanged on each change; unlike Android, Gravity starts as no gravity rather than
    /// top-start, and the default text color is a fixed black rather than the theme's.
    /// </summary>
    public class TextView : View
    {
        private string text = "";
        private IInputFilter[] filters = new IInputFilter[0];
        private ColorStateList textColors = Colors(Color.Black);
        private string error;
        private bool errorChanged;

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var attributes = attrs as XmlAttributeSet;
            if (attributes != null)
            {
                Hint = attributes.GetText("hint");
                InputType = attributes.Get("inputType");
                int maxLength = attributes.GetInt("maxLength", -1);
                if (maxLength >= 0)
                {
                    filters = new IInputFilter[] { new InputFilterLengthFilter(maxLength) };
                }
                string value = attributes.GetText("text");
                if (value != null)
                {
                    text = Filter(value);
                }
            }
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>Setting the text runs the input filters and raises TextChanged and AfterTextChanged, as on Android.</summary>
        public string Text
        {
            get { return text; }
            set { Replace(0, text.Length, Filter(value ?? "")); }
        }

        /// <summary>Shown until the user's typing changes the text, unless the typing itself sets it again.</summary>
        public string Error
        {
            get { return error; }
            set
            {
                error = value;
                errorChanged = true;
            }
        }

        public GravityFlags Gravity { get; set; }

        public PaintFlags PaintFlags { get; set; }

        public ImeAction ImeOptions { get; set; }

        public virtual IKeyListener KeyListener { get; set; }

        public ColorStateList TextColors
        {
            get { return textColors; }
        }

        internal string Hint { get; set; }

        /// <summary>The layout's android:inputType ("textPassword", "number", ...), or null.</summary>
        internal string InputType { get; set; }

        internal int MaxLines { get; private set; }

        /// <summary>The links Linkify found in the text ("tel:...").</summary>
        internal List<string> Links { get; } = new List<string>();

        public void SetTextColor(Color color)
        {
            textColors = Colors(color);
        }

        public void SetTextColor(ColorStateList colors)
        {
            textColors = colors;
        }

        /// <summary>
        /// The color is ignored in this stub, while Android's TextView uses it to draw the hint.
        /// </summary>
        public void SetHintTextColor(Color color)
        {
        }

        public void SetMaxLines(int maxLines)
        {
            MaxLines = maxLines;
        }

        public void SetFilters(IInputFilter[] filters)
        {
            this.filters = filters ?? new IInputFilter[0];
        }

        /// <summary>The user clears the field and types the text character by character (filters apply to each key);
        /// false (nothing typed) when the field is disabled or not editable (no key listener).</summary>
        internal bool Type(string typed)
        {
            if (!Enabled || KeyListener == null)
            {
                return false;
            }
            RequestFocus();
            if (text.Length > 0)
            {
                Key("", 0, text.Length);
            }
            foreach (char c in typed)
            {
                Key(c.ToString(), text.Length, text.Length);
            }
            return true;
        }

        /// <summary>One key's edit: filtered, applied, and the error hidden unless the change set it again.</summary>
        private void Key(string source, int start, int end)
        {
            errorChanged = false;
            Replace(start, end, FilterEdit(source, start, end));
            if (!errorChanged)
            {
                error = null;
            }
        }

        private static ColorStateList Colors(Color color)
        {
            return new ColorStateList(new[] { new int[0] }, new int[] { color });
        }

        private string Filter(string value)
        {
            foreach (var filter in filters)
            {
                var result = filter.FilterFormatted(new Java.Lang.String(value), 0, value.Length, new SpannedString(""), 0, 0);
                if (result != null)
                {
                    value = result.ToString();
                }
            }
            return value;
        }

        private string FilterEdit(string source, int dstart, int dend)
        {
            foreach (var filter in filters)
            {
                var result = filter.FilterFormatted(new Java.Lang.String(source), 0, source.Length, new SpannedString(text), dstart, dend);
                if (result != null)
                {
                    source = result.ToString();
                }
            }
            return source;
        }

        private void Replace(int start, int end, string replacement)
        {
            text = text.Substring(0, start) + replacement + text.Substring(end);
            // Unlike Android's TextView, no BeforeTextChanged event is raised before the edit.
            TextChanged?.Invoke(this, new TextChangedEventArgs(text, start, end - start, replacement.Length));
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
        }

        public class EditorActionEventArgs : EventArgs
        {
            public ImeAction ActionId { get; private set; }
        }
    }
}
