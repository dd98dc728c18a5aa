// Stand-in for Android.Text.InputFilterLengthFilter (Mono.Android): limits a text field to a number of characters.
using Java.Lang;

namespace Android.Text
{
    public class InputFilterLengthFilter : Object, IInputFilter
    {
        private readonly int max;

        public InputFilterLengthFilter(int max)
        {
            this.max = max;
        }

        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            int keep = max - (dest.Length() - (dend - dstart));
            if (keep <= 0)
            {
                return new String("");
            }
            if (keep >= end - start)
            {
                return null;
            }
            // Unlike Android, a cut that splits a surrogate pair is not moved back.
            return new String(source.ToString().Substring(start, keep));
        }
    }
}
