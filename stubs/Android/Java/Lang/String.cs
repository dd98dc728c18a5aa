// Stand-in for Java.Lang.String (Mono.Android): a Java string wrapping a .NET string.
namespace Java.Lang
{
    public sealed class String : Object, ICharSequence
    {
        private readonly string value;

        public String(string original)
        {
            value = original ?? "";
        }

        public char CharAt(int index)
        {
            return value[index];
        }

        public int Length()
        {
            return value.Length;
        }

        public override string ToString()
        {
            return value;
        }
    }
}
