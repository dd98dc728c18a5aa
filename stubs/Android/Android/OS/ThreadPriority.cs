// Stand-in for Android.OS.ThreadPriority (Mono.Android): Linux thread priorities.
namespace Android.OS
{
    public enum ThreadPriority
    {
        Background = 10
    }
}
