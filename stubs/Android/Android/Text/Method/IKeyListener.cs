// Stand-in for Android.Text.Method.IKeyListener (Mono.Android): what makes a TextView editable by keys.
namespace Android.Text.Method
{
    public interface IKeyListener
    {
    }
}
