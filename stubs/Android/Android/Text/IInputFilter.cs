// Stand-in for Android.Text.IInputFilter (Mono.Android): filters text entered into a TextView.
using Java.Lang;

namespace Android.Text
{
    public interface IInputFilter
    {
        ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }
}
