// Stand-in for Android.Text.Method.TextKeyListener (Mono.Android): the key listener an EditText starts with.
namespace Android.Text.Method
{
    internal class TextKeyListener : Java.Lang.Object, IKeyListener
    {
    }
}
