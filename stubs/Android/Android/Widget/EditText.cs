// Stand-in for Android.Widget.EditText (Mono.Android): an editable text field.
using Android.Content;
using Android.Text.Method;
using Android.Util;

namespace Android.Widget
{
    /// <summary>
    /// Keeps a single caret index; an out-of-range SetSelection throws
    /// System.IndexOutOfRangeException, where Android gives Java.Lang.IndexOutOfBoundsException.
    /// </summary>
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Init();
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
        }

        internal int Selection { get; private set; }

        private void Init()
        {
            Focusable = true;
            FocusableInTouchMode = true;
            Clickable = true;
            KeyListener = new TextKeyListener();
        }

        public void SetSelection(int index)
        {
            if (index < 0 || index > Text.Length)
            {
                throw new System.IndexOutOfRangeException("setSelection " + index + " out of range [0, " + Text.Length + "]");
            }
            Selection = index;
        }
    }
}
