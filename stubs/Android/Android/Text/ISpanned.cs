// Stand-in for Android.Text.ISpanned (Mono.Android): text with markup, as a filter sees a field's current text.
using Java.Lang;

namespace Android.Text
{
    public interface ISpanned : ICharSequence
    {
    }
}
