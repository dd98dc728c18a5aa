// Stand-in for Android.Util.IAttributeSet (Mono.Android): the attributes of a view element in a layout file.
namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}
