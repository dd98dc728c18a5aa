// Stand-in for Java.Lang.ICharSequence (Mono.Android): a readable sequence of chars.
namespace Java.Lang
{
    public interface ICharSequence
    {
        char CharAt(int index);

        int Length();
    }
}
