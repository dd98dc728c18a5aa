// Stand-in for Android.Text.SpannedString (Mono.Android): plain text as ISpanned (a text field's content given to filters).
namespace Android.Text
{
    internal class SpannedString : Java.Lang.Object, ISpanned
    {
        private readonly string text;

        public SpannedString(string text)
        {
            // Null becomes empty text in this stub, while Android's SpannedString throws on null.
            this.text = text ?? "";
        }

        public int Length()
        {
            return text.Length;
        }

        public char CharAt(int index)
        {
            return text[index];
        }

        public override string ToString()
        {
            return text;
        }
    }
}
