// Stand-in for Android.OS.IParcelable (Mono.Android): an object that can travel in an Intent's extras.
namespace Android.OS
{
    public interface IParcelable
    {
    }
}
